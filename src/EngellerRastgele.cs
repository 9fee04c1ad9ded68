/*
 * Rolls ihtimal once, then each frame logs it and shows or hides this object by its value.
 */
using UnityEngine;

public class EngellerRastgele : MonoBehaviour
{
    public int ihtimal;
    void Start()
    {
        // Gives 0, 1 or 2, and only 1 hides the object; a hidden object gets no more Update calls.
        ihtimal = Random.Range(0, 3);
    }

    // Update is called once per frame
    void Update()
    {
        Debug.Log(ihtimal);
        if(ihtimal == 0)
        {
            gameObject.SetActive(true);
        }

        if(ihtimal == 1)
        {
            gameObject.SetActive(false);
        }
        if(ihtimal == 2)
        {
            gameObject.SetActive(true);
        }


    }
}
