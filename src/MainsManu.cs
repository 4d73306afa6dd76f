/*
 * Same menu flow as MainMenus, without any click sound. Start shows the main panel and hides the
 * exit panel, Escape swaps them, and _OnClick dispatches on the clicked object's name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainsManu : MonoBehaviour
{
    public GameObject mainPanel;
    public GameObject exitPanel;

    void Start()
    {
        exitPanel.SetActive(false);
        mainPanel.SetActive(true);
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (!exitPanel.activeSelf)
            {
                mainPanel.SetActive(false);
                exitPanel.SetActive(true);
            }
        }
    }

    public void _OnClick(GameObject obj)
    {
        // Only Play, Yes and No change state; Rate, More, RemoveAids and Restore only log, and
        // unknown names do nothing.
        switch (obj.name)
        {
            case "Play":
                SceneManager.LoadScene("LevelSelection");
                break;

            case "Rate":
                Debug.Log("RateUs...");
                break;

            case "More":
                Debug.Log("More...");
                break;

            case "RemoveAids":
                Debug.Log("RemoveAids...");
                break;

            case "Restore":
                Debug.Log("Restore...");
                break;

            case "Yes":
                Application.Quit();
                break;

            case "No":
                exitPanel.SetActive(false);
                mainPanel.SetActive(true);
                break;
        }
    }
}
