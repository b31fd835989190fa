/*
 * Keeps a UI Button locked behind a rewarded video ad until one finished view unlocks it for good.
 * Start caches the icon sprite and wires ShowAd to the click, unless PlayerPrefs already holds 1
 * under this GameObject's name. Update then allows clicks only while the ad placement is ready and
 * shows lockIcon otherwise. HandleShowResult stores the unlock and removes this component only
 * when the video finishes.
 */
using UnityEngine;

[RequireComponent(typeof(UnityEngine.UI.Button))]
public class RewardedButton : MonoBehaviour
{
    UnityEngine.UI.Button myButton;

    public GameObject videoIcon;
    Sprite videoIconSprite;
    public Sprite lockIcon;

    private string placementId = "rewardedVideo";

    private void Start()
    {
        myButton = GetComponent<UnityEngine.UI.Button>();
        // The original sprite is cached so Update can restore it after showing lockIcon.
        videoIconSprite = videoIcon.transform.GetComponent<UnityEngine.UI.Image>().sprite;

        if (myButton)
        {
            myButton.onClick.AddListener(ShowAd);
        }


        // GetInt returns 0 for a missing key, so a button not yet unlocked stays locked. The key
        // is the GameObject name, so objects sharing a name share the unlock.
        if (PlayerPrefs.GetInt(this.gameObject.name) == 1)
        {
            myButton.onClick.RemoveListener(ShowAd);

            // Destroy takes effect only at the end of the frame, so disabling first keeps Update
            // from resetting interactable to ad readiness in between.
            this.enabled = false;
            Destroy(this);
            Destroy(this.videoIcon);
            myButton.interactable = true;
        }
    }

    void Update()
    {
        if (myButton)
        {
            myButton.interactable = UnityEngine.Advertisements.Advertisement.IsReady(placementId);

            if (myButton.interactable) //Unity Ads is True
            {
                videoIcon.GetComponent<UnityEngine.UI.Image>().sprite = videoIconSprite;
            }

            else //Unity Ads is False
            {
                videoIcon.GetComponent<UnityEngine.UI.Image>().sprite = lockIcon;
            }
        }

    }
        
    private void ShowAd()
    {
        UnityEngine.Advertisements.ShowOptions options = new UnityEngine.Advertisements.ShowOptions();
            options.resultCallback = HandleShowResult;

        UnityEngine.Advertisements.Advertisement.Show(placementId, options);

    }

    void HandleShowResult(UnityEngine.Advertisements.ShowResult result)
    {
        switch (result)
        {
            // Only a finished view unlocks. Skipped and Failed just log and keep the listener, so
            // the player can try again.
            case UnityEngine.Advertisements.ShowResult.Finished:
                Debug.Log("-----------------------------Video completed - Offer a reward to the player-----------------------");
                PlayerPrefs.SetInt(this.gameObject.name, 1);
                myButton.onClick.RemoveListener(ShowAd);

                Destroy(this);
                Destroy(this.videoIcon);
                myButton.interactable = true;

                break;
            case UnityEngine.Advertisements.ShowResult.Skipped:
                Debug.LogWarning("------------------------Video was skipped - Do NOT reward the player-------------------------------");
                break;
            case UnityEngine.Advertisements.ShowResult.Failed:
                Debug.LogError("---------------------------------Video failed to show-------------------------------------");
                break;
        }
    }

}
