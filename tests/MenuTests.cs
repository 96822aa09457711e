using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    const string AllButtons = "gui: [Label] SKINS FOR BOYS | [Button] Choose Skin | [Button] Unlock All Skins | [Button] Rate App | [Button] Share App | [Button] More App | [Button] Restore Purchase";

    [Fact]
    public void StartMeasuresTheTitleThenDrawsTheButtons_ABuyerSeesNoUnlockOrRestore()
    {
        var play = new Play().Do("wait 2");
        Assert.Equal("gui: [Label] SKINS FOR BOYS", play.Gui);
        play.Do("wait 1");
        Assert.Equal(AllButtons, play.Gui);
        Assert.Contains("log: ====================================>onBillerReady:SUCCESS", play.Out);

        var buyer = new Play();
        PlayerPrefs.SetInt("appPurchased", 1);
        buyer.Do("wait 3");
        Assert.Equal("gui: [Label] SKINS FOR BOYS | [Button] Choose Skin | [Button] Rate App | [Button] Share App | [Button] More App", buyer.Gui);
    }
}
