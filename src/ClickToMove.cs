/*
 * Moves a NavMesh agent to the point clicked on screen, and sets the walking and idle animator
 * flags from how far the agent still has to go. Entering or leaving a trigger tagged YatakTag
 * shows or hides yatakplaybutton, which must be assigned in the inspector.
 */
using UnityEngine;
using UnityEngine.AI;

public class ClickToMove : MonoBehaviour
{
    NavMeshAgent agent;
    Animator animkarakter;

    public GameObject yatakplaybutton;

    bool idle, walking;

    // Start is called before the first frame update
    void Start()
    {

        agent = GetComponent<NavMeshAgent>();
        animkarakter = GetComponent<Animator>();
    
    }

    /// <summary>
    /// Reads the mouse and sets the animator flags every frame, so no one-frame click is missed.
    /// </summary>
    void Update()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;

        // Only a left click whose ray hits a collider within 100 units sets a new destination.
        if(Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit, 100))
        {
            agent.destination = hit.point;
        }

        // Being within the stopping distance counts as arrived, so the two flags are always set as
        // opposites.
        if(agent.remainingDistance <= agent.stoppingDistance)
        {
            walking = false;
            idle = true;
        }

        else
        {
            walking = true;
            idle = false;
        }

        animkarakter.SetBool("walking", walking);
        animkarakter.SetBool("idle", idle);
    }

    void OnTriggerEnter(Collider col){

        if(col.gameObject.tag == "YatakTag")
        {
            Debug.Log("Girdi yatağa");
            yatakplaybutton.SetActive(true);
        }
    
    }

     void OnTriggerExit(Collider col){

        if(col.gameObject.tag == "YatakTag")
        {
            Debug.Log("Cıktı yatağa");
            yatakplaybutton.SetActive(false);
        }
    
    }
}
