using UnityEngine;

public class ArrowPointing : MonoBehaviour
{

    float elapsed = 0;
    bool flag = true;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        elapsed = elapsed + Time.deltaTime;
        // Slides along its own down axis only during the first second, then stays still.
        if(elapsed < 1)
        {
            transform.Translate(Vector3.down * Time.deltaTime);
        }
    }
}
