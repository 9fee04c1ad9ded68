using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class IsimGirme : MonoBehaviour
{
    AudioSource clickses;
    public AudioClip clickclip;
    public InputField isiminput;
    // Start is called before the first frame update
    void Start()
    {
        clickses = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Plays the click, saves the typed text under "Name", then moves to the loading scene.
    /// </summary>
    public void IsimInput()
    {

        clickses.PlayOneShot(clickclip);

        // This value has to be written before the scene changes so later scenes can read it.
        PlayerPrefs.SetString("Name", isiminput.text);

        SceneManager.LoadScene("LoadingGame");
    }
}
