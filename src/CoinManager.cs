using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the player's coins. MenuBtn adds the rewarded-ad bonus through coinInstance, which is set
/// when the menu wakes.
/// </summary>
public class CoinManager : MonoBehaviour
{
    public static CoinManager coinInstance;
    public int coins;

    private void Awake()
    {
        coinInstance = this;
    }
}
