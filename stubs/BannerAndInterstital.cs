// Stand-in for the game's ad and analytics service (banners, interstitial ads, stats for the analytics
// server): it shows no ad and sends nothing; it logs each stat that it is asked to send and keeps it.
using System.Collections.Generic;
using UnityEngine;

public class BannerAndInterstital
{
    public static readonly BannerAndInterstital Instance = new BannerAndInterstital();

    /// <summary>
    /// The stats asked for, in order, as "world W, level L".
    /// </summary>
    public readonly List<string> sentStats = new List<string>();

    public void SendFlurryStats(int world, int level)
    {
        string stat = "world " + world + ", level " + level;
        sentStats.Add(stat);
        Debug.Log("Stat, not sent: " + stat);
    }
}
