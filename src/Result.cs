/*
 * Shows a result screen for a stored result code while loading and showing a rewarded video ad.
 * Start reads the code saved under key "autism" in PlayerPrefs, takes the shared rewarded-video
 * instance and requests an ad. Update then shows the ad once it is loaded and, every frame, writes
 * the title, font size, description and sprite that match the code.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class Result : MonoBehaviour {
    private void RequestRewardedVideo()
    {
        string adUnitId = "ca-app-pub-0000000000000000/0000000000";

        AdRequest request = new AdRequest.Builder().Build();
        // Loading runs in the background, so readiness is polled in Update rather than awaited
        // here.
        rewardBasedVideo.LoadAd(request, adUnitId);
    }
    public Text t1;
    public Text t2;
    public Text opisanie;
    /// <summary>
    /// Branches only activate a sprite and never deactivate one, so all entries should start
    /// inactive.
    /// </summary>
    public GameObject[] sprites;
    int resultCode;
    private RewardBasedVideoAd rewardBasedVideo;

    // Use this for initialization
    void Start () {
        // GetInt returns 0 when the key is missing, and 0 or any value above 5 matches no branch,
        // which leaves the UI as set in the scene.
        resultCode = PlayerPrefs.GetInt("autism");
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        RequestRewardedVideo();
        
    }
	
	// Update is called once per frame
	void Update () {
        // Polled every frame, since the load requested in Start finishes later.
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
        }
        // Each result writes the same title and size to t1 and t2 and activates the sprite at
        // index resultCode - 1, so sprites needs at least five entries.
        if (resultCode == 1)
        {
            t1.text = "вы аутист";
            t2.text = "вы аутист";
            t1.fontSize = 100;
            t2.fontSize = 100;
            opisanie.text = "Поздравляем, вы аутист! Но это еще не предел, попробуйте еще раз!";
            sprites[0].SetActive(true);
        }
        if (resultCode == 2)
        {
            t1.text = "конченый аутист";
            t2.text = "конченый аутист";
            t1.fontSize = 94;
            t2.fontSize = 94;
            opisanie.text = "вы законченый аутист, вы круты!";
            sprites[1].SetActive(true);
        }
        if (resultCode == 3)
        {
            t1.text = "аутист - гомосексуал";
            t2.text = "аутист - гомосексуал";
            t1.fontSize = 75;
            t2.fontSize = 75;
            opisanie.text = "Вы аутист с гомосексуальными наклонностями. Но это еще не предел, попробуйте еще раз!";
            sprites[2].SetActive(true);
        }
        if (resultCode == 4)
        {
            t1.text = "Вы не аутист";
            t2.text = "Вы не аутист";
            t1.fontSize = 110;
            t2.fontSize = 110;
            opisanie.text = "Похоже вы не аутист (но это не точно). Попробуйте еще раз!";
            sprites[3].SetActive(true);
        }
        // Codes 4 and 5 share the title and font size 110 and differ only in description and
        // sprite.
        if (resultCode == 5)
        {
            t1.text = "Вы не аутист";
            t2.text = "Вы не аутист";
            t1.fontSize = 110;
            t2.fontSize = 110;
            opisanie.text = "Вы не аутист, но не расстраивайтесь, все еще впереди! Попробуйте еще раз!";
            sprites[4].SetActive(true);
        }
    }
}
