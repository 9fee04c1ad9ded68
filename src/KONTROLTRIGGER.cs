/*
 * Shows one of three launch objects while this object's trigger overlaps something tagged
 * YatakTag, BuzdolabiTag or TvTag, and hides it again when that overlap ends. The three tags are
 * checked independently, so each launch object follows only its own tag.
 */
using UnityEngine;

public class KONTROLTRIGGER : MonoBehaviour
{
    public GameObject yataklaunchgame;
    public GameObject buzdolabilaunchgame;
    public GameObject tvlaunchgame;

    void OnTriggerEnter (Collider oth)
    {
        if(oth.gameObject.tag == "YatakTag")
        {
            yataklaunchgame.SetActive(true);
        }

        if(oth.gameObject.tag == "BuzdolabiTag")
        {
            buzdolabilaunchgame.SetActive(true);
        }

        if(oth.gameObject.tag == "TvTag")
        {
            tvlaunchgame.SetActive(true);
        }
    }

    void OnTriggerExit (Collider oth)
    {
        if(oth.gameObject.tag == "YatakTag")
        {
            yataklaunchgame.SetActive(false);
        }

        if(oth.gameObject.tag == "BuzdolabiTag")
        {
            buzdolabilaunchgame.SetActive(false);
        }

        if(oth.gameObject.tag == "TvTag")
        {
            tvlaunchgame.SetActive(false);
        }
    }
}
