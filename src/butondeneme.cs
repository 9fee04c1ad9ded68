using UnityEngine;

public class butondeneme : MonoBehaviour
{
    public GameObject fentarenavatar;

    /// <summary>
    /// Shows the fentarenavatar object, which has to be assigned in the inspector.
    /// </summary>
    public void ButonTiklama()
    {
        fentarenavatar.SetActive(true);
    }
}
