/*
 * Gives one press of E to a kinematic body placed in front of a player camera at the origin and
 * checks whether the press handed it to physics.
 */
using UnityEngine;
using Xunit;
using static Scenes;

public class PickupTests : SceneTest
{
    readonly RaycastForPickup player;

    public PickupTests()
    {
        player = Add<RaycastForPickup>("Player");
        player.PlayerCamera = player.gameObject.AddComponent<Camera>();
    }

    static Rigidbody PressE(Rigidbody thing)
    {
        Input.pressed.Add("e");
        Run(.02f);
        return thing;
    }

    [Theory]
    [InlineData("Door")]
    [InlineData("FallPainting")]
    public void PressingEHandsTheObjectToPhysics(string name) => Assert.False(PressE(Thing(name, .8f)).isKinematic);

    [Fact]
    public void TheEndDoorOpensOnlyOnceTheKeyIsTaken()
    {
        var door = PressE(Thing("EndDoor", .8f));
        Assert.True(door.isKinematic);
        // The key's near face at .5 is closer than the door's at .8, so the ray hits the key,
        // which is expected to be switched off.
        Assert.False(PressE(Thing("Key1", .5f)).gameObject.activeSelf);
        Assert.True(player.HasKey);
        Assert.True(door.isKinematic);
        PressE(door);
        Assert.False(door.isKinematic);
    }

    [Theory]
    [InlineData(1.5f, "Interact")]
    [InlineData(.8f, "Untagged")]
    public void FarOrUntaggedObjectsAreLeftAlone(float distance, string tag) =>
        Assert.True(PressE(Thing("Door", distance, tag)).isKinematic);
}
