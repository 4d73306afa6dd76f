/*
 * Opens the URL stored in str when _OnPromo is called.
 */
using UnityEngine;

public class NewGamePromo1 : MonoBehaviour
{

    public string str = string.Empty;

    public void _OnPromo()
    {
        Application.OpenURL(str);
    }
}
