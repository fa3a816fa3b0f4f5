using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows the ads the level asks for through PlayerPrefs flags. Pause, complete and fail each raise
/// a flag that brings one interstitial; a reward request brings a rewarded video whose finished
/// result sets "RewardWacthed" to 1 for Tutorial. With "NoAdsPurchase" 1 no banner and no
/// interstitial is shown; rewarded videos stay, since the player asks for them.
/// </summary>
public class AdsCallerManager : MonoBehaviour {

	string[] interstitialCalls = { "PauseAdCallDB", "LvlCompleteAdCallDB", "LvlFailedAdCallDB" };

	// Update is called once per frame
	void Update () {
		for (int i = 0; i < interstitialCalls.Length; i++) {
			if (PlayerPrefs.GetInt (interstitialCalls [i]) == 1) {
				PlayerPrefs.SetInt (interstitialCalls [i], 0);
				if (PlayerPrefs.GetInt ("NoAdsPurchase") != 1)
					Advertisement.Show ("video", new ShowOptions ());
			}
		}

		if (PlayerPrefs.GetInt ("RewardAdCallDB") == 1) {
			PlayerPrefs.SetInt ("RewardAdCallDB", 0);
			PlayerPrefs.SetInt ("RewardWacthed", 0);
			ShowOptions options = new ShowOptions ();
			options.resultCallback = RewardResult;
			Advertisement.Show ("rewardedVideo", options);
		}
	}

	void RewardResult (ShowResult result)
	{
		if (result == ShowResult.Finished)
			PlayerPrefs.SetInt ("RewardWacthed", 1);
	}

	public void RequestBanner ()
	{
		if (PlayerPrefs.GetInt ("NoAdsPurchase") != 1)
			Advertisement.Banner.Show ("banner");
	}

	public void HideBanner ()
	{
		Advertisement.Banner.Hide ();
	}
}
