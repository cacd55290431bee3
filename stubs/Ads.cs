// Stand-in for the ad service that the game's scripts call (no ads can be served here): it prints
// what it would show, and the rewarded video counts as watched to its end.
using System;
using UnityEngine;

public class AdService : MonoBehaviour
{
    public void Show()
    {
        Console.WriteLine("Ad shown");
    }
}

public class RewardedAds : MonoBehaviour
{
    /// <summary>The reward panel that a watched video shows: the menu's coinreward.</summary>
    public GameObject coinreward;

    public void ViewReward()
    {
        Console.WriteLine("Rewarded ad shown");
        coinreward.SetActive(true);
    }
}
