// Does Unity's part for the scripts in src/: builds each scene in code, runs frames through the
// stand-in engine with scripted input, and prints what each job did.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static Scenes;

string Loaded(float time = 0)
{
    // Runs .02 s frames until a scene has been asked for, adding each frame to the given start; if
    // one was asked for already, the start comes back unchanged.
    for (; SceneManager.loadedScene == null; time += .02f) Engine.Frame(.02f);
    return $"{SceneManager.loadedScene} loaded at {time:0.00} s";
}

var boi = ForceWalker();
var body = boi.GetComponent<Rigidbody>();
var portal = Portal(boi.mainCamera, new Vector3(0, 0, 8));
var view = portal.ViewTexture;
// Kept so the print can tell whether FixRes released it.
var old = view.targetTexture = new RenderTexture(64, 64, 16);
var fix = portal.gameObject.AddComponent<FixRes>();
(fix.TextureCamera, fix.ViewTexture) = (view, new Material());
// Held keys stay across frames; only presses, clicks and axes clear at the end of one.
Input.held.Add(KeyCode.W);
Run(2);
Console.WriteLine($"Portal texture: {view.targetTexture.width}x{view.targetTexture.height}, depth {view.targetTexture.depth}, on the material {fix.ViewTexture.mainTexture == view.targetTexture}, old one released {!old.IsCreated()}");
Console.WriteLine($"MoveBoi: W held 2 s, velocity {body.velocity}, at {boi.transform.position}, camera at {boi.mainCamera.transform.position}");
var stood = view.transform.position;
// stood ends as the portal camera's position before the frame that carried the character past z 8.
for (; boi.transform.position.z < 8; Engine.Frame(.02f)) stood = view.transform.position;
Console.WriteLine($"Portal: MoveBoi walked into the portal at z 8, now at {boi.transform.position}; the portal camera stood at {stood}");
Input.held.Clear();
// Axes last one frame; Mouse X, left unset the second time, reads 0.
Input.axes["Mouse X"] = 45;
Input.axes["Mouse Y"] = 10;
Run(.02f);
Input.axes["Mouse Y"] = 25;
Run(.02f);
Console.WriteLine($"MoveBoi: mouse (45, 10) then (0, 25), camera turned {boi.mainCamera.transform.localEulerAngles}, character {boi.transform.localEulerAngles}");
Console.WriteLine($"Portal view: the camera at {boi.mainCamera.transform.position}, the portal camera at {view.transform.position} turned {view.transform.localEulerAngles}");

Engine.Reset();
var player = VelocityWalker();
(player.NextScene, player.Fade) = ("Level2", FadePrefab());
// Mouse X 45 at sensitivity 2 gives yaw 90, facing +x, so W walks into this trigger.
Trigger("EndLevel", new Vector3(6, 0, 0));
Input.axes["Mouse X"] = 45;
Input.axes["Mouse Y"] = 10;
Run(.02f);
Input.axes["Mouse Y"] = 10;
Input.held.Add(KeyCode.W);
Run(.5f);
Console.WriteLine($"Movement2: cursor visible {Cursor.visible}; mouse (45, 10) then (0, 10), camera turned {player.mainCamera.transform.localEulerAngles}; W held 0.5 s, velocity {player.GetComponent<Rigidbody>().velocity}");
while (GameObject.Find("Fade(Clone)") == null) Engine.Frame(.02f);
// Loaded's clock starts at 0 here, at the fade's frame.
Console.WriteLine($"Level end at x 6: fade spawned at 0 s with the player at {player.transform.position}, {Loaded()}");

Engine.Reset();
Add<Image>("In").gameObject.AddComponent<FadeIn>();
Add<Image>("Out").gameObject.AddComponent<FadeOut>();
Run(.01f, .01f);
// Each loop step runs 55 frames of .01 s, so readings fall at .01, .56 and 1.11 s.
for (var i = 0; i < 3; i++, Run(.55f, .01f))
    Console.WriteLine($"Fades after {.01f + i * .55f:0.00} s: FadeIn alpha {Alpha("In"):0.00}, FadeOut alpha {Alpha("Out"):0.00}");

Engine.Reset();
var menu = Add<MainMenuButtons>("Menu");
menu.Fadeoutt = FadePrefab();
menu.MenuButtons("quit");
Run(4);
Console.WriteLine($"Menu button \"quit\": quit asked {Application.quitRequested}, fade spawned {GameObject.Find("Fade(Clone)") != null}");
menu.MenuButtons("Level1");
Run(1);
// Loaded(1) counts the second already run.
Console.WriteLine($"Menu button \"Level1\" at 0 s: fade alpha {Alpha("Fade(Clone)"):0.00} at 1 s, {Loaded(1)}");

Engine.Reset();
var click = Add<MenuTest>("Continue");
(click.Fade, click.SceneToLoad) = (FadePrefab(), "Level1");
// The click counts for the first frame only.
Input.clicked = true;
Console.WriteLine($"Click to continue at 0 s: {Loaded()}");

Engine.Reset();
Add<loadmenu>("Boot");
Console.WriteLine($"Boot: {Loaded()}");

// Each thing is put in front of the player for one press of E, then taken away.
Engine.Reset();
var pickup = Add<RaycastForPickup>("Player");
// With no rotation, the camera at the origin looks along +z.
pickup.PlayerCamera = pickup.gameObject.AddComponent<Camera>();
string PressE(string name, float distance)
{
    var thing = Thing(name, distance);
    Input.pressed.Add("e");
    Run(.02f);
    // Switched off, the thing drops out of raycasts and cannot hide the next one.
    thing.gameObject.SetActive(false);
    return $"{name} {distance} away: kinematic {thing.isKinematic}, HasKey {pickup.HasKey}";
}
// The holes are filled left to right, so the key taken fourth is held for the last press.
Console.WriteLine($"Press E: {PressE("Door", 1.5f)}; {PressE("Door", .8f)}; {PressE("EndDoor", .8f)}; {PressE("Key1", .8f)}; {PressE("EndDoor", .8f)}");
