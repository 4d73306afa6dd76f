/*
 * After five seconds, and then every four seconds, shows one promo object at a time, cycling
 * through obj indices 0, 1 and 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NewScriptPromo : MonoBehaviour
{
    public GameObject[] obj;
    private bool isPromo2 = false;
    private bool isPromo3 = false;
    private int val;

    void Start()
    {
        InvokeRepeating("RotateImage", 5, 4);
    }

    void RotateImage()
    {
        for (int i = 0; i < obj.Length; i++)
        {
            obj[i].SetActive(false);
        }
        obj[val].SetActive(true);
        if(val == 2)
        {
            // Setting -1 before the increment below makes val wrap from 2 to 0.
            val = -1;
        }
        val++;
    }
}
