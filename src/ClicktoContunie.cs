/*
 * Loads the KarakterSecim scene, either when this object's collider is clicked or when a UI event
 * calls DegistirSahne.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ClicktoContunie : MonoBehaviour
{
    void OnMouseDown(){
       SceneManager.LoadScene("KarakterSecim"); 
    }

    public void DegistirSahne()
    {
        SceneManager.LoadScene("KarakterSecim");
    }
}
