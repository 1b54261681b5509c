// Stand-in for the Android share and rate plug-in: the device's share sheet and rate dialog. They
// print what they would show and keep it for a test to read.
using UnityEngine;

public static class AndroidSocialGate
{
    public static string[] LastShare;

    public static void StartShareIntent(string caption, string message, string subject)
    {
        LastShare = new[] { caption, message, subject };
        Debug.Log("Share: " + caption + " | " + message);
    }
}

public class AndroidRateUsPopUp
{
    public static string[] Last;

    public static AndroidRateUsPopUp Create(string title, string message, string url, string yes, string later, string no)
    {
        Last = new[] { title, message, url, yes, later, no };
        Debug.Log("Rate: " + title + " | " + message + " | " + url);
        return new AndroidRateUsPopUp();
    }
}
