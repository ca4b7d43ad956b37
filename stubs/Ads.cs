// Stand-ins for the three ad SDKs (Google Mobile Ads, Unity Ads and Chartboost). There is no ad
// network here: each call that loads, shows, hides or caches an ad prints one line saying which ad
// the game asked for.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top, Bottom }

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest
	{
		internal bool childDirected;

		public class Builder
		{
			bool childDirected;

			public Builder TagForChildDirectedTreatment(bool tagForChildDirectedTreatment)
			{
				childDirected = tagForChildDirectedTreatment;
				return this;
			}

			public AdRequest Build()
			{
				return new AdRequest { childDirected = childDirected };
			}
		}

		internal string Audience { get { return childDirected ? ", child-directed" : ""; } }
	}

	public class BannerView
	{
		readonly string id;
		readonly string where;

		/// <summary>
		/// The ad size is dropped, and LoadAd below only logs instead of fetching an ad, so every
		/// banner counts as loaded at once.
		/// </summary>
		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			id = adUnitId;
			where = position == AdPosition.Top ? "at the top" : "at the bottom";
		}

		public void LoadAd(AdRequest request)
		{
			Debug.Log("AdMob banner '" + id + "' loaded " + where + request.Audience);
		}

		public void Show()
		{
			Debug.Log("AdMob banner '" + id + "' shown " + where);
		}

		public void Hide()
		{
			Debug.Log("AdMob banner '" + id + "' hidden");
		}
	}

	public class InterstitialAd
	{
		readonly string id;

		public InterstitialAd(string adUnitId)
		{
			id = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			Debug.Log("AdMob interstitial '" + id + "' loaded" + request.Audience);
		}

		public void Show()
		{
			Debug.Log("AdMob interstitial '" + id + "' shown");
		}
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool ready;

		public static bool isSupported { get { return true; } }

		public static void Initialize(string gameId)
		{
			ready = !string.IsNullOrEmpty(gameId);
			if (ready) Debug.Log("Unity Ads initialised with game id '" + gameId + "'");
		}

		/// <summary>
		/// Ready once initialised with a game id.
		/// </summary>
		public static bool IsReady()
		{
			return ready;
		}

		public static void Show()
		{
			Debug.Log("Unity Ads video shown");
		}
	}
}

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();
	}

	public static class Chartboost
	{
		/// <summary>
		/// The location argument is ignored and the log always names the default location, unlike
		/// Chartboost, which caches per location.
		/// </summary>
		public static void cacheInterstitial(CBLocation location)
		{
			Debug.Log("Chartboost interstitial cached at the default location");
		}

		public static void showInterstitial(CBLocation location)
		{
			Debug.Log("Chartboost interstitial shown at the default location");
		}
	}
}
