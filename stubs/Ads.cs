// Stand-in for the Unity Ads and Google Mobile Ads SDKs: no ad service here, only the members that src/ calls.
// Loading succeeds unless the ad unit id is empty; what would appear on screen is printed.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static string gameId;

		public static void Initialize(string gameId, bool testMode)
		{
			Advertisement.gameId = gameId;
			Console.WriteLine("Unity Ads initialised with game id " + gameId + (testMode ? " in test mode" : ""));
		}

		public static void Show() => Console.WriteLine("Unity Ads video plays for game id " + gameId);
	}
}

namespace GoogleMobileAds.Api
{
	public enum AdPosition { TopLeft, Top, TopRight, BottomLeft, Bottom, BottomRight }

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize("Banner"), MediumRectangle = new AdSize("MediumRectangle"),
			IABBanner = new AdSize("IABBanner"), Leaderboard = new AdSize("Leaderboard"), SmartBanner = new AdSize("SmartBanner");
		readonly string name;

		AdSize(string name) => this.name = name;

		public override string ToString() => name;
	}

	public class AdRequest
	{
		public class Builder
		{
			public Builder AddTestDevice(string deviceId) => this;

			public AdRequest Build() => new AdRequest();
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message;
	}

	// What a banner and an interstitial share: the ad events and the load.
	public abstract class Ad
	{
		readonly string adUnitId;
		public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		protected Ad(string adUnitId) => this.adUnitId = adUnitId;

		public void LoadAd(AdRequest request)
		{
			if (string.IsNullOrEmpty(adUnitId))
			{
				OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "no ad unit id" });
				return;
			}
			Console.WriteLine(this + " loaded");
			OnAdLoaded?.Invoke(this, EventArgs.Empty);
		}

		// A full-screen ad opens, and here closes at once: there is no player to close it.
		protected void OpenAndClose()
		{
			Console.WriteLine(this + " shown");
			OnAdOpening?.Invoke(this, EventArgs.Empty);
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}
	}

	public class BannerView : Ad
	{
		readonly AdSize size;
		readonly AdPosition position;

		public BannerView(string adUnitId, AdSize size, AdPosition position) : base(adUnitId)
		{
			this.size = size;
			this.position = position;
		}

		public void Show() => Console.WriteLine(this + " shown");

		public void Hide() => Console.WriteLine(this + " hidden");

		public void Destroy() => Console.WriteLine(this + " destroyed");

		public override string ToString() => "banner " + size + " at " + position;
	}

	public class InterstitialAd : Ad
	{
		public InterstitialAd(string adUnitId) : base(adUnitId) { }

		public void Show() => OpenAndClose();

		public override string ToString() => "interstitial";
	}
}
