/*
 * On start, releases any render texture TextureCamera already had, gives it a new screen-sized one
 * with a 24-bit depth buffer, and shows that texture through the ViewTexture material.
 */
using UnityEngine;

public class FixRes : MonoBehaviour
{
    public Camera TextureCamera;
    public Material ViewTexture;

    // Start is called before the first frame update
    void Start()
    {
        if(TextureCamera.targetTexture != null)
        {
            TextureCamera.targetTexture.Release();
        }

        TextureCamera.targetTexture = new RenderTexture(Screen.width, Screen.height, 24);
        ViewTexture.mainTexture = TextureCamera.targetTexture;
    }
}
