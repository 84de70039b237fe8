using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads the scene named "MainMenu" as soon as this object starts; that scene must be in the build
/// settings.
/// </summary>
public class loadmenu : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
        SceneManager.LoadScene("MainMenu");

    }
}
