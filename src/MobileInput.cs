/*
 * Forwards on-screen button events into the input fields of the shared InputControl instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class MobileInput : MonoBehaviour {

    /// <summary>
    /// Static, so every MobileInput shares one zoom toggle state.
    /// </summary>
    [HideInInspector]
    public static int count =0;

    public void onJump(bool j)
    {
        InputControl._Intance.jumpPress = j;
    }

    public void onZoom(bool down)
    {
        // Calls alternate: the first sets both zoom flags to the argument and counts 1, and the
        // next clears both flags whatever the argument and resets the count to 0.
        if(count==1)
        {
        InputControl._Intance.zoomHold=false;
        InputControl._Intance.zoomPress=false;
            count=0;
        }
        else
        { 
        InputControl._Intance.zoomHold = down;
        InputControl._Intance.zoomPress = down;
        count++;
        }
    }

    public void onFire(bool f)
    {
        InputControl._Intance.fireHold = f;
    }

    public void onGun(int g)
    {
        InputControl._Intance.mouseWheel = g;
    }

    public void onRun(bool run)
    {
        InputControl._Intance.sprintHold = run;
        Debug.Log("Running");
    }

  
}
