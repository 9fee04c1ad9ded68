using UnityEngine;

public class objeclickdeneme : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Unity only calls this when the object has a Collider that the mouse click hits.
    /// </summary>
    void OnMouseDown()

    {
        Debug.Log("Koltuğa tıklandı");
    }
}
