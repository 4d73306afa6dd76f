using UnityEngine;

/// <summary>
/// The player's input state, which MobileInput's on-screen buttons write.
/// </summary>
public class InputControl : MonoBehaviour {
    public static InputControl _Intance;
    public bool jumpPress;
    public bool zoomHold;
    public bool zoomPress;
    public bool fireHold;
    public bool sprintHold;
    public float mouseWheel;

    void Start()
    {
        _Intance = this;
    }
}
