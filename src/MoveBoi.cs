/*
 * Moves a character by pushing its Rigidbody along the camera's facing, turns the camera and
 * character from mouse input, and teleports this object on entering a portal trigger. The camera
 * is snapped to the character's position every frame, so the character and camera act as one
 * first-person body.
 */
using UnityEngine;

public class MoveBoi : MonoBehaviour
{
    
        public Camera mainCamera;
        public GameObject character;
        public int walkspeed;
        public int jumpspeed;
        /// <summary>
        /// Yaw in degrees, built up from horizontal mouse movement and applied to both the camera
        /// and the character.
        /// </summary>
        public float xrotation;
        /// <summary>
        /// Pitch in degrees, kept within -60 to 60 and applied negated, so moving the mouse up
        /// tilts the camera up.
        /// </summary>
        float yrotation;
        public float rotationsens;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void Update()
    {
        if ((Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.W)))
        {
            // Speed is the character's velocity along the camera's forward direction; force is
            // added only while it is 3 or less, so holding the key accelerates to about 3 and then
            // stops pushing. The camera must carry a Rigidbody, because its transform is read
            // through it. Since forward includes pitch, looking up or down tilts the push off the
            // horizontal.
            var speed = Vector3.Dot(character.GetComponent<Rigidbody>().velocity, mainCamera.GetComponent<Rigidbody>().transform.forward);
          if (speed <= 3)
            {
                character.GetComponent<Rigidbody>().AddForce(mainCamera.transform.forward*40);
            }
          
        }

        if ((Input.GetKey(KeyCode.DownArrow) || Input.GetKey(KeyCode.S)))
        {
            // Measured against the negated forward, so speed is how fast the character already
            // moves backward.
            var speed = Vector3.Dot(character.GetComponent<Rigidbody>().velocity, -mainCamera.GetComponent<Rigidbody>().transform.forward);
            if (speed <= 3)
            {
                character.GetComponent<Rigidbody>().AddForce(mainCamera.transform.forward * -40);
            }
        }
        if ((Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.D)))
        {
            var speed = Vector3.Dot(character.GetComponent<Rigidbody>().velocity, mainCamera.GetComponent<Rigidbody>().transform.right);
            if (speed <= 3)
            {
                character.GetComponent<Rigidbody>().AddForce(mainCamera.transform.right * 40);
            }
        }
        if ((Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.A)))
        {
            var speed = Vector3.Dot(character.GetComponent<Rigidbody>().velocity, -mainCamera.GetComponent<Rigidbody>().transform.right);
            if (speed <= 3)
            {
                character.GetComponent<Rigidbody>().AddForce(mainCamera.transform.right * -40);
            }
        }

        xrotation += Input.GetAxis("Mouse X")*rotationsens;

        // The change is applied only if the result stays within 60 degrees either way: at 58 a
        // change of 5 would give 63, so pitch stays at 58 instead of stopping at 60.
        if (60 >= yrotation + (Input.GetAxis("Mouse Y") * rotationsens) && yrotation + (Input.GetAxis("Mouse Y") * rotationsens) >= -60)
        {
            yrotation += (Input.GetAxis("Mouse Y") * rotationsens);
        }

        mainCamera.transform.position = character.transform.position;
        mainCamera.transform.localEulerAngles = new Vector3(-yrotation, xrotation, 0);
        // Only yaw turns the character; pitch stays on the camera, so the body stays upright.
        character.transform.localEulerAngles = new Vector3(0, xrotation, 0);
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Portal") 
        {
            // The portal collider must carry an EuclidCamera; this object is moved to that
            // component's ViewTexture camera position.
            gameObject.transform.position = other.GetComponent<EuclidCamera>().ViewTexture.transform.position;
        }

    }
}
