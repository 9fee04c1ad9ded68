/*
 * Shows one of seven character cards at random. Each like or dislike button hides a given card,
 * moves the slider by one and shows another random card. Update watches the slider, and once it
 * reads exactly 14 it stores a fun value of 1000 and loads the Simolife scene. KapatSimder loads
 * that scene without the reward. The card array needs at least seven entries, because every random
 * index runs from 0 to 6.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Simder : MonoBehaviour
{
    public Slider sinderslider;
    /// <summary>
    /// Character cards; the buttons below use indices 0 through 6.
    /// </summary>
    public GameObject[] karakterlersimder;
    int RastgeleSayi;
    float FunDegerSimder;
    // Start is called before the first frame update
    void Start()
    {
        // Random.Range with int arguments excludes the upper bound, so the index is 0 to 6.
        RastgeleSayi = Random.Range(0, 7);
        karakterlersimder[RastgeleSayi].SetActive(true);
        // Falls back to the field's current value, 0, when no FunLoad key is saved.
        FunDegerSimder = PlayerPrefs.GetFloat("FunLoad", FunDegerSimder);
    }

    // Update is called once per frame
    void Update()
    {
        // This is an exact float comparison; the slider moves in whole steps of 1, so from 0 it
        // takes fourteen net upward steps to reach 14.
        if (sinderslider.value == 14)
        {
            PlayerPrefs.SetFloat("FunLoad", 1000);
            SceneManager.LoadScene("Simolife");
        }
    }

    public void ZimmermanDislike()
    {
        RastgeleSayi = Random.Range(0, 7);
        // Only card 0 is hidden here; if the random pick is also 0, the same card is shown again.
        karakterlersimder[0].SetActive(false);
        sinderslider.value -= 1;
        karakterlersimder[RastgeleSayi].SetActive(true);
    }
    public void ZimmermanLike()
    {
        RastgeleSayi = Random.Range(0, 7);
        karakterlersimder[0].SetActive(false);
        sinderslider.value += 1;
        karakterlersimder[RastgeleSayi].SetActive(true);
    }
    public void JenniferDislike()
    {
        RastgeleSayi = Random.Range(0, 7);
        karakterlersimder[1].SetActive(false);
        sinderslider.value -= 1;
        karakterlersimder[RastgeleSayi].SetActive(true);
    }
    public void JenniferLike()
    {
        RastgeleSayi = Random.Range(0, 7);
        karakterlersimder[1].SetActive(false);
        sinderslider.value += 1;
        karakterlersimder[RastgeleSayi].SetActive(true);
    }
    public void SarahDislike()
    {
        RastgeleSayi = Random.Range(0, 7);
        karakterlersimder[2].SetActive(false);
        sinderslider.value -= 1;
        karakterlersimder[RastgeleSayi].SetActive(true);
    }
    public void SarahLike()
    {
        RastgeleSayi = Random.Range(0, 7);
        karakterlersimder[2].SetActive(false);
        sinderslider.value += 1;
        karakterlersimder[RastgeleSayi].SetActive(true);
    }

    public void MountDislike()
    {
        RastgeleSayi = Random.Range(0, 7);
        karakterlersimder[3].SetActive(false);
        sinderslider.value += 1;
        karakterlersimder[RastgeleSayi].SetActive(true);
    }
    public void MountLike()
    {
        RastgeleSayi = Random.Range(0, 7);
        karakterlersimder[3].SetActive(false);
        sinderslider.value -= 1;
        karakterlersimder[RastgeleSayi].SetActive(true);
    }

    public void ZaaydeDislike()
    {
        RastgeleSayi = Random.Range(0, 7);
        karakterlersimder[4].SetActive(false);
        sinderslider.value += 1;
        karakterlersimder[RastgeleSayi].SetActive(true);
    }
    public void ZaaydeLike()
    {
        RastgeleSayi = Random.Range(0, 7);
        karakterlersimder[4].SetActive(false);
        sinderslider.value -= 1;
        karakterlersimder[RastgeleSayi].SetActive(true);
    }
    public void TroxDislike()
    {
        RastgeleSayi = Random.Range(0, 7);
        karakterlersimder[5].SetActive(false);
        sinderslider.value += 1;
        karakterlersimder[RastgeleSayi].SetActive(true);
    }
    public void TroxLike()
    {
        RastgeleSayi = Random.Range(0, 7);
        karakterlersimder[5].SetActive(false);
        sinderslider.value -= 1;
        karakterlersimder[RastgeleSayi].SetActive(true);
    }
    public void MurtixDislike()
    {
        RastgeleSayi = Random.Range(0, 7);
        karakterlersimder[6].SetActive(false);
        sinderslider.value -= 1;
        karakterlersimder[RastgeleSayi].SetActive(true);
    }
    public void MurtixLike()
    {
        RastgeleSayi = Random.Range(0, 7);
        karakterlersimder[6].SetActive(false);
        sinderslider.value += 1;
        karakterlersimder[RastgeleSayi].SetActive(true);
    }

    /// <summary>
    /// Leaves without writing FunLoad, so the saved fun value stays as it was.
    /// </summary>
    public void KapatSimder()
    {
        SceneManager.LoadScene("Simolife");
    }
}
