/*
 * On start, loads the scene at build index 1 asynchronously and waits until it finishes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class AsynchLoading : MonoBehaviour
{
    IEnumerator Start()
    {
        AsyncOperation async = SceneManager.LoadSceneAsync(1);
        yield return async;
    }
}
