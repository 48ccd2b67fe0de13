/*
 * Provides button handlers that open store and policy pages, and each frame handles the back key
 * and banner display through the AdManager on the Main Camera.
 */
using UnityEngine;


public class MoreApps : MonoBehaviour
{
    public static bool isBack;
    bool ads;
    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Warrior+Game+Zone");
      
    }
    public void Rateus()
    {
        Application.OpenURL("market://details?id=com.RenraDex.Super.Hero.ring.Arena.battle.Shadow.fight.game");
    }
    public void Privacypolicy()
    {
       
        Application.OpenURL("https://docs.google.com/document/d/PRIVACY_POLICY_DOCUMENT_ID/edit");
    }
    void Awake()
    {
        
    }
    void Start()
    {
        isBack = true;
    }

    // Update is called once per frame
    void Update()
    {

        // The ads flag lets the back key act only once: it requests a rewarded video, then quits
        // the application one second later through Invoke.
        if (Input.GetKeyDown(KeyCode.Escape) && ads == false)
        {
            ads = true;
            GameObject.Find("Main Camera").GetComponent<AdManager>().ShowRewardedVideo();
            Debug.Log("Win");
            Invoke("quits",1f);

        }
        // ShowBanner is requested on every frame while AdManager.baners stays 0.
        if (AdManager.baners == 0)
        {
            Debug.Log("baneer");
            GameObject.Find("Main Camera").GetComponent<AdManager>().ShowBanner();
           
        }
        
    }
    public void quits()
    {
        
             Application.Quit();
        
    }
}
