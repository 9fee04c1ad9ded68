using UnityEngine;

public class Rotate : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        // 50 degrees per second around local z, independent of frame rate.
        transform.Rotate(new Vector3(0, 0, Time.deltaTime * 50));
    }
}
