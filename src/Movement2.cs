/*
 * Drives a first-person body by setting its own Rigidbody velocity from keys relative to the
 * camera's facing, and turns the camera by mouse. Touching a Portal trigger teleports the body,
 * and touching an EndLevel trigger spawns a fade and loads the next scene after three seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Movement2 : MonoBehaviour
{
    public GameObject mainCamera;
    public int walkspeed;
    public int jumpspeed;
    float xrotation;
    float yrotation;
    public float rotationsens;
    public string NextScene;
    public GameObject Fade;
    // Start is called before the first frame update
    void Start()
    {
        Cursor.visible = false;
    }

    private void Update()
    {
        if ((Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.W)))
        {
            var y = gameObject.GetComponent<Rigidbody>().velocity.y;
            // Vertical velocity is kept so gravity goes on; the horizontal part is replaced by the
            // forward's x and z. Looking 30 degrees down leaves those a length of about 0.87, so
            // speed becomes about 0.87 times walkspeed.
            gameObject.GetComponent<Rigidbody>().velocity = new Vector3 (mainCamera.transform.forward.x * walkspeed, y, mainCamera.transform.forward.z * walkspeed);
        }

        // With both keys held, this runs second and overwrites the forward velocity, so backward
        // wins.
        if ((Input.GetKey(KeyCode.DownArrow) || Input.GetKey(KeyCode.S)))
        {
            var y = gameObject.GetComponent<Rigidbody>().velocity.y;
            gameObject.GetComponent<Rigidbody>().velocity = 
                new Vector3(mainCamera.transform.forward.x * -walkspeed, y, mainCamera.transform.forward.z * -walkspeed);
        }
        if ((Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.D)))
        {
            // Only the sideways part is set, so falling and walking go on.
            var speed = Vector3.Dot(gameObject.GetComponent<Rigidbody>().velocity, mainCamera.transform.right);
            // With walkspeed 5 and a current sideways speed of 2, this adds right times 3,
            // bringing it to 5. Because strafing runs after forward and back, both motions combine
            // when keys are held together.
            gameObject.GetComponent<Rigidbody>().velocity += mainCamera.transform.right * (walkspeed - speed);
            
        }
        if ((Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.A)))
        {
            var speed = Vector3.Dot(gameObject.GetComponent<Rigidbody>().velocity, mainCamera.transform.right);
            // Aims the sideways speed at minus walkspeed: with walkspeed 5 and a current 2, it
            // adds right times -7.
            gameObject.GetComponent<Rigidbody>().velocity += mainCamera.transform.right * (-walkspeed - speed);
        }
        
        xrotation += Input.GetAxis("Mouse X")*rotationsens;

        // Pitch is held within 30 degrees either way; a change that would pass the limit is
        // dropped whole.
        if (30 >= yrotation + (Input.GetAxis("Mouse Y") * rotationsens) && yrotation + (Input.GetAxis("Mouse Y") * rotationsens) >= -30)
        {
            yrotation += (Input.GetAxis("Mouse Y") * rotationsens);
        }
        
        // Only the camera is turned here; the body's rotation is never set.
        mainCamera.transform.localEulerAngles = new Vector3(-yrotation, xrotation, 0);
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Portal") 
        {
            gameObject.transform.position = other.GetComponent<EuclidCamera>().ViewTexture.transform.position;
        }
        
        if (other.tag == "EndLevel")
        {
            // Each entry into an EndLevel trigger starts its own Wait coroutine.
            StartCoroutine("Wait");
        }
    }

    IEnumerator Wait()
    {
        Instantiate(Fade);
        yield return new WaitForSeconds(3f);
        // NextScene is loaded by name, three seconds after the Fade object is spawned.
        SceneManager.LoadScene(NextScene);
    }

    
}
