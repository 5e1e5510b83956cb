using UnityEngine;
using UnityEngine.SceneManagement;
using UnityAndroid;

/// <summary>
/// Shows MobileCore full-screen ads. Menu scripts request one by setting the PlayerPrefs flag, and
/// Update polls it every frame.
/// </summary>
public class MobileCoreManager : MonoBehaviour, MobilecoreCallbackListener, MobilecoreOnAdUnitEventListener {

	public const string DEV_HASH = "YOUR_DEV_HASH";
	
	private string offerwallCallbackString = "-";
	private string isDirectToMarketReadyString = "-";
	private string isStickeeShowingString = "-";
	private string isStickeeShowingOffersString = "-";
	private string eventStringInterstitial = "-";
	private string eventStringStickeez = "-";
	private string eventStringDTM = "-";
	
	
	void Start ()
	{

		// The client is built once, and an interstitial is shown as soon as the game starts.
		if(mMobilecoreAndroid == null){
			
			
			MobilecoreUserProperties userProps = new MobilecoreUserProperties();
			userProps.setAgeRange(15,40);
			userProps.setGender(3);
			//the gameObject here must be the object that has the MobilecoreAndroid.cs script attached
			mMobilecoreAndroid = new MobilecoreAndroid(DEV_HASH, 0, gameObject,userProps, new string[]{"INTERSTITIAL", "DIRECT_TO_MARKET"});
			mMobilecoreAndroid.SetAdUnitEventListener();
			mMobilecoreAndroid.ShowInterstitial();
        }


		
		
	}
	
	private bool mIsShowingExitInterstitial = false;
	MobilecoreAndroid mMobilecoreAndroid;

	public void Update ()
	{
		// Check if the user is hitting the android back key...
		if(Input.GetKeyUp (KeyCode.Escape)) {
			// A true result ends the handling of this back press.
			if(mMobilecoreAndroid.OnBackPressed()){
				return;
			}
			// If no offers, show interstitial ad, set flag to indicate we are showing the interstitial ad.
			mIsShowingExitInterstitial = true;
			mMobilecoreAndroid.ShowInterstitial();
		}

		if(PlayerPrefs.GetString("MobileCoreTamEkran")=="true"){
			
			ReklamShow();

		}
		
	}
	void ReklamShow()
	{
		mMobilecoreAndroid.ShowInterstitial();
		// The flag is cleared right after showing so each request shows once. While it stays set,
		// every frame would show the ad again.
		PlayerPrefs.SetString("MobileCoreTamEkran","false");
	}


	/***** DEFAULT CALLBACK INTERFACE METHODS *****/ 
	



	/**
	 * Called when receiving response for Confirmation
	 */
	public void OnConfirmation(string responseString) 
	{
		
		// Only a confirmation that follows the back-key interstitial quits the app.
		if (mIsShowingExitInterstitial) {
			mIsShowingExitInterstitial = false;
			Application.Quit();
		}


	}
	




	
	
	
	
	
	public void OnInterstitialEvent(string eventName) 
	{
		eventStringInterstitial = "OnInterstitialEvent_" + eventName;
	}
	
	
	/**
	 * Called when calling NativeBridge. AD_UNIT_EVENT_STICKEEZ_LOADING and 
	 * native Mobilecore SDK throw events relative to stickee ads. You can also 
	 * receive the responses throw the event and eventName  properties 
	 */
	public void OnStickeezEvent(string eventName) 
	{
		eventStringStickeez = "OnStickeezEvent_" + eventName;
		if(eventName.Equals("AD_UNIT_READY")){
			mMobilecoreAndroid.ShowStickee();
		}
	}
	/**
	 * Called when calling NativeBridge. AD_UNIT_EVENT_DIRECT_TO_MARKET 
	 * and native Mobilecore SDK throw events relative to direct to market
	 * ads. You can also receive the responses throw the event and eventName 
	 * properties 
	 */
	public void OnDirectToMarketEvent(string eventName) 
	{
		eventStringDTM = "OnDirectToMarketEvent_" + eventName;
		
	}
	
	
}
