/*
 * Handles the in-game menu, new game, restart and minigame launch buttons. Opening the menu
 * freezes time with Time.timeScale 0; closing it and both start-over paths set the scale back to
 * 1, because it carries across scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class menubutton : MonoBehaviour
{
    private int ihtimaloyun;
    private string flappy;
    private string kuzuoyun;
    private string simder;

    public GameObject MenuPanel;
    public GameObject NewGamePanel;
    public GameObject CreditsPanel;
    public GameObject YemektenOlum;
    public GameObject EnergyOlum;
    public GameObject FunOlum;


    public void MenuAcil()
    {
        MenuPanel.SetActive(true);
        Time.timeScale = 0f;
    }

    public void menukapat()
    {
        MenuPanel.SetActive(false);
        Time.timeScale = 1f;
        NewGamePanel.SetActive(false);
        CreditsPanel.SetActive(false);
        
    }

    public void YeniOyun()
    {
        NewGamePanel.SetActive(true);
    }

    public void YeniButtonOyunBasla()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1f;
        SceneManager.LoadScene("LoadingStart");
    }

    public void CreditsAc()
    {
        CreditsPanel.SetActive(true);
    }

    

    /// <summary>
    /// SceneManager.LoadScene finishes at the end of the frame, so the three meters set to 1000
    /// below are written after the wipe and survive into the new scene.
    /// </summary>
    public void RestartButton()
    {
        YemektenOlum.SetActive(false);
        EnergyOlum.SetActive(false);
        FunOlum.SetActive(false);

        PlayerPrefs.DeleteAll();
        PlayerPrefs.DeleteKey("Oyundami");
        SceneManager.LoadScene("LoadingStart");
        PlayerPrefs.SetFloat("AclikLoad", 1000);
        PlayerPrefs.SetFloat("EnergyLoad", 1000);
        PlayerPrefs.SetFloat("FunLoad", 1000);

        Time.timeScale = 1f;
        
    }

    public void TelefonTiklama()
    {
        // Integer Range gives 0, 1 or 2, so each of the three minigame scenes is picked with equal
        // chance.
        ihtimaloyun = Random.Range(0, 3);
        
        if(ihtimaloyun == 0)
        {
            flappy = "FlappyGame";
            SceneManager.LoadScene(flappy);
        }

        if(ihtimaloyun == 1)
        {
            kuzuoyun = "KoyunUyku";
            SceneManager.LoadScene(kuzuoyun);
        }

        if(ihtimaloyun == 2)
        {
            simder = "Simder";
            SceneManager.LoadScene(simder);
        }
    }

    /// <summary>
    /// These three launch buttons open the same scenes as TelefonTiklama, but each one always opens
    /// a fixed scene rather than a random one.
    /// </summary>
    public void YatakLauchButton()
    {
        SceneManager.LoadScene("KoyunUyku");
    }

    public void BuzdolabiLaunchButton()
    {
        SceneManager.LoadScene("FlappyGame");
    }

    public void TvLaunchButton()
    {
        SceneManager.LoadScene("Simder");
    }

}
