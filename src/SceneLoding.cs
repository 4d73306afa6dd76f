/*
 * Starts an async load of "GamePlay" in Start and shows its progress on a slider and a percent
 * label each frame until the load is done.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

public class SceneLoding : MonoBehaviour 
{
    public GameObject lodingScene;
    public Text progressText;
    public Slider progressBar;

    void Start()
    {
        StartCoroutine(SceneLoad("GamePlay"));
    }


    IEnumerator SceneLoad(string scene)
    {
        AsyncOperation operation = SceneManager.LoadSceneAsync(scene);
        lodingScene.SetActive(true);

       
        while (!operation.isDone)
        {
            // Loading progress reaches 0.9 before activation, so dividing by 0.9 fills the bar.
            // For example, 0.45 shows 50%, and Ceiling turns 33.3 into 34%.
            float progress = Mathf.Clamp01(operation.progress / 0.9f);

            progressBar.value = progress;  

            progressText.text = (int)Math.Ceiling(progress * 100) + "%";                  //***********uplodeing value***********
            yield return null;
        }

        yield return null;
    }

}
