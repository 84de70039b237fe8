/*
 * On start, makes the attached Image fully opaque, then a coroutine lowers its alpha step by step
 * to transparent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class FadeIn : MonoBehaviour
{
    void Start()
    {
        Color ImageColor = gameObject.GetComponent<Image>().color;

        ImageColor.a = 1;

        gameObject.GetComponent<Image>().color = ImageColor;

        // The coroutine is started by its string name, so this string must match the method name.
        StartCoroutine("FadeAway");
    }

    IEnumerator FadeAway()
        {
        // From 1, each pass sets alpha, waits at least 0.01 seconds, then subtracts 0.01, ending
        // after roughly 105 passes.
        for(float i = 1f; i > -0.05;)
        {
            Color ImageColor = gameObject.GetComponent<Image>().color;
            ImageColor.a = i;
            gameObject.GetComponent<Image>().color = ImageColor;
            yield return new WaitForSeconds(.01f);
            i -= 0.01f;
        }
    }
}
