/*
 * Runs a pet-care loop with three needs (hunger, energy and fun), each saved through PlayerPrefs
 * so it carries over between sessions. Awake, which Unity calls before Start, reads the saved
 * character choice and shows the matching character and avatar. Start loads the stored need values
 * and the player name, then picks a random drain rate for each need. Every FixedUpdate lowers the
 * three values, mirrors them onto sliders as fractions of 100 and saves them. When a slider
 * reaches zero, it shows that need's death object and the restart button and sets the time scale
 * to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class OYUNKONTROL : MonoBehaviour
{
    public GameObject[]  karakterler;
    public GameObject[]  avatarlar;
	[SerializeField] float HungerDeger, EnergyDeger, FunDeger;
    bool haskey;
    /// <summary>
    /// Drain rates in units per second; Start overwrites any inspector value with a random integer.
    /// </summary>
    public int HungerAzalmaHiz, EnergyAzalmaHizi, FunAzalmaHizi;
    
    public GameObject HungerOlum;
    public GameObject FunOlum;
    public GameObject EnergyOlum;

    public GameObject RestartButton;

    public Text isimyaz;
    string isimstring;
  

    public Slider AclikSlider;
    public Slider EnergySlider;
    public Slider FunSlider;
    string kimsecili;
    void Start()
    {
        haskey = PlayerPrefs.HasKey("AclikLoad");
        Debug.Log(haskey);
        // With no saved value yet, the field's inspector value serves as the fallback.
        HungerDeger = PlayerPrefs.GetFloat("AclikLoad", HungerDeger);
        EnergyDeger = PlayerPrefs.GetFloat("EnergyLoad", EnergyDeger);
        FunDeger = PlayerPrefs.GetFloat("FunLoad", FunDeger);
        // The int overload of Random.Range excludes its upper bound, giving 3 to 7; at rate 5 a
        // full stat of 100 empties in 20 seconds.
        HungerAzalmaHiz = Random.Range(3, 8);
        EnergyAzalmaHizi=Random.Range(3, 8);
        FunAzalmaHizi = Random.Range(3, 8);
        

        isimstring = PlayerPrefs.GetString("Name", isimstring);
        isimyaz.text = isimstring;

    }


    private void FixedUpdate()
    {
       
       // Inside FixedUpdate, Time.deltaTime is the fixed step, so each stat loses its rate per
       // second of scaled time.
       HungerDeger -= 1f * Time.deltaTime * HungerAzalmaHiz;
        AclikSlider.value = HungerDeger / 100;
        EnergyDeger -= 1f * Time.deltaTime * EnergyAzalmaHizi;
        EnergySlider.value = EnergyDeger / 100f;
        FunDeger -= 1f * Time.deltaTime * FunAzalmaHizi;
        FunSlider.value = FunDeger / 100f;
        // Saving on every step lets the next Start resume from the drained values.
        PlayerPrefs.SetFloat("AclikLoad", HungerDeger);
        PlayerPrefs.SetFloat("EnergyLoad", EnergyDeger);
        PlayerPrefs.SetFloat("FunLoad", FunDeger);

        // A Slider clamps its value to its range, so if the minimum is 0, a stat that has dropped
        // below zero reads exactly 0 here.
        if (AclikSlider.value == 0f)
        {
            AclikSlider.value = 0f;
            HungerDeger = 0f;
            HungerOlum.SetActive(true);
            // A time scale of zero stops the drain; PauseGame.PlayTiklama sets it back to 1.
            Time.timeScale = 0;
            RestartButton.SetActive(true);

        }
        if (EnergySlider.value == 0f)
        {
            EnergySlider.value = 0f;
            EnergyDeger = 0f;
            EnergyOlum.SetActive(true);
            Time.timeScale = 0;
            RestartButton.SetActive(true);
        }
        if (FunSlider.value == 0f)
        {
            FunSlider.value = 0f;
            FunDeger = 0f;
            FunOlum.SetActive(true);
            Time.timeScale = 0;
            RestartButton.SetActive(true);
        }
    }
   
    void Awake()
    {
        // The fallback string matches none of the four names, so with no saved choice no branch
        // runs and each object keeps its scene state.
        kimsecili = PlayerPrefs.GetString("Karakter","kimsecili");
        // Each branch enables one character and one avatar and disables the other three of each,
        // so both arrays need at least four entries.
        if (kimsecili=="lanlerel") {
            karakterler[0].SetActive(true);
            karakterler[1].SetActive(false);
            karakterler[2].SetActive(false);
            karakterler[3].SetActive(false);
            // The avatar index differs from the character index, so lanlerel shows avatar 1, galviria 3,
            // fentaren 0 and melnono 2.
            avatarlar[1].SetActive(true);
            avatarlar[0].SetActive(false);
            avatarlar[3].SetActive(false);
            avatarlar[2].SetActive(false);
        }
        else if (kimsecili=="galviria") {
            karakterler[1].SetActive(true);
            karakterler[0].SetActive(false);
            karakterler[2].SetActive(false);
            karakterler[3].SetActive(false);
            avatarlar[3].SetActive(true);
            avatarlar[1].SetActive(false);
            avatarlar[2].SetActive(false);
            avatarlar[0].SetActive(false);

        }
        else if(kimsecili=="fentaren")
        {
            karakterler[2].SetActive(true);
            karakterler[0].SetActive(false);
            karakterler[1].SetActive(false);
            karakterler[3].SetActive(false);
            avatarlar[0].SetActive(true);
            avatarlar[1].SetActive(false);
            avatarlar[2].SetActive(false);
            avatarlar[3].SetActive(false);
        }
        else if(kimsecili=="melnono")
        {
            karakterler[3].SetActive(true);
            karakterler[0].SetActive(false);
            karakterler[1].SetActive(false);
            karakterler[2].SetActive(false);
            avatarlar[2].SetActive(true);
            avatarlar[1].SetActive(false);
            avatarlar[3].SetActive(false);
            avatarlar[0].SetActive(false);
        }
     



    }
    
}
