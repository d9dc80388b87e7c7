/*
 * Plays a rewarded video; the outcome goes to Main.Tap_GameObj, which must be set when it arrives.
 */
using UnityEngine.Advertisements;

//リワード広告
public class UnityAdsExample
{
    //広告を見終わったら0、見終わらなかったら1を戦闘画面に返す
    public static void ShowRewardedAd()
    {
        Advertisement.Show("rewardedVideo", new ShowOptions { resultCallback = result => Main.Tap_GameObj.GodBtnUnityAdsEnd(result == ShowResult.Finished ? 0 : 1) });
    }
}
