/*
 * Main-menu button handlers. GoToMap shows the loading overlay for two seconds and then loads
 * "Map". The others toggle the settings and promo panels, open external store or social pages,
 * quit, or ask adReward to play a rewarded ad. getReward adds 50 coins to the shared CoinManager
 * instance and hides the reward prompt.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuBtn : MonoBehaviour
{
    public GameObject setting;
    public GameObject loading;
    public RewardedAds adReward;
    public GameObject promo, coinreward;

    public void GoToMap()
    {
        StartCoroutine(loadScene());
    }

    IEnumerator loadScene()
    {
        loading.SetActive(true);
        // Scaled time, so this wait stalls if Time.timeScale is 0.
        yield return new WaitForSeconds(2);
        loading.SetActive(false);
        SceneManager.LoadScene("Map");
    }

    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=1234567890123456789");
    }

    public void LikeUs()
    {
        Application.OpenURL("https://www.facebook.com/ExampleStudioGames/");
    }

    public void RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.missiongame");
    }

    public void OpenSetting()
    {
        setting.SetActive(true);
    }

    public void CloseSetting()
    {
        setting.SetActive(false);
    }

    public void exit()
    {
        // Application.Quit has no effect inside the editor.
        Application.Quit();
    }

    public void RewardedVideoAds()
    {
        adReward.ViewReward();
    }

    public void getReward()
    {
        // Each call adds another 50, so repeated calls stack.
        CoinManager.coinInstance.coins += 50;
        coinreward.SetActive(false);
    }

    public void Yes()
    {
        promo.SetActive(false);
        // Hides the promo panel before leaving for the store page.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.promogame");
    }

    public void No()
    {
        promo.SetActive(false);
    }
}
