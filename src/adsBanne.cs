using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

public class adsBanne : MonoBehaviour
{
   
    public bool testMode;
 
   
    public const string gameID = "YOUR_GAME_ID";
 
 
    void Start () {
        // Initialize runs first, so the readiness checks in the coroutine have an initialized ads
        // service to ask.
        Advertisement.Initialize (gameID, testMode);
        StartCoroutine(ShowBannerWhenReady());
    }
 
    IEnumerator ShowBannerWhenReady()
    {
        // Checks twice a second and keeps waiting for as long as the banner placement is not
        // ready.
        while (!Advertisement.IsReady(bannerPlacement)) {
            yield return new WaitForSeconds(0.5f);
        }
        Advertisement.Show(bannerPlacement);
    }
 
    public string bannerPlacement = "banner";
   
   
}
