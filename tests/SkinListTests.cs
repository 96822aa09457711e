/*
 * Each test builds the skin list through List: it lets the menu appear, presses Choose Skin and
 * waits until the figures exist. It then finds objects by name (skin_n, cube_part_n, lock_skin_n)
 * and checks the figures' layout, parts, uvs and textures, the camera, touch handling, the detail
 * view's buttons, saving, purchases and the ad lines in the output. Skins reads the list
 * component, and Parts turns a figure's children into "name:type" strings. Static settings such as
 * AndroidJavaObject.CameraRoll and Scenes.InternetCheckUrl are set right before the step that uses
 * them.
 */
using System;
using System.IO;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class SkinListTests
{
    static Play List(string resourcesFolder = null) => new Play(resourcesFolder).Do("wait 3", "press Choose Skin", "wait 400");

    static list_skins Skins => Play.Find<list_skins>("skin_inapp");

    /// <summary>
    /// Each child becomes "name:" plus the type name of its first MonoBehaviour. A child with none,
    /// such as the lock, ends in a bare colon.
    /// </summary>
    static string[] Parts(string skin) =>
        GameObject.Find(skin).transform.children.Select(c => c.gameObject.name + ":" + c.gameObject.GetComponent<MonoBehaviour>()?.GetType().Name).ToArray();

    [Fact]
    public void EachTextureBecomesAFigureInRowsOfSix_LocksFromSkin19ForAFreeUserOnly()
    {
        List();
        for (int n = 0; n < 20; n++)
        {
            var skin = GameObject.Find("skin_" + n).transform;
            // Figures sit in rows of six, 2.75 apart, and each row is 5 lower than the last. For n
            // = 7 this gives column 1 and row 1, so x = -6.875 + 2.75 = -4.125 and y = -5.
            Assert.Equal((-6.875f + 2.75f * (n % 6), -5f * (n / 6)), (skin.position.x, skin.position.y));
            // With the game's own textures, even skins have 7 parts and odd ones have 12, the
            // extra five being jacket, pants and sleeves. Skin 19 alone also holds a lock, which
            // makes 13.
            Assert.Equal(n % 2 == 0 ? 7 : n < 19 ? 12 : 13, skin.childCount);
        }
        Assert.Equal(new[] { "cube_head_0:uv_skin_head", "cube_hat_0:uv_skin_hat", "cube_body_0:uv_skin_body", "cube_leg_left_0:uv_skin_leg",
            "cube_leg_right_0:uv_skin_leg", "cube_arm_right_0:uv_skin_arm", "cube_arm_left_0:uv_skin_arm" }, Parts("skin_0"));
        // The left leg takes the right-leg mapping and the right leg the left-leg mapping, exactly
        // as listed here.
        Assert.Equal(new[] { "cube_head_19:uv_skin_head_64X64", "cube_hat_19:uv_skin_hat_64X64", "cube_body_19:uv_skin_body_64X64",
            "cube_leg_left_19:uv_skin_leg_right_64X64", "cube_leg_right_19:uv_skin_leg_left_64X64", "cube_arm_right_19:uv_skin_arm_right_64X64",
            "cube_arm_left_19:uv_skin_arm_left_64X64", "lock_skin_19:", "cube_jacket_19:cube_jacket_64X64", "cube_pant_right_19:cube_pant_right_64X64",
            "cube_pant_left_19:cube_pant_left_64X64", "cube_sleeve_right_19:cube_sleeve_right_64X64", "cube_sleeve_left_19:cube_sleeve_left_64X64" }, Parts("skin_19"));
        // The texture carries the name of the file it was loaded from.
        Assert.Equal("0019", (GameObject.Find("cube_sleeve_left_19").GetComponent<Renderer>().material.mainTexture).name);

        var buyer = new Play();
        PlayerPrefs.SetInt("appPurchased", 1);
        buyer.Do("wait 3", "press Choose Skin", "wait 30");
        Assert.Equal(12, GameObject.Find("skin_19").transform.childCount);
        // For a buyer, skin 19 gets no lock and only the object named "lock" still carries the
        // lockers tag.
        Assert.Equal(new[] { "lock" }, GameObject.FindGameObjectsWithTag("lockers").Select(l => l.name));

        // With only two skin files there are exactly two figures, in file order. The first (0003)
        // gets the 12-part layout and the second (0004) gets 7, so the part count follows the
        // texture, not the index.
        List(Play.ResourcesWith("unibillInventory.json.txt", "buttons/button_bg_01.png", "boy_skins/0003.png", "boy_skins/0004.png"));
        Assert.Equal(new[] { 12, 7 }, new[] { "skin_0", "skin_1" }.Select(s => GameObject.Find(s).transform.childCount));
        Assert.Null(GameObject.Find("skin_2"));
        Assert.Equal("0004", GameObject.Find("cube_head_1").GetComponent<Renderer>().material.mainTexture.name);
    }

    [Fact]
    public void EachMappingComponentSetsItsCubesUvsAsWritten()
    {
        List();
        // Every u and v is a multiple of 1/16, which a float holds exactly (0.6875 is 11/16), so
        // the exact equality below is reliable.
        var expected = new (string cube, int uv, float u, float v)[]
        {
            ("cube_head_0", 2, 0.125f, 0.75f), ("cube_hat_0", 23, 0.5f, 0.75f), ("cube_body_0", 2, 0.3125f, 0.375f),
            ("cube_leg_left_0", 23, 0f, 0.375f), ("cube_arm_left_0", 2, 0.6875f, 0.375f),
            ("cube_head_1", 23, 0f, 0.875f), ("cube_hat_1", 2, 0.625f, 0.875f), ("cube_body_1", 23, 0.25f, 0.6875f),
            ("cube_leg_left_1", 2, 0.0625f, 0.6875f), ("cube_leg_right_1", 23, 0.25f, 0.1875f),
            ("cube_arm_right_1", 2, 0.6875f, 0.6875f), ("cube_arm_left_1", 23, 0.5f, 0.1875f),
            ("cube_jacket_1", 2, 5 * 0.0625f, 7 * 0.0625f), ("cube_pant_right_1", 23, 0f, 7 * 0.0625f), ("cube_pant_left_1", 2, 0.0625f, 3 * 0.0625f),
            ("cube_sleeve_right_1", 23, 0.625f, 0.4375f), ("cube_sleeve_left_1", 19, 0.875f, 0.1875f),
            ("cube_sleeve_left_1", 23, 0.75f, 0.1875f), ("cube_sleeve_left_1", 22, 0.8125f, 0f),
        };
        foreach (var (cube, uv, u, v) in expected)
        {
            var actual = GameObject.Find(cube).GetComponent<MeshFilter>().mesh.uv[uv];
            Assert.True((u, v) == (actual.x, actual.y), $"{cube} uv {uv} is {actual}");
        }
    }

    [Fact]
    public void TheCameraFitsTheFirstRowToTheScreen()
    {
        List();
        var cam = Camera.main;
        // Fails if the camera is still at z = -7, so the list must have moved it.
        Assert.NotEqual(-7f, cam.transform.position.z);
        // The span runs from the right edge of figure 0's left arm to the left edge of figure 5's
        // right arm. On screen it must cover 71% to 81% of the width, and the top of the first
        // head must lie within the top 15% of the height.
        var left = cam.WorldToScreenPoint(new Vector3(GameObject.Find("cube_arm_left_0").GetComponent<Renderer>().bounds.max.x, 0, 0));
        var right = cam.WorldToScreenPoint(new Vector3(GameObject.Find("cube_arm_right_5").GetComponent<Renderer>().bounds.min.x, 0, 0));
        Assert.InRange(right.x - left.x, 0.71f * Screen.width, 0.81f * Screen.width);
        var headTop = cam.WorldToScreenPoint(new Vector3(0, GameObject.Find("cube_head_0").GetComponent<Renderer>().bounds.max.y, 0));
        Assert.InRange(Screen.height - headTop.y, 0, 0.15f * Screen.height);
    }

    [Fact]
    public void ADragMovesTheCameraAndOpensNoSkin()
    {
        var play = List();
        var before = Camera.main.transform.position;
        play.Do("drag 150");
        // At distance z a 60° view is 2·z·tan 30° high. A 150-pixel drag moves the camera by
        // 150/height of that span, times 1.5. For z = 10 and a height of 600 that is 11.547 × 0.25
        // × 1.5 ≈ 4.33.
        var frustumHeight = 2 * before.z * Mathf.Tan(30 * Mathf.Deg2Rad);
        Assert.Equal(before.y + 150f / Screen.height * frustumHeight * 1.5f, Camera.main.transform.position.y, 3);
        Assert.False(Skins.skinDetail);
    }

    [Fact]
    public void AShortTapOpensASkin_AFreeUserSeesTheAdFirst_ALongPressOrAFlickOpensNothing()
    {
        var play = List();
        // Casting to Vector2 drops the depth, leaving the screen position of the head.
        Vector2 head = Camera.main.WorldToScreenPoint(GameObject.Find("cube_head_2").transform.position);
        // Ten touch events between press and release make a long press, and a release 100 pixels
        // above the press makes a flick. Neither may open the detail view.
        Game.Touching(TouchPhase.Began, head);
        for (int i = 0; i < 9; i++) Game.Touching(TouchPhase.Moved, head);
        Game.Touching(TouchPhase.Ended, head);
        Game.Touching(TouchPhase.Began, head);
        Game.Touching(TouchPhase.Ended, new Vector2(head.x, head.y + 100));
        Assert.False(Skins.skinDetail);

        play.Do("tap cube_head_2");
        var skin = GameObject.Find("skin_2").transform;
        Assert.True(Skins.skinDetail);
        // A tap centres the camera 8 in front of the skin and 1.25 below its position, and only
        // that skin keeps the skins tag.
        Assert.Equal(skin.position + new Vector3(0, -1.25f, -8), Camera.main.transform.position);
        Assert.Equal(new[] { "skin_2" }, GameObject.FindGameObjectsWithTag("skins").Select(s => s.name));
        Assert.StartsWith("ad: interstitial", play.Out.Last(l => l.StartsWith("ad: ")));
        Assert.EndsWith("shown", play.Out.Last(l => l.StartsWith("ad: ")));
        var turned = skin.rotation;
        // The skin has been turned by the time three waits have passed.
        play.Do("wait 3");
        Assert.NotEqual(turned, skin.rotation);
        Assert.Equal("gui: [Button] Save skin | [Button] Back", play.Gui);

        play.Do("press Back", "tap cube_head_19");
        // A locked skin shows an Unlock button in place of Save skin.
        Assert.Equal("gui: [Button] Unlock all skins | [Button] Back", play.Gui);
    }

    [Fact]
    public void SaveSkinWritesThePngToTheCameraRollAndShowsTheSuccessWindow_AFailedWriteShowsTheError()
    {
        var roll = Directory.CreateTempSubdirectory().FullName;
        AndroidJavaObject.CameraRoll = roll;
        var play = List().Do("tap cube_head_2", "press Save skin");
        var saved = File.ReadAllBytes(Path.Combine(roll, "skin_0002.png"));
        // In a PNG the width ends at byte 19 and the height at byte 23 of the header, so the saved
        // skin is 64 by 32.
        Assert.Equal((64, 32), (saved[19], saved[23]));
        Assert.Equal("gui: [Button] Save skin | [Button] Back | [Button] Skin saved to camera roll. | [Button] Continue", play.Gui);
        play.Do("press Continue", "wait 1");
        Assert.Equal("gui: [Button] Save skin | [Button] Back", play.Gui);

        // A path inside the saved file cannot become a folder, so the write fails and the error
        // window appears.
        AndroidJavaObject.CameraRoll = Path.Combine(roll, "skin_0002.png", "roll");
        play.Do("press Save skin");
        Assert.Equal("gui: [Button] Save skin | [Button] Back | [Button] Skin could NOT be saved to camera roll! | [Button] Please check your empty space! | [Button] Continue", play.Gui);
    }

    [Fact]
    public void UnlockAllSkinsIsRefused_ACompletedPurchaseTakesTheLocksAway()
    {
        var play = List().Do("tap cube_head_19", "press Unlock all skins");
        Assert.Contains("billing: purchase of " + Play.Product + " refused", play.Out);
        Assert.Equal("gui: [Button] Unlock all skins | [Button] Back", play.Gui);
        Assert.NotNull(GameObject.Find("lock_skin_19"));

        Play.CompletePurchase();
        play.Do("wait 1");
        // After a purchase, one wait removes the lock and the detail view offers Save skin again.
        Assert.Null(GameObject.Find("lock_skin_19"));
        Assert.Equal("gui: [Button] Save skin | [Button] Back", play.Gui);
    }

    [Fact]
    public void BackReturnsToTheList_BackToMenuDestroysTheAdAndLoadsTheMenu()
    {
        var play = List();
        var listCamera = Camera.main.transform.position;
        // Counts ad loads so far. Going back must request exactly one more, bring all 20 skins
        // back, leave an unrelated inactive object off and restore the list camera.
        var requests = play.Out.Count(l => l.StartsWith("ad: interstitial") && l.Contains(" loaded "));
        var hidden = new GameObject("hidden");
        hidden.SetActive(false);
        play.Do("tap cube_head_2", "wait 2", "press Back", "wait 1");
        Assert.False(hidden.activeSelf);
        Assert.Equal(listCamera, Camera.main.transform.position);
        Assert.Equal(20, GameObject.FindGameObjectsWithTag("skins").Length);
        Assert.Equal(requests + 1, play.Out.Count(l => l.StartsWith("ad: interstitial") && l.Contains(" loaded ")));
        Assert.Equal("gui: [Button] Back to menu", play.Gui);

        play.Do("press Back to menu");
        // Leaving for the menu destroys the ad before scene 0 is loaded, and the scene line is the
        // last output.
        Assert.EndsWith("destroyed", play.Out.Last(l => l.StartsWith("ad: ")));
        Assert.Equal("scene: 0", play.Out.Last());
        Assert.NotNull(Play.Find<menu>("menu"));
    }

    [Fact]
    public void WithoutALoadedAdTheInternetMessageShowsOnlyWhenTheCheckPageCannotBeRead()
    {
        string DetailWithoutAd(string url)
        {
            Scenes.InternetCheckUrl = url;
            var play = List();
            // Puts an unloaded ad into the list's private interstitial field through reflection,
            // so the tap takes the internet-check path.
            typeof(list_skins).GetField("interstitial", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .SetValue(Skins, new InterstitialAd("not loaded"));
            return play.Do("tap cube_head_2").Gui;
        }

        var defaultUrl = Scenes.InternetCheckUrl;
        try
        {
            using var page = new Page("<!DOCTYPE html><html itemscope=\"\" itemtype=\"http://schema.org/WebPage\" lang=\"en\">");
            // A page that can be read shows no message. A port with nothing listening cannot be
            // read, so the message appears.
            Assert.Equal("gui: [Button] Save skin | [Button] Back", DetailWithoutAd(page.Url));
            Assert.Equal("gui: [Button] Save skin | [Button] Back | [Label] Internet connection required!",
                DetailWithoutAd($"http://127.0.0.1:{Page.FreePort()}/"));
        }
        finally
        {
            // Puts the check URL back, since it is static and would carry over into later tests.
            Scenes.InternetCheckUrl = defaultUrl;
        }
    }
}
