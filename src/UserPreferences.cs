/*
 * Picks one of several sets of ad-network IDs and store links by a group key and publishes them
 * through public static fields. Awake stores the key under "UserPref" in PlayerPrefs and reads it
 * back, then SetAdIds and SetStoreLinks copy the matching private fields into the statics. Because
 * they are static, the values outlive this component and its scene, and any later Awake overwrites
 * them. Other scripts read the statics; for example, UI.onRate opens rateUsLink.
 */
using UnityEngine;

public class UserPreferences : MonoBehaviour
{
    #region ADS IDs

    /// <summary>
    /// Android group for key "FGFF". The "FGFF" case copies these five fields into the statics;
    /// this group has no AdColony pair.
    /// </summary>
    private string unityGameId_Android_FGFF = "YOUR_UNITY_GAME_ID";
    private string admobBannerId_Android_FGFF = "YOUR_ADMOB_BANNER_ID";
    private string admobInterstitialId_Android_FGFF = "YOUR_ADMOB_INTERSTITIAL_ID";
    private string chartboostAppId_Android_FGFF = "YOUR_CHARTBOOST_APP_ID";
    private string chartboostAppSignature_Android_FGFF = "YOUR_CHARTBOOST_APP_SIGNATURE";

    private string unityGameId_iOS_FGFF = "YOUR_UNITY_GAME_ID";
    private string admobBannerId_iOS_FGFF = string.Empty;
    private string admobInterstitialId_iOS_FGFF = string.Empty;
    private string chartboostAppId_iOS_FGFF = string.Empty;
    private string chartboostAppSignature_iOS_FGFF = string.Empty;

    /// <summary>
    /// Android group for key "SA". Together with "QRE" and "IG", it is one of the three groups that
    /// carry an AdColony app and zone ID, and its case copies all seven fields.
    /// </summary>
    private string unityGameId_Android_SA = "YOUR_UNITY_GAME_ID";
    private string admobBannerId_Android_SA = "YOUR_ADMOB_BANNER_ID";
    private string admobInterstitialId_Android_SA = "YOUR_ADMOB_INTERSTITIAL_ID";
    private string chartboostAppId_Android_SA = "YOUR_CHARTBOOST_APP_ID";
    private string chartboostAppSignature_Android_SA = "YOUR_CHARTBOOST_APP_SIGNATURE";
    private string adcolonyAppId_Android_SA = "YOUR_ADCOLONY_APP_ID";
    private string adColonyZoneId_Android_SA = "YOUR_ADCOLONY_ZONE_ID";

    private string unityGameId_iOS_SA = "YOUR_UNITY_GAME_ID";
    private string admobBannerId_iOS_SA = string.Empty;
    private string admobInterstitialId_iOS_SA = string.Empty;
    private string chartboostAppId_iOS_SA = string.Empty;
    private string chartboostAppSignature_iOS_SA = string.Empty;
    


    /// <summary>
    /// Android group for key "4WG", the one Awake selects. It has five IDs and no AdColony pair, so
    /// adcolonyAppId and adcolonyZoneId keep whatever they held before.
    /// </summary>
    private string unityGameId_Android_4WG = "YOUR_UNITY_GAME_ID";
    private string admobBannerId_Android_4WG = "YOUR_ADMOB_BANNER_ID";
    private string admobInterstitialId_Android_4WG = "YOUR_ADMOB_INTERSTITIAL_ID";
    private string chartboostAppId_Android_4WG = "YOUR_CHARTBOOST_APP_ID";
    private string chartboostAppSignature_Android_4WG = "YOUR_CHARTBOOST_APP_SIGNATURE";

    private string unityGameId_iOS_4WG = string.Empty;
    private string admobBannerId_iOS_4WG = string.Empty;
    private string admobInterstitialId_iOS_4WG = string.Empty;
    private string chartboostAppId_iOS_4WG = string.Empty;
    private string chartboostAppSignature_iOS_4WG = string.Empty;

    /// <summary>
    /// Android group for key "GT". Like "FGFF" and "4WG", its case sets five statics and leaves the
    /// AdColony pair alone.
    /// </summary>
    private string unityGameId_Android_GT = "YOUR_UNITY_GAME_ID";
    private string admobBannerId_Android_GT = "YOUR_ADMOB_BANNER_ID";
    private string admobInterstitialId_Android_GT = "YOUR_ADMOB_INTERSTITIAL_ID";
    private string chartboostAppId_Android_GT = "YOUR_CHARTBOOST_APP_ID";
    private string chartboostAppSignature_Android_GT = "YOUR_CHARTBOOST_APP_SIGNATURE";

    private string unityGameId_iOS_GT = string.Empty;
    private string admobBannerId_iOS_GT = string.Empty;
    private string admobInterstitialId_iOS_GT = string.Empty;
    private string chartboostAppId_iOS_GT = string.Empty;
    private string chartboostAppSignature_iOS_GT = string.Empty;

    /// <summary>
    /// Android group for key "QRE". Its case copies all seven fields, including the AdColony pair.
    /// </summary>
    private string unityGameId_Android_QRE = "YOUR_UNITY_GAME_ID";
    private string admobBannerId_Android_QRE = "YOUR_ADMOB_BANNER_ID";
    private string admobInterstitialId_Android_QRE = "YOUR_ADMOB_INTERSTITIAL_ID";
    private string chartboostAppId_Android_QRE = "YOUR_CHARTBOOST_APP_ID";
    private string chartboostAppSignature_Android_QRE = "YOUR_CHARTBOOST_APP_SIGNATURE";
    private string adcolonyAppId_Android_QRE = "YOUR_ADCOLONY_APP_ID";
    private string adColonyZoneId_Android_QRE = "YOUR_ADCOLONY_ZONE_ID";

    private string unityGameId_iOS_QRE = string.Empty;
    private string admobBannerId_iOS_QRE = string.Empty;
    private string admobInterstitialId_iOS_QRE = string.Empty;
    private string chartboostAppId_iOS_QRE = string.Empty;
    private string chartboostAppSignature_iOS_QRE = string.Empty;
    

    /// <summary>
    /// Android group for key "IG". Its case copies all seven fields, including the AdColony pair.
    /// </summary>
    private string unityGameId_Android_IG = "YOUR_UNITY_GAME_ID";
    private string admobBannerId_Android_IG = "YOUR_ADMOB_BANNER_ID";
    private string admobInterstitialId_Android_IG = "YOUR_ADMOB_INTERSTITIAL_ID";
    private string chartboostAppId_Android_IG = "YOUR_CHARTBOOST_APP_ID";
    private string chartboostAppSignature_Android_IG = "YOUR_CHARTBOOST_APP_SIGNATURE";
    private string adcolonyAppId_Android_IG = "YOUR_ADCOLONY_APP_ID";
    private string adColonyZoneId_Android_IG = "YOUR_ADCOLONY_ZONE_ID";

    private string unityGameId_iOS_IG = string.Empty;
    private string admobBannerId_iOS_IG = string.Empty;
    private string admobInterstitialId_iOS_IG = string.Empty;
    private string chartboostAppId_iOS_IG = string.Empty;
    private string chartboostAppSignature_iOS_IG = string.Empty;


    #endregion

    #region URL_DATA

    /// <summary>
    /// Store links for "FGFF": SetStoreLinks copies the first into moreAppsLink and the second into
    /// rateUsLink.
    /// </summary>
    private string moreAppsLink_Android_FGFF = "https://store.example/apps/developer?id=Publisher+One";
    private string rateUsLink_Android_FGFF = "https://store.example/apps/details?id=com.example.gameone";

    private string moreAppsLink_iOS_FGFF = string.Empty;
    private string rateUsLink_iOS_FGFF = string.Empty;

    /// <summary>
    /// Store links for "SA", copied the same way by the "SA" case.
    /// </summary>
    private string moreAppsLink_Android_SA = "https://store.example/apps/developer?id=Publisher+Two";
    private string rateUsLink_Android_SA = "https://store.example/apps/details?id=com.example.gametwo";

    private string moreAppsLink_iOS_SA = string.Empty;
    private string rateUsLink_iOS_SA = string.Empty;

    /// <summary>
    /// Store links for "4WG", the pair Awake ends up publishing.
    /// </summary>
    private string moreAppsLink_Android_4WG = "https://store.example/apps/developer?id=Publisher+Three";
    private string rateUsLink_Android_4WG = "https://store.example/apps/details?id=com.example.gamethree";

    private string moreAppsLink_iOS_4WG = string.Empty;
    private string rateUsLink_iOS_4WG = string.Empty;


    /// <summary>
    /// Store links for "GT", copied by the "GT" case.
    /// </summary>
    private string moreAppsLink_Android_GT = "https://store.example/apps/developer?id=Publisher+Four";
    private string rateUsLink_Android_GT = "https://store.example/apps/details?id=com.example.gamefour";

    private string moreAppsLink_iOS_GT = string.Empty;
    private string rateUsLink_iOS_GT = string.Empty;

    /// <summary>
    /// Store links for "QRE", copied by the "QRE" case.
    /// </summary>
    private string moreAppsLink_Android_QRE = "https://store.example/apps/developer?id=Publisher+Five";
    private string rateUsLink_Android_QRE = "https://store.example/apps/details?id=com.example.gamefive";

    private string moreAppsLink_iOS_QRE = string.Empty;
    private string rateUsLink_iOS_QRE = string.Empty;

    /// <summary>
    /// Store links for "IG", copied by the "IG" case.
    /// </summary>
    private string moreAppsLink_Android_IG = "https://store.example/apps/developer?id=Publisher+Six";
    private string rateUsLink_Android_IG = "https://store.example/apps/details?id=com.example.gamesix";

    private string moreAppsLink_iOS_IG = string.Empty;
    private string rateUsLink_iOS_IG = string.Empty;

    #endregion

    /// <summary>
    /// Public outputs. Each starts as string.Empty and then holds what the last matching SetAdIds
    /// case copied.
    /// </summary>
    public static string unityGameId = string.Empty;
    public static string admobBannerId = string.Empty;
    public static string admobInterstitialId = string.Empty;
    public static string chartboostAppId = string.Empty;
    public static string chartboostAppSignature = string.Empty;
    /// <summary>
    /// Only the "SA", "QRE" and "IG" cases write this pair; other keys leave it unchanged.
    /// </summary>
    public static string adcolonyAppId = string.Empty;
    public static string adcolonyZoneId = string.Empty;


    /// <summary>
    /// Set by SetStoreLinks, where each of the six cases writes both links.
    /// </summary>
    public static string moreAppsLink = string.Empty;
    /// <summary>
    /// UI.onRate passes this to Application.OpenURL.
    /// </summary>
    public static string rateUsLink = string.Empty;

    void Awake()
    {
        // The group key is chosen here. It must match a case label exactly, or neither switch
        // copies anything.
        SetUserPreferences("4WG");                          ////   User settings from here   ////
        // The key is read back from PlayerPrefs rather than passed in directly, so both setters
        // see the value just stored.
        SetAdIds(GetUserPreferences());
        SetStoreLinks(GetUserPreferences());
    }

    private void SetUserPreferences(string _user)
    {
        // PlayerPrefs keeps the key across sessions, but Awake rewrites it on every run.
        PlayerPrefs.SetString("UserPref", _user);
    } 

    private string GetUserPreferences()
    {
        // Without a stored key this returns the given default, which matches no case in either
        // switch.
        return PlayerPrefs.GetString("UserPref", string.Empty);
    }

    private void SetAdIds(string _userPref)
    {
        // Labels are compared case-sensitively. With no default case, an unknown key leaves every
        // static as it was, whether that is the initializer or an earlier Awake's value.
        switch(_userPref)
        {
            case "FGFF":
                unityGameId = unityGameId_Android_FGFF;
                admobBannerId = admobBannerId_Android_FGFF;
                admobInterstitialId = admobInterstitialId_Android_FGFF;
                chartboostAppId = chartboostAppId_Android_FGFF;
                chartboostAppSignature = chartboostAppSignature_Android_FGFF;
                break;

            case "SA":
                unityGameId = unityGameId_Android_SA;
                admobBannerId = admobBannerId_Android_SA;
                admobInterstitialId = admobInterstitialId_Android_SA;
                chartboostAppId = chartboostAppId_Android_SA;
                chartboostAppSignature = chartboostAppSignature_Android_SA;
                adcolonyAppId = adcolonyAppId_Android_SA;
                adcolonyZoneId = adColonyZoneId_Android_SA;
                break;

            case "4WG":
                unityGameId = unityGameId_Android_4WG;
                admobBannerId = admobBannerId_Android_4WG;
                admobInterstitialId = admobInterstitialId_Android_4WG;
                chartboostAppId = chartboostAppId_Android_4WG;
                chartboostAppSignature = chartboostAppSignature_Android_4WG;
                break;

            case "GT":
                unityGameId = unityGameId_Android_GT;
                admobBannerId = admobBannerId_Android_GT;
                admobInterstitialId = admobInterstitialId_Android_GT;
                chartboostAppId = chartboostAppId_Android_GT;
                chartboostAppSignature = chartboostAppSignature_Android_GT;
                break;

            case "QRE":
                unityGameId = unityGameId_Android_QRE;
                admobBannerId = admobBannerId_Android_QRE;
                admobInterstitialId = admobInterstitialId_Android_QRE;
                chartboostAppId = chartboostAppId_Android_QRE;
                chartboostAppSignature = chartboostAppSignature_Android_QRE;
                adcolonyAppId = adcolonyAppId_Android_QRE;
                adcolonyZoneId = adColonyZoneId_Android_QRE;
                break;

            case "IG":
                unityGameId = unityGameId_Android_IG;
                admobBannerId = admobBannerId_Android_IG;
                admobInterstitialId = admobInterstitialId_Android_IG;
                chartboostAppId = chartboostAppId_Android_IG;
                chartboostAppSignature = chartboostAppSignature_Android_IG;
                adcolonyAppId = adcolonyAppId_Android_IG;
                adcolonyZoneId = adColonyZoneId_Android_IG;
                break;
        }
    }

    private void SetStoreLinks(string _userPref)
    {
        // Uses the same keys as SetAdIds; an unknown key leaves both links unchanged.
        switch(_userPref)
        {
            case "FGFF":
                moreAppsLink = moreAppsLink_Android_FGFF;
                rateUsLink = rateUsLink_Android_FGFF;
                break;

            case "SA":
                moreAppsLink = moreAppsLink_Android_SA;
                rateUsLink = rateUsLink_Android_SA;
                break;

            case "4WG":
                moreAppsLink = moreAppsLink_Android_4WG;
                rateUsLink = rateUsLink_Android_4WG;
                break;

            case "GT":
                moreAppsLink = moreAppsLink_Android_GT;
                rateUsLink = rateUsLink_Android_GT;
                break;

            case "QRE":
                moreAppsLink = moreAppsLink_Android_QRE;
                rateUsLink = rateUsLink_Android_QRE;
                break;

            case "IG":
                moreAppsLink = moreAppsLink_Android_IG;
                rateUsLink = rateUsLink_Android_IG;
                break;
        }
    }
}
