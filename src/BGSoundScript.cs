using UnityEngine;

/// <summary>
/// Keeps one copy alive across scene loads so the background sound is never doubled.
/// </summary>
public class BGSoundScript : MonoBehaviour
{
    private static BGSoundScript instance;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public static BGSoundScript Instance{
        get{
            return instance;
        }
    }

    void Awake(){

        // A copy arriving with a reloaded scene destroys itself and returns, so it never replaces
        // the first.
        if(instance != null && instance != this)
        {
            Destroy(gameObject);
            return;
        }

        instance = this;
        DontDestroyOnLoad(gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
