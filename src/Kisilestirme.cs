/*
 * Runs the customisation screen: Update shows the idle model of the character saved under the
 * Karakter key and hides the rest, while the button methods walk a fixed chain of panels. Each
 * step from Burclar to Panel5 hides panel n and shows panel n+1, so Paneller needs seven entries
 * and the calls must come in that order; Panel6 then loads IsimGirme.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Kisilestirme : MonoBehaviour
{
    AudioSource clickses;
    public AudioClip clickclip;
    /// <summary>
    /// The index order here is galviria, lanlerel, fentaren, melnono, which differs from the order in
    /// the selection screen.
    /// </summary>
    public GameObject[] customidlekarakterler;

    private string kimsecili;
    public GameObject[] Paneller;

    void Start()
    {
        clickses = GetComponent<AudioSource>();

        // If no character was saved, the fallback string matches none of the four names, so Update
        // changes nothing.
        kimsecili = PlayerPrefs.GetString("Karakter", "kimsecili");
    }



    /// <summary>
    /// For example, a saved fentaren activates index 2 and deactivates indices 0, 1 and 3.
    /// </summary>
    void Update()
    {
        if(kimsecili == "melnono")
        {
            customidlekarakterler[3].SetActive(true);
            customidlekarakterler[2].SetActive(false);
            customidlekarakterler[1].SetActive(false);
            customidlekarakterler[0].SetActive(false);
        }

        else if(kimsecili == "fentaren")
        {
            customidlekarakterler[2].SetActive(true);
            customidlekarakterler[3].SetActive(false);
            customidlekarakterler[1].SetActive(false);
            customidlekarakterler[0].SetActive(false);
        }

        else if(kimsecili == "lanlerel")
        {
            customidlekarakterler[1].SetActive(true);
            customidlekarakterler[2].SetActive(false);
            customidlekarakterler[3].SetActive(false);
            customidlekarakterler[0].SetActive(false);
        }

        else if(kimsecili == "galviria")
        {
            customidlekarakterler[0].SetActive(true);
            customidlekarakterler[3].SetActive(false);
            customidlekarakterler[1].SetActive(false);
            customidlekarakterler[2].SetActive(false);
        }

}

    public void Burclar()
    {
        clickses.PlayOneShot(clickclip);

        // Panel 0 is the starting panel, and this first step replaces it with panel 1.
        Paneller[0].SetActive(false);
        Paneller[1].SetActive(true);
    }
    public void Panel1()
    {
        clickses.PlayOneShot(clickclip);
        Paneller[1].SetActive(false);
        Paneller[2].SetActive(true);
    }

    public void Panel2()
    {
        clickses.PlayOneShot(clickclip);
        Paneller[2].SetActive(false);
        Paneller[3].SetActive(true);
    }

    public void Panel3()
    {
        clickses.PlayOneShot(clickclip);
        Paneller[3].SetActive(false);
        Paneller[4].SetActive(true);
    }

    public void Panel4()
    {
        clickses.PlayOneShot(clickclip);
        Paneller[4].SetActive(false);
        Paneller[5].SetActive(true);
    }

    public void Panel5()
    {
        clickses.PlayOneShot(clickclip);
        Paneller[5].SetActive(false);
        Paneller[6].SetActive(true);
    }

    public void Panel6()
    {
        clickses.PlayOneShot(clickclip);
        // No panel is hidden here because the scene change discards them all.
        SceneManager.LoadScene("IsimGirme");
    }
}
