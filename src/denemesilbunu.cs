using UnityEngine;

/// <summary>
/// Writes the stored character choice to the log every frame.
/// </summary>
public class denemesilbunu : MonoBehaviour
{

    private string kimsecili;
    void Start()
    {
        // Returns the literal "kimsecili" when no character has been saved.
        kimsecili = PlayerPrefs.GetString("Karakter", "kimsecili");
    }

    // Update is called once per frame
    void Update()
    {
        Debug.Log(kimsecili);
    }
}
