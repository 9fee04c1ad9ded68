/*
 * Drives a fish through an obstacle course: BalikHareket pushes it up, obstacle hits send it and
 * the obstacles back to the start, and the finish switches scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BalikMovement : MonoBehaviour {

    public Transform Engeller;
    public int BalikHiz;

    private float HungerDegerBalik;
    private float EnergyDegerBalik;
    private float FunDegerBalik;

    Rigidbody2D rb;
    void Start () {
        
        // BalikHareket uses this cached body, so it must not be called before Start.
        rb = GetComponent<Rigidbody2D> ();
    }

    public void BalikHareket () {

        rb.AddForce (Vector2.up * 170);
        // Clearing velocity drops any current fall speed, so the queued upward force alone sets
        // the jump.
        rb.velocity = Vector3.zero;
        
    }

    void OnCollisionEnter2D (Collision2D col) {

        if (col.gameObject.tag == "F_Engel") {

            Engeller.transform.position = new Vector3 (0.7f, -0.26f, 0);

            transform.position = new Vector3 (-6.78f, 2.22f, 0);

        }

        if (col.gameObject.tag == "F_AltUstEngel") {

            Engeller.transform.position = new Vector3 (0.7f, -0.26f, 0);

            transform.position = new Vector3 (-6.78f, 2.22f, 0);

        }

        if (col.gameObject.tag == "F_Bitis") {
            Debug.Log ("Bitir");

            HungerDegerBalik = PlayerPrefs.GetFloat ("AclikLoad", HungerDegerBalik);
            // Reads the saved value first, then overwrites that key with 1000 before the scene
            // changes.
            PlayerPrefs.SetFloat ("AclikLoad", 1000);

            SceneManager.LoadScene ("Simolife");

        }

    }

}
