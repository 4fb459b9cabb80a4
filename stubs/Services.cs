// Plain stand-ins for the outside services the game calls: AdsManager and AdsManagerFb for the ad
// networks, LocalNotification for the phone's notifications. Each call prints one line and does nothing else.
using System;
using System.Runtime.CompilerServices;

public class AdsManager
{
    public static readonly AdsManager Instance = new AdsManager();
    static void Say([CallerMemberName] string call = "") => Console.WriteLine("AdsManager." + call);
    public void showBanner() => Say();
    public void hideBanner() => Say();
    public void showBanner1() => Say();
    public void hideBanner1() => Say();
    public void ShowInterstitail() => Say();
}

public class AdsManagerFb
{
    public static readonly AdsManagerFb instance = new AdsManagerFb();
    static void Say([CallerMemberName] string call = "") => Console.WriteLine("AdsManagerFb." + call);
    public void ShowBanner() => Say();
    public void HideBanner() => Say();
    public void ShowRectangle() => Say();
    public void HideRectangle() => Say();
    public void ShowInterstitialFB() => Say();
}

public static class LocalNotification
{
    public enum NotificationExecuteMode { ExactAndAllowWhileIdle }

    public static void SendNotification(int id, long delay, string title, string message, UnityEngine.Color32 bgColor,
        bool sound, bool vibrate, bool lights, string bigIcon, NotificationExecuteMode executeMode) =>
        Console.WriteLine($"LocalNotification {id} in {delay} s: {title}: {message}");
}
