// The pieces of scene that the example, and the tests, build in code as the editor would hold them.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static void Run(float seconds, float frame = .02f)
    {
        // The frame count is rounded, so Run(.55f, .01f) gives 55 frames and Run(.02f) one; a time
        // under half a frame runs none.
        for (var i = 0; i < Math.Round(seconds / frame); i++) Engine.Frame(frame);
    }

    public static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    /// <summary>
    /// Throws if no active object has the name or it has no Image.
    /// </summary>
    public static float Alpha(string name) => GameObject.Find(name).GetComponent<Image>().color.a;

    public static GameObject FadePrefab()
    {
        // Taken out of the scene, the asset runs no frames; copies made by Instantiate rejoin it
        // as Fade(Clone).
        var fade = Engine.Prefab(new GameObject("Fade"));
        fade.AddComponent<Image>();
        fade.AddComponent<FadeOut>();
        return fade;
    }

    public static GameObject Trigger(string tag, Vector3 position)
    {
        // Named and tagged alike; Move tells a body's scripts when it enters this unit box.
        var trigger = new GameObject(tag) { tag = tag };
        trigger.transform.position = position;
        trigger.AddComponent<Collider>().isTrigger = true;
        return trigger;
    }

    // Its anchors place the portal camera 50 units ahead of the player's camera.
    public static EuclidCamera Portal(Camera player, Vector3 position)
    {
        var portal = Trigger("Portal", position).AddComponent<EuclidCamera>();
        portal.Player = player;
        portal.ViewTexture = new GameObject("ViewTexture").AddComponent<Camera>();
        portal.PlayerView = new GameObject("PlayerView").transform;
        portal.TextureView = new GameObject("TextureView").transform;
        portal.TextureView.position = new Vector3(0, 0, 50);
        return portal;
    }

    public static MoveBoi ForceWalker()
    {
        var walker = new GameObject("Character").AddComponent<MoveBoi>();
        walker.character = walker.gameObject;
        walker.character.AddComponent<Rigidbody>();
        walker.mainCamera = new GameObject("Camera").AddComponent<Camera>();
        // Kinematic, so Move never shifts the camera by its velocity.
        walker.mainCamera.gameObject.AddComponent<Rigidbody>().isKinematic = true;
        // The tests expect turns of twice the mouse axis: Mouse X 5 gives yaw 10.
        walker.rotationsens = 2;
        return walker;
    }

    public static Movement2 VelocityWalker()
    {
        var walker = new GameObject("Player").AddComponent<Movement2>();
        walker.gameObject.AddComponent<Rigidbody>();
        // A bare object: this walker's camera is a GameObject, not a Camera.
        walker.mainCamera = new GameObject("Camera");
        (walker.walkspeed, walker.rotationsens) = (4, 2);
        return walker;
    }

    // A kinematic body whose near face is the given distance in front of a player at the origin.
    public static Rigidbody Thing(string name, float distance, string tag = "Interact")
    {
        var thing = new GameObject(name) { tag = tag };
        // Centred half a unit past the distance, so the box's near face is at that distance along
        // +z.
        thing.transform.position = new Vector3(0, 0, distance + .5f);
        thing.AddComponent<Collider>();
        var body = thing.AddComponent<Rigidbody>();
        // Kinematic so Move leaves it still and tests can see whether a press cleared the flag.
        body.isKinematic = true;
        return body;
    }
}
