/*
 * Fills a loading bar the same way, then loads Simolife if a Name key is saved and ClickToCont
 * otherwise.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class StartLoadingBar : MonoBehaviour
{
    public float sayi;
    public int YuklenmeHizi;
    public GameObject bar;


    // Acil değerler
    float HungerDeger;
    float EnergyDeger;
    float FunDeger;
    bool haskey;

   
    // Start is called before the first frame update
    void Start()
    {
        sayi = 0;

        // DEĞERLER
        HungerDeger = PlayerPrefs.GetFloat("AclikLoad", HungerDeger);
        EnergyDeger = PlayerPrefs.GetFloat("EnergyLoad", EnergyDeger);
        FunDeger = PlayerPrefs.GetFloat("FunLoad", FunDeger);
        // Checked once at start, so a name saved later in this scene does not change the target.
        haskey = PlayerPrefs.HasKey("Name");
    }

    // Update is called once per frame
    void Update()
    {
        if (sayi < 100)
        {
            sayi += Time.deltaTime * YuklenmeHizi;
        }
        if (sayi > 100)
        {
            sayi = 100;
        }

        if (sayi == 100)
        {
          if(haskey)
            {
                SceneManager.LoadScene("Simolife");
            }
            else
            {
                SceneManager.LoadScene("ClickToCont");
            }
        }
        // With sayi at 50 the bar is half width.
        bar.transform.localScale = new Vector3(sayi / 100,1,1);
    }
   
}
