/*
 * On a left mouse click, spawns the Fade object and loads SceneToLoad three seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuTest : MonoBehaviour
{
    public GameObject Fade;

    public string SceneToLoad;

    bool loading;

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0) && !loading)
        {
            // Set before the coroutine starts, so later clicks cannot start a second fade and
            // load.
            loading = true;
            StartCoroutine("Wait");
        }
    }

    IEnumerator Wait()
    {
        Instantiate(Fade);
        yield return new WaitForSeconds(3f);
        SceneManager.LoadScene(SceneToLoad);
    }
}
