/*
 * Drives the two walkers with held keys and mouse axes and checks velocity, turning and pitch
 * limits, then sends a body through a portal and a level end trigger by its velocity alone.
 */
using UnityEngine;
using Xunit;
using static Scenes;

public class MovementTests : SceneTest
{
    // The camera is turned to yaw 90, so its forward is +x and its right is -z.
    [Theory]
    [InlineData(KeyCode.W, 1, 0)]
    [InlineData(KeyCode.DownArrow, -1, 0)]
    [InlineData(KeyCode.RightArrow, 0, -1)]
    [InlineData(KeyCode.A, 0, 1)]
    public void ForceWalkingPushesAlongTheCameraAndLevelsOffJustAboveThree(KeyCode key, float x, float z)
    {
        var walker = ForceWalker();
        walker.mainCamera.transform.localEulerAngles = new Vector3(0, 90, 0);
        walker.xrotation = 90;
        Input.held.Add(key);
        Run(2);
        var velocity = walker.character.GetComponent<Rigidbody>().velocity;
        Assert.InRange(Vector3.Dot(velocity, new Vector3(x, 0, z)), 3, 3.9f);
        Assert.Equal(walker.character.transform.position, walker.mainCamera.transform.position);
    }

    [Fact]
    public void ForceWalkerTurnsBothAndPitchesTheCameraWithinSixty()
    {
        var walker = ForceWalker();
        Input.axes["Mouse X"] = 5;
        Input.axes["Mouse Y"] = 20;
        Run(.02f);
        Near(0, 10, 0, walker.character.transform.localEulerAngles);
        Input.axes["Mouse Y"] = 15;
        Run(.02f);
        // Mouse Y 20 x 2 gives pitch -40; the next 15 would take it to -70, past 60, and the test
        // expects that move dropped, not clamped to -60.
        Near(-40, 10, 0, walker.mainCamera.transform.localEulerAngles);
    }

    // Yaw 90 as above; strafing keeps the forward 1, and all the upward 2.
    [Theory]
    [InlineData(KeyCode.UpArrow, 4, 2, 0)]
    [InlineData(KeyCode.S, -4, 2, 0)]
    [InlineData(KeyCode.D, 1, 2, -4)]
    [InlineData(KeyCode.LeftArrow, 1, 2, 4)]
    public void VelocityWalkingSetsTheVelocityFromTheCamera(KeyCode key, float x, float y, float z)
    {
        var walker = VelocityWalker();
        Input.axes["Mouse X"] = 45;
        Run(.02f);
        walker.GetComponent<Rigidbody>().velocity = new Vector3(1, 2, 0);
        Input.held.Add(key);
        Run(.02f);
        // At yaw 90 right is (0, 0, -1), so D at walkspeed 4 gives z -4.
        Near(x, y, z, walker.GetComponent<Rigidbody>().velocity);
        Assert.False(Cursor.visible);
    }

    [Fact]
    public void VelocityWalkerPitchIsMinusTheMouseWithinThirty()
    {
        var walker = VelocityWalker();
        Input.axes["Mouse X"] = 10;
        Input.axes["Mouse Y"] = 10;
        Run(.02f);
        Input.axes["Mouse Y"] = 6;
        Run(.02f);
        // Mouse X 10 gives yaw 20 and Mouse Y 10 pitch -20; 6 more would make -32, past 30, so -20
        // is expected to stay.
        Near(-20, 20, 0, walker.mainCamera.transform.localEulerAngles);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void WalkingIntoAPortalMovesThePlayerToThePortalCamera(bool forceWalker)
    {
        var player = forceWalker ? ForceWalker().gameObject : VelocityWalker().gameObject;
        player.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 5);
        Portal(Add<Camera>("Eye"), new Vector3(0, 0, 2));
        Run(.4f);
        // Moving .1 a frame, the player enters the box around z 2 at z 1.5; the portal camera
        // stands 50 ahead of the Eye at the origin, and the range allows for the frames after.
        Assert.InRange(player.transform.position.z, 50, 52);
    }

    [Fact]
    public void WalkingIntoTheLevelEndFadesThenLoadsTheNextScene()
    {
        var walker = VelocityWalker();
        (walker.Fade, walker.NextScene) = (FadePrefab(), "Level2");
        Trigger("EndLevel", new Vector3(0, 0, 1));
        walker.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 10);
        // At .2 a frame the walker is at z .4 after these two, short of the box's face at .5, so
        // the trigger fires inside FadesThenLoads.
        Run(.04f);
        FadesThenLoads("Level2");
    }
}
