/*
 * Refreshes two labels every frame with the static target total and shot count from
 * LevelSelections, each with fixed text in front.
 */
using UnityEngine;
using UnityEngine.UI;

public class _UI : MonoBehaviour {
	public Text t_Targets;
    public Text p_targets;

    void Start()
    {

    }
	// Update is called once per frame
	void Update () 
	{
        t_Targets.text = "Totel :" +LevelSelections.totel_Target.ToString();
        p_targets.text = "Shoot :" +LevelSelections.pick_Target.ToString();
    }
}
