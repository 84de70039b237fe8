/*
 * Each frame, after all Update calls, puts the ViewTexture camera at the player camera's position
 * plus the offset from PlayerView to TextureView, and gives it the player camera's rotation.
 */
using UnityEngine;

public class EuclidCamera : MonoBehaviour
{
    public Camera Player;
    public Camera ViewTexture;

    public Transform PlayerView;
    public Transform TextureView;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void LateUpdate()
    {
        var x = TextureView.transform.position.x - PlayerView.transform.position.x;
        var y = TextureView.transform.position.y - PlayerView.transform.position.y;
        var z = TextureView.transform.position.z - PlayerView.transform.position.z;

        // With TextureView at (10,0,0) and PlayerView at (0,0,0), a player camera at (1,2,3) puts
        // ViewTexture at (11,2,3).
        ViewTexture.transform.position = new Vector3(Player.transform.position.x + x, Player.transform.position.y + y, Player.transform.position.z + z);

        ViewTexture.transform.rotation = Player.transform.rotation;   
    }
}
