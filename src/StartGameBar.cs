/*
 * Resets the three saved need values to 1000, fills a loading bar over time, then loads the
 * Simolife scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartGameBar : MonoBehaviour
{
    public float sayi;
    public int YuklenmeHizi;
    public GameObject bar;
    // Start is called before the first frame update
    void Start()
    {
        sayi = 0;
        PlayerPrefs.SetFloat("AclikLoad", 1000);
        PlayerPrefs.SetFloat("EnergyLoad", 1000);
        PlayerPrefs.SetFloat("FunLoad", 1000);
    }

    // Update is called once per frame
    void Update()
    {
        if (sayi < 100)
        {
            sayi += Time.deltaTime * YuklenmeHizi;
        }
        // Clamping before the equality test lets an overshoot such as 100.7 become exactly 100,
        // which triggers the load.
        if (sayi > 100)
        {
            sayi = 100;
        }
        if (sayi == 100)
        {
            SceneManager.LoadScene("Simolife");
        }

        bar.transform.localScale = new Vector3(sayi / 100, 1, 1);
    }
}
