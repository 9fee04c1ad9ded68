/*
 * Sets the global time scale to 0 to freeze scaled time, or to 1 to resume it.
 */
using UnityEngine;

public class PauseGame : MonoBehaviour
{
    
    public void PauseTiklama()
    {
        Time.timeScale = 0f;   
       
    }

    public void PlayTiklama()
    {
        Time.timeScale = 1f;
        
    }
    

}
