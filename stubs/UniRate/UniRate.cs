// Stand-in for the rate plug-in: opens the app's rating page in the store that its market type
// names, when a network is up.
using UnityEngine;

public class UniRate
{
    static UniRate instance;
    public static UniRate Instance => instance ??= new UniRate();

    public UniRateMarketType marketType = UniRateMarketType.GooglePlay;
    public string appId = "net.zaldetor.mcskinboys";
    public bool networkAvailable = true;

    public void RateIfNetworkAvailable()
    {
        if (!networkAvailable) return;
        Application.OpenURL(marketType == UniRateMarketType.AmazonAppstore
            ? "http://www.amazon.com/gp/mas/dl/android?p=" + appId
            : "https://play.google.com/store/apps/details?id=" + appId);
    }
}
