// Stand-in for the AppLovin ad SDK: there is no ad network here, so a request only writes a line.
public static class AppLovin
{
    public static void LoadRewardedInterstitial()
    {
        System.Console.WriteLine("AppLovin: next rewarded video requested");
    }
}
