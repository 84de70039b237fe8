/*
 * Checks that the portal camera copies the player camera's pose moved by the anchors' offset, and
 * that the texture fix fits the screen and frees the old texture.
 */
using UnityEngine;
using Xunit;
using static Scenes;

public class PortalTests : SceneTest
{
    [Fact]
    public void PortalCameraFollowsThePlayerCameraByTheAnchorsOffset()
    {
        var player = Add<Camera>("Player");
        player.transform.position = new Vector3(1, 2, 3);
        player.transform.localEulerAngles = new Vector3(10, 20, 0);
        var view = Portal(player, new Vector3(0, 0, -10)).ViewTexture.transform;
        Run(.02f);
        // (1, 2, 3) plus the anchors' (0, 0, 50) gives (1, 2, 53); the portal's own place at z -10
        // plays no part.
        Near(1, 2, 53, view.position);
        Near(10, 20, 0, view.localEulerAngles);
        player.transform.position = new Vector3(-4, 0, 0);
        Run(.02f);
        Near(-4, 0, 50, view.position);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void PortalTextureMatchesTheScreenAndReleasesTheOldOne(bool hadTexture)
    {
        (Screen.width, Screen.height) = (800, 600);
        var fix = Add<FixRes>("Portal");
        fix.TextureCamera = Add<Camera>("TextureCamera");
        fix.ViewTexture = new Material();
        var old = fix.TextureCamera.targetTexture = hadTexture ? new RenderTexture(4, 4, 16) : null;
        Run(.02f);
        var texture = fix.TextureCamera.targetTexture;
        Assert.Equal((800, 600, 24), (texture.width, texture.height, texture.depth));
        Assert.Same(texture, fix.ViewTexture.mainTexture);
        // With no old texture the null check yields false, so the assertion holds.
        Assert.False(old?.IsCreated() ?? false);
    }
}
