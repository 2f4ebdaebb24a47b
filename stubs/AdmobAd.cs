// AdmobAd stand-in: the game's ad service is not rebuilt. It shows no ad; its calls do nothing
// but are recorded, so a host can see which ads the game asked for.
using System.Collections.Generic;

public class AdmobAd
{
    public enum BannerAdType { SmartBanner }
    public enum AdLayout { BottomRight }

    static readonly AdmobAd instance = new AdmobAd();
    /// <summary>The calls made, by name.</summary>
    public static readonly List<string> Calls = new List<string>();

    public static AdmobAd Instance() => instance;
    public void LoadBannerAd(BannerAdType type, AdLayout layout, bool show) => Calls.Add("LoadBannerAd");
    public void RefreshBannerAd() => Calls.Add("RefreshBannerAd");
    public void ShowBannerAd() => Calls.Add("ShowBannerAd");
    public void HideBannerAd() => Calls.Add("HideBannerAd");
    public void LoadInterstitialAd(bool show) => Calls.Add("LoadInterstitialAd");
}
