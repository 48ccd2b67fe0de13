// Plain stand-in for the game's ad service: it logs the ads it would show.
using UnityEngine;

public class AdManager : MonoBehaviour
{
    public static int baners;

    public void ShowBanner() => Debug.Log("AdManager: banner " + ++baners);

    public void ShowRewardedVideo() => Debug.Log("AdManager: rewarded video");
}
