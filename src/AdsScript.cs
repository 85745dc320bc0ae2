/*
 * Wraps Google Mobile Ads and Unity Ads behind one scene object that other scripts reach through
 * the static AdsScriptIns property. On Start it initializes Unity Ads, turns the Inspector choices
 * BannerType and bannerposition into the static _adSize and _adPosition, then creates and loads
 * one banner and one interstitial with their events wired to logging handlers. The public show and
 * hide methods act on the views built in Start, so Start must have run before any of them is
 * called.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;


public class AdsScript : MonoBehaviour {
	
	/// <summary>
	/// Instance that AdsScriptIns returns; Awake and Start both set it to the running component, so
	/// the getter's scene search runs only when no instance has awoken yet.
	/// </summary>
	private static AdsScript _adScript;
	/// <summary>
	/// Each value maps to an AdSize in adposition_size; a new value needs a branch there too, or the
	/// banner keeps the previous size.
	/// </summary>
	public enum ADSIZE {Banner,MediumRectangle,IABBanner,Leaderboard,SmartBanner}
	public ADSIZE BannerType;
	public enum BannerPosition {TOP_LEFT, TOP_CENTER, TOP_RIGHT, BOTTOM_LEFT, BOTTOM_CENTER, BOTTOM_RIGHT};
	public BannerPosition bannerposition = BannerPosition.BOTTOM_CENTER;
	
	
	
	
	public string _BannerID = string.Empty;
	public string _InterstitialID = string.Empty;
	public string _UnityID = string.Empty;
	/// <summary>
	/// Static, so every AdsScript shares them; adposition_size must fill them before RequestBanner
	/// reads them.
	/// </summary>
	private static AdSize _adSize;
	private static AdPosition _adPosition;
	private BannerView bannerView;
	private InterstitialAd interstitial;	
	
	
	/// <summary>
	/// Returns the cached instance, or finds one in the scene and keeps its GameObject alive across
	/// scene loads; it returns null when the scene has none.
	/// </summary>
	public static AdsScript AdsScriptIns
	{
		get
		{
			if(_adScript == null)
			{
				_adScript = FindObjectOfType(typeof(AdsScript)) as AdsScript;
				if (_adScript && _adScript.gameObject)
				{
					DontDestroyOnLoad(_adScript.gameObject);
				}
			}	
			return _adScript;
		}
	}
	
	void Awake()
	{
		_adScript = this;
	}
	
	void Start () 
	{
		_adScript = this;

		// The second argument, false, starts Unity Ads outside test mode with the Inspector's
		// _UnityID.
		Advertisement.Initialize(_UnityID,false);

		// Must come before RequestBanner, because the BannerView constructor takes the size and
		// position computed here.
		adposition_size ();
		RequestBanner ();
		RequestInterstitial ();
		
	}
	
	
	void Update () 
	{
		
		
	}
	
	
	
	//RequestBanner ..............
	
	public void RequestBanner()
	{
		
		// Each call builds a new BannerView and replaces the previous reference; the handlers are
		// attached before LoadAd so the load result reaches them.
		bannerView = new BannerView (_BannerID, _adSize, _adPosition);
		// Register for ad events.
		bannerView.OnAdLoaded += HandleAdLoaded;
		bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
		bannerView.OnAdOpening += HandleAdOpened;
		bannerView.OnAdClosed += HandleAdClosed;
		bannerView.OnAdLeavingApplication += HandleAdLeftApplication;
		
		bannerView.LoadAd(createAdRequest());
	}
	
	
	private void RequestInterstitial()
	{
		
		interstitial = new InterstitialAd (_InterstitialID);
		// Register for ad events.
		interstitial.OnAdLoaded += HandleInterstitialLoaded;
		interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
		interstitial.OnAdOpening += HandleInterstitialOpened;
		interstitial.OnAdClosed += HandleInterstitialClosed;
		interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;
		// Load an interstitial ad
		interstitial.LoadAd(createAdRequest());
		
	}
	
	
	/// <summary>
	/// Builds a fresh request for every load, marking the simulator and one listed device as test
	/// devices.
	/// </summary>
	private AdRequest createAdRequest()
	{
		return new AdRequest.Builder()
			.AddTestDevice("SIMULATOR")
				.AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
				.Build();
	}
	
	
	
	
	//Position and size of google add .............
	
	private void adposition_size()
	{
		// Each ADSIZE value has its own branch; for example, BannerType set to Leaderboard sets
		// _adSize to AdSize.Leaderboard.
		if (BannerType == ADSIZE.Banner)
		{
			_adSize = AdSize.Banner;
		}
		else if (BannerType == ADSIZE.MediumRectangle)
		{
			_adSize = AdSize.MediumRectangle;
		}
		else if (BannerType == ADSIZE.IABBanner)
		{
			_adSize = AdSize.IABBanner;
		}
		else if (BannerType == ADSIZE.Leaderboard)
		{
			_adSize = AdSize.Leaderboard;
		}
		else if (BannerType == ADSIZE.SmartBanner)
		{
			_adSize = AdSize.SmartBanner;
		}
		
		
		
		// These are separate if statements rather than else-if; the enum values are distinct, so
		// exactly one matches and sets _adPosition.
		if (bannerposition == BannerPosition.TOP_LEFT)
		{
			_adPosition = AdPosition.TopLeft;
		}
		
		if (bannerposition == BannerPosition.TOP_CENTER)
		{
			_adPosition = AdPosition.Top;
		}
		
		if (bannerposition == BannerPosition.TOP_RIGHT)
		{
			_adPosition = AdPosition.TopRight;
		}
		
		if (bannerposition == BannerPosition.BOTTOM_LEFT)
		{
			_adPosition = AdPosition.BottomLeft;
		}
		
		if (bannerposition == BannerPosition.BOTTOM_CENTER)
		{
			_adPosition = AdPosition.Bottom;
			// Only this branch marks the object to persist across scene loads from within this
			// method.
			DontDestroyOnLoad(transform.gameObject);
		}
		
		
		if (bannerposition == BannerPosition.BOTTOM_RIGHT)
		{
			_adPosition = AdPosition.BottomRight;
		}
	}
	
	
	//Functions ...............
	
	
	public void _ADInterstitialShow()
	{
		
		// RequestInterstitial runs only from Start, so this shows the interstitial loaded there.
		interstitial.Show ();
	}
	
	
	public void _ADBannerShow()
	{
		
		
		bannerView.Show();
		
	}
	
	
	public void _ADbannerHide()
	{
		Debug.Log ("Working with ads");
		
		// Destroy follows Hide, so bannerView no longer holds a usable view; RequestBanner must
		// run again before _ADBannerShow.
		bannerView.Hide ();
		bannerView.Destroy ();
		
		
	}
	
	public void _ADUnityShow(){
		// Goes through the Unity Ads SDK initialized in Start, not through the Google views.
		Advertisement.Show ();
	}

	#region Banner callback handlers
	
	/// <summary>
	/// Each banner and interstitial handler below only logs through print; none of them changes ad
	/// state.
	/// </summary>
	public void HandleAdLoaded(object sender, System.EventArgs args)
	{
		print("HandleAdLoaded event received.");
	}
	
	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleFailedToReceiveAd event received with message: " + args.Message);
	}
	
	public void HandleAdOpened(object sender, System.EventArgs args)
	{
		print("HandleAdOpened event received");
	}
	
	void HandleAdClosing(object sender, System.EventArgs args)
	{
		print("HandleAdClosing event received");
	}
	
	public void HandleAdClosed(object sender, System.EventArgs args)
	{
		print("HandleAdClosed event received");
	}
	
	public void HandleAdLeftApplication(object sender, System.EventArgs args)
	{
		print("HandleAdLeftApplication event received");
	}
	#endregion
	
	
	
	#region Interstitial callback handlers
	
	public void HandleInterstitialLoaded(object sender, System.EventArgs args)
	{
		print("HandleInterstitialLoaded event received.");
	}
	
	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleInterstitialFailedToLoad event received with message: "
		      + args.Message);
	}
	
	public void HandleInterstitialOpened(object sender, System.EventArgs args)
	{
		print("HandleInterstitialOpened event received");
	}
	
	void HandleInterstitialClosing(object sender, System.EventArgs args)
	{
		print("HandleInterstitialClosing event received");
	}
	
	public void HandleInterstitialClosed(object sender, System.EventArgs args)
	{
		print("HandleInterstitialClosed event received");
	}
	
	public void HandleInterstitialLeftApplication(object sender, System.EventArgs args)
	{
		print("HandleInterstitialLeftApplication event received");
	}
	
	#endregion
}
