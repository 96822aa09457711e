/*
 * Tests three pieces directly, without the scene flow: camera_drag panning driven by
 * Game.Touching, list_skins.LoadPNG on present and missing files, and GetHtmlFromUri against local
 * Page servers.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class StandaloneTests
{
    [Fact]
    public void CameraDragPansFromWherePressedByTheNegatedWorldDifference_WithoutACameraItStays()
    {
        var output = new System.Collections.Generic.List<string>();
        Engine.Print = output.Add;
        // Reset clears the scene, so only the objects made here exist.
        Engine.Reset();
        var cam = new GameObject("Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        var panned = new GameObject("map").AddComponent<camera_drag>().transform;
        panned.position = new Vector3(1, 10, 0);
        Game.Touching(TouchPhase.Began, new Vector2(100, 100));
        Game.Touching(TouchPhase.Moved, new Vector2(150, 180));
        Game.Touching(TouchPhase.Moved, new Vector2(200, 260));
        // The map moves back by the world distance between the press point and the latest point at
        // depth 10. The two moves add up to (100, 160) pixels in total.
        var step = cam.ScreenToWorldPoint(new Vector3(200, 260, 10)) - cam.ScreenToWorldPoint(new Vector3(100, 100, 10));
        Assert.Equal(new Vector3(1, 10, 0) - step, panned.position);
        Game.Touching(TouchPhase.Ended, new Vector2(200, 260));

        // Untagged, the camera is no longer Camera.main, so the move throws, the exception is
        // logged and the map stays put.
        cam.gameObject.tag = "Untagged";
        var stayed = panned.position;
        Game.Touching(TouchPhase.Began, new Vector2(100, 100));
        Game.Touching(TouchPhase.Moved, new Vector2(300, 100));
        Assert.Equal(stayed, panned.position);
        Assert.StartsWith("exception: NullReferenceException", output.Last());
    }

    [Fact]
    public void LoadPngGivesATextureOfTheFilesSize_NullWithoutAFile()
    {
        Engine.Reset();
        var texture = list_skins.LoadPNG(Path.Combine(Resources.Folder, "boy_skins", "0001.png"));
        Assert.Equal((64, 64), (texture.width, texture.height));
        Assert.Null(list_skins.LoadPNG(Path.Combine(Resources.Folder, "boy_skins", "missing.png")));
    }

    [Fact]
    public void GetHtmlFromUriReadsThe80FirstCharactersOfA2xxPage_ElseNothing()
    {
        // A 90-character body. A 203 reply counts as success and gives the first 80 characters,
        // while a 404 or a port with no listener gives an empty string.
        var page = new string('a', 60) + new string('b', 30);
        using (var ok = new Page(page, 203))
            Assert.Equal(page.Substring(0, 80), new list_skins().GetHtmlFromUri(ok.Url));
        using (var missing = new Page(page, 404))
            Assert.Equal("", new list_skins().GetHtmlFromUri(missing.Url));
        Assert.Equal("", new list_skins().GetHtmlFromUri($"http://127.0.0.1:{Page.FreePort()}/"));
    }
}
