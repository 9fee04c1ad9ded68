/*
 * Runs the character selection screen. Each Sec button plays the click clip and stores a name in
 * kimsecili, FixedUpdate shows the matching karakterdanslar entry and hides the other three, and
 * NextKarakter saves the name under the Karakter key of PlayerPrefs before loading Kisilestirme.
 * The AudioSource must sit on the same object, since Start fetches it with GetComponent.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class KarakterSecim : MonoBehaviour
{
    AudioSource clickses;
    public AudioClip clickclip;


    public string kimsecili;
    /// <summary>
    /// Needs at least four entries, in the order lanlerel, galviria, fentaren, melnono.
    /// </summary>
    public GameObject[] karakterdanslar;
    // Start is called before the first frame update
    void Start()
    {
        clickses = GetComponent<AudioSource>();
        // This name is preselected, so continuing without a click saves lanlerel.
        kimsecili = "lanlerel";
    }

    /// <summary>
    /// Runs at the physics rate rather than once per frame; a kimsecili that matches none of the
    /// four names leaves the current visibility as it is.
    /// </summary>
    void FixedUpdate()
    {
        
        if(kimsecili == "lanlerel")
        {
            karakterdanslar[0].SetActive(true);
            karakterdanslar[1].SetActive(false);
            karakterdanslar[2].SetActive(false);
            karakterdanslar[3].SetActive(false);
        }

        if(kimsecili == "galviria")
        {
            karakterdanslar[1].SetActive(true);
            karakterdanslar[0].SetActive(false);
            karakterdanslar[2].SetActive(false);
            karakterdanslar[3].SetActive(false);
        }

        if(kimsecili == "fentaren")
        {
            karakterdanslar[2].SetActive(true);
            karakterdanslar[1].SetActive(false);
            karakterdanslar[0].SetActive(false);
            karakterdanslar[3].SetActive(false);
        }

        if(kimsecili == "melnono")
        {
            karakterdanslar[3].SetActive(true);
            karakterdanslar[1].SetActive(false);
            karakterdanslar[2].SetActive(false);
            karakterdanslar[0].SetActive(false);
        }

        
    }

    public void LanlerelSec(){
        
        clickses.PlayOneShot(clickclip);

        kimsecili = "lanlerel";
    }

    public void GalviriaSec(){
        
        clickses.PlayOneShot(clickclip);

        kimsecili = "galviria";
    }

    public void FentarenSec(){
        
        clickses.PlayOneShot(clickclip);

        kimsecili = "fentaren";

    }

    public void MelnonoSec(){
        clickses.PlayOneShot(clickclip);

        kimsecili = "melnono";
    }

    public void NextKarakter(){
        
        clickses.PlayOneShot(clickclip);

        // Kisilestirme reads this key back, so the stored strings must match the names it compares
        // against.
        PlayerPrefs.SetString("Karakter",kimsecili);
        SceneManager.LoadScene("Kisilestirme");
    }
}
