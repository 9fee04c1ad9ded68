/*
 * Runs the lamb forward along its local z axis at KuzuHiz units per second and lets it jump by
 * pushing its Rigidbody upward. Touching an Engel object sends it back to a fixed start point;
 * touching Basari stores 1000 under EnergyLoad and loads Simolife.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class KuzuMovement : MonoBehaviour
{
    public GameObject kuzu;
    public float KuzuHiz;
    private float KuzuEnergyDeger;
    Rigidbody rb;
    private bool yerdemi;
    AudioSource audio;
    public AudioClip ses;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        audio = GetComponent<AudioSource>();
        yerdemi = true;
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(0, 0, KuzuHiz * Time.deltaTime);

        // Space adds a smaller upward push with no ground check, unlike Zipla.
        if(Input.GetKeyDown(KeyCode.Space))
            {
                rb.AddForce(0, 200, 0);
            }

    }
    void OnCollisionEnter(Collision collision) {

        if(collision.gameObject.tag == "KuzuZemin"){
            yerdemi = true;
        }

        if(collision.gameObject.tag == "Engel")
        {
           transform.position = new Vector3(0.12849f, 0.51f, -54.52f); 
        }

        if(collision.gameObject.tag == "Basari")
        {
            PlayerPrefs.SetFloat("EnergyLoad", 1000);
            transform.position = new Vector3(0.12849f, 0.51f, -54.52f); 
            SceneManager.LoadScene("Simolife");
        }

      }

      /// <summary>
      /// yerdemi tracks contact with KuzuZemin, and Zipla only jumps while it is true.
      /// </summary>
      void OnCollisionExit(Collision collision) {

        if(collision.gameObject.tag == "KuzuZemin"){
            yerdemi = false;
        }

      }

      public void Zipla()
      {
          if(yerdemi){
              audio.PlayOneShot(ses);
                rb.AddForce(new Vector3(0,330,0));
            }
      }

    
}
