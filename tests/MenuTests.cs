/*
 * Runs the game through Play and checks the menu by the lines it prints: the last "gui:" line
 * lists what the menu draws, and billing and log lines show what its buttons did. Purchase state
 * lives in PlayerPrefs, which decides whether the Unlock All Skins and Restore Purchase buttons
 * appear. Several tests change static state, such as Screen.width, the billing events and the rate
 * market, and Play's constructor puts back only the billing events and the market.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    const string AllButtons = "gui: [Label] SKINS FOR BOYS | [Button] Choose Skin | [Button] Unlock All Skins | [Button] Rate App | [Button] Share App | [Button] More App | [Button] Restore Purchase";

    [Fact]
    public void StartMeasuresTheTitleThenDrawsTheButtons_ABuyerSeesNoUnlockOrRestore()
    {
        // After "wait 2" only the title label has been drawn, and one more wait adds the six
        // buttons, so the title comes first and the buttons follow a step later.
        var play = new Play().Do("wait 2");
        Assert.Equal("gui: [Label] SKINS FOR BOYS", play.Gui);
        play.Do("wait 1");
        Assert.Equal(AllButtons, play.Gui);
        Assert.Contains("log: ====================================>onBillerReady:SUCCESS", play.Out);

        var buyer = new Play();
        // The flag is set after this Play is built but before its first wait, so the menu already
        // sees a buyer when it draws and leaves out the two purchase buttons.
        PlayerPrefs.SetInt("appPurchased", 1);
        buyer.Do("wait 3");
        Assert.Equal("gui: [Label] SKINS FOR BOYS | [Button] Choose Skin | [Button] Rate App | [Button] Share App | [Button] More App", buyer.Gui);
    }
}

public class MenuJobTests
{
    const string AllButtons = "gui: [Label] SKINS FOR BOYS | [Button] Choose Skin | [Button] Unlock All Skins | [Button] Rate App | [Button] Share App | [Button] More App | [Button] Restore Purchase";

    [Fact]
    public void ATitleTooWideForANarrowerScreenShrinksItsFontUntilItFits()
    {
        var play = new Play().Do("wait 3");
        var menu = Play.Find<menu>("menu");
        // The title starts at font size 40. On a screen narrowed to 240 it must drop into 20..32
        // within 20 waits, and a further 20 waits must leave it unchanged once it fits.
        Assert.Equal(40, menu.labelStyle.fontSize);
        Screen.width = 240;
        play.Do("wait 20");
        var shrunk = menu.labelStyle.fontSize;
        Assert.InRange(shrunk, 20, 32);
        Assert.Equal(AllButtons, play.Gui);
        play.Do("wait 20");
        Assert.Equal(shrunk, menu.labelStyle.fontSize);
    }

    [Fact]
    public void WithoutAnInventoryTheMenuLogsItsErrorAndTurnsOff()
    {
        // This folder holds only the button background and no inventory file, so the menu logs its
        // error and GameObject.Find no longer returns it.
        var play = new Play(Play.ResourcesWith("buttons/button_bg_01.png")).Do("wait 3");
        // The output is exactly these two lines, so no "gui:" line is ever printed.
        Assert.Equal(new[] { "scene: 0", "error: ilk once IAP leri hazirlamalisin" }, play.Out);
        Assert.Null(GameObject.Find("menu"));
    }

    [Fact]
    public void ChooseSkinLoadsTheSkinList()
    {
        var play = new Play().Do("wait 3", "press Choose Skin");
        Assert.Equal("scene: 1", play.Out.Last(l => l.StartsWith("scene")));
        Assert.NotNull(Play.Find<list_skins>("skin_inapp"));
    }

    [Fact]
    public void UnlockAndRestoreAreRefused_ACompletedPurchaseHidesBoth()
    {
        // Both buttons ask billing for the same product and each refusal is logged, so the count
        // is 2 while the flag stays 0 and every button remains.
        var play = new Play().Do("wait 3", "press Unlock All Skins", "press Restore Purchase");
        Assert.Equal(2, play.Out.Count(l => l == "billing: purchase of " + Play.Product + " refused"));
        Assert.Equal(0, PlayerPrefs.GetInt("appPurchased"));
        Assert.Equal(AllButtons, play.Gui);

        // CompletePurchase raises the completion event directly. After one wait the flag is 1 and
        // both purchase buttons are gone.
        Play.CompletePurchase();
        play.Do("wait 1");
        Assert.Equal(1, PlayerPrefs.GetInt("appPurchased"));
        Assert.Equal("gui: [Label] SKINS FOR BOYS | [Button] Choose Skin | [Button] Rate App | [Button] Share App | [Button] More App", play.Gui);
    }

    [Fact]
    public void RateShareAndMoreOpenTheirPages()
    {
        var play = new Play().Do("wait 3", "press Rate App", "press Share App", "press More App");
        // The market changes only after the first three presses, so the URLs come in press order
        // and only the fourth one, a second Rate App press, uses the Amazon address.
        UniRate.Instance.marketType = UniRateMarketType.AmazonAppstore;
        play.Do("press Rate App");
        var urls = play.Out.Where(l => l.StartsWith("url: ")).ToArray();
        Assert.Equal("url: https://play.google.com/store/apps/details?id=net.zaldetor.mcskinboys", urls[0]);
        Assert.StartsWith("url: http://twitter.com/intent/tweet/?text=", urls[1]);
        Assert.EndsWith("lang=en", urls[1]);
        Assert.Equal("url: https://play.google.com/store/apps/developer?id=Lanrazo+Zaldetor", urls[2]);
        Assert.Equal("url: http://www.amazon.com/gp/mas/dl/android?p=net.zaldetor.mcskinboys", urls[3]);
    }
}
