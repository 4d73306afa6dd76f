/*
 * Opens the URL stored in url when OnPromo is called.
 */
using UnityEngine;

public class Promo : MonoBehaviour
{

    public string url = string.Empty;

    public void OnPromo()
    {
        Application.OpenURL(url);
    }
}
