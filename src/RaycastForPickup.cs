/*
 * When E is pressed, casts a ray from the centre of PlayerCamera's view and acts on a nearby
 * object tagged Interact by its name. Door, FallPainting and EndDoor have their Rigidbody made
 * non-kinematic so physics moves them. Key1 is hidden and sets HasKey, which EndDoor requires.
 */
using UnityEngine;

public class RaycastForPickup : MonoBehaviour
{
    public Camera PlayerCamera;
    public bool HasKey;

    void Update()
    {
        if (Input.GetKeyDown("e"))
        {
            
            // Viewport point (0.5, 0.5) is the centre of the view.
            Ray raycast = PlayerCamera.ViewportPointToRay(new Vector3(.5f,.5f,0));
            RaycastHit raycasthit; 
            

            // The ray reaches 2 units, but only hits within 1 unit are used, so an object 1.5 away
            // does nothing. The nearest collider hit blocks anything behind it.
            if (Physics.Raycast(raycast, out raycasthit, 2f))
            {
                if(raycasthit.distance <= 1 && raycasthit.collider.tag == "Interact")
                {
                    if (raycasthit.collider.name == "Door")
                    {
                        raycasthit.collider.GetComponent<Rigidbody>().isKinematic = false;
                    }
                    if (raycasthit.collider.name == "FallPainting")
                    {
                        raycasthit.collider.GetComponent<Rigidbody>().isKinematic = false;
                    }
                    if (raycasthit.collider.name == "Key1")
                    {
                        raycasthit.collider.gameObject.SetActive(false);
                        HasKey = true;
                    }
                    // A single hit has only one name, so the key must be taken on an earlier press
                    // before EndDoor opens.
                    if (HasKey == true && raycasthit.collider.name == "EndDoor")
                    {
                        raycasthit.collider.GetComponent<Rigidbody>().isKinematic = false;
                    }
                }
                
            }
            
        }
    }
}
