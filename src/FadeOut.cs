/*
 * On start, makes the attached Image fully transparent, then a coroutine raises its alpha step by
 * step to opaque.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class FadeOut : MonoBehaviour
{

    void Start()
    {
        Color ImageColor = gameObject.GetComponent<Image>().color;

        ImageColor.a = 0;

        gameObject.GetComponent<Image>().color = ImageColor;

        // The coroutine is started by its string name, so this string must match the method name.
        StartCoroutine("FadeAway");
    }

    IEnumerator FadeAway()
        {
        // From 0, each pass sets alpha, waits at least 0.01 seconds, then adds 0.01, ending after
        // roughly 105 passes.
        for(float i = 0f; i < 1.05;)
        {
            Color ImageColor = gameObject.GetComponent<Image>().color;
            ImageColor.a = i;
            gameObject.GetComponent<Image>().color = ImageColor;
            yield return new WaitForSeconds(0.01f);
            i += 0.01f;
        }
    }
}
