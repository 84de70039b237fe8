/*
 * Runs a menu choice: the string "quit" exits the application; any other string spawns the
 * Fadeoutt object, then a coroutine waits three seconds and loads the scene of that name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenuButtons : MonoBehaviour
{
    public GameObject Fadeoutt;
    public void MenuButtons(string sceneload)
    {
        if (sceneload == "quit")
        {
            Application.Quit();
        }
        else 
        { 
        Instantiate(Fadeoutt);
        StartCoroutine("Wait", sceneload);
        }
    }
    IEnumerator Wait(string scenetoload)

    {
        yield return new WaitForSeconds(3f);
        SceneManager.LoadScene(scenetoload);
    }
}
