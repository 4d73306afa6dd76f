/*
 * Main menu with an exit confirmation. Escape swaps the main panel for the exit panel, and every
 * menu button is routed through _OnSelect by its object name, which plays the click sound first.
 * Play loads the level-select scene, Yes quits, No returns to the main panel, and the other
 * buttons only log.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenus : MonoBehaviour
{

    public AudioClip mainSound;
    public AudioClip clickSound;
    /// <summary>
    /// Taken from this object in Awake, so onClick needs an AudioSource on the same object.
    /// </summary>
    private AudioSource audio;
    public GameObject ePanel;
    public GameObject mainPanel;

    void Awake()
    {
        audio = GetComponent<AudioSource>();
    }

    void Start()
    {
        ePanel.SetActive(false);
    }

    void Update()
    {
        // Escape only opens the exit panel; pressing it while the panel is showing does nothing.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (!ePanel.activeSelf)
            {
                ePanel.SetActive(true);
                mainPanel.SetActive(false);
            }
        }
    }

    public void _OnSelect(GameObject obj)
    {
        // Names not listed fall through silently, with no click sound.
        switch (obj.name)
        {
            case "Play":
                onClick();
                SceneManager.LoadScene("LevelSelection");
                break;
            case "Rate":
                onClick();
                Debug.Log("RateUs");
                break;
            case "More":
                onClick();
                Debug.Log("More");
                break;
            case "Yes":               ///////// Exit  
                onClick();
                Application.Quit();
                break;
            case "No":                 /////////Exit 
                onClick();
                ePanel.SetActive(false);
                mainPanel.SetActive(true);
                break;
            case "Restore":
                onClick();
                Debug.Log("Restore...........");
                break;
            case "RemoveAids":
                onClick();
                Debug.Log("Remove Aids......");
                break;

        }
    }

    public void onClick()
    {
        audio.PlayOneShot(clickSound);
    }




}
