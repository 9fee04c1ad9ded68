/*
 * Slides this obstacle along its local negative x axis at 3 times EngellerHiz units per second,
 * after rolling ihtimal once at start.
 */
using UnityEngine;

public class EngellerHareket : MonoBehaviour
{
    public int EngellerHiz;
    public int ihtimal;

    void Start()
    {
        // Integer Random.Range excludes the upper bound, so this yields 0 or 1.
        ihtimal = Random.Range(0, 2);
    }
    // Update is called once per frame
    void Update()
    {
        transform.Translate((-3 * Time.deltaTime) * EngellerHiz, 0, 0);

        if(ihtimal == 1)
        {
            gameObject.SetActive(true);
        }

        if(ihtimal == 2)
        {
            gameObject.SetActive(false);
        }
    }
}
