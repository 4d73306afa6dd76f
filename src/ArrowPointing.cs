using UnityEngine;

public class ArrowPointing : MonoBehaviour
{

    float pt = 0;
    bool flag = true;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        pt = pt + Time.deltaTime;
        // Slides along its own down axis only during the first second, then stays still.
        if(pt < 1)
        {
            transform.Translate(Vector3.down * Time.deltaTime);
        }
    }
}
