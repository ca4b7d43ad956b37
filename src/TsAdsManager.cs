/*
 * Sets up banner, interstitial and video ads once per run and gives the rest of the game static
 * calls to show them and open store pages. Start copies the inspector values into static fields,
 * guarded by the static FirstTimeFlag. Later copies of this component in other scenes therefore
 * skip setup, and the static methods keep using the first values. The static show and hide methods
 * need Start to have run first, since banner and interstitial are null until then.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;

public class TsAdsManager : MonoBehaviour {
	
    [Header("Google Ad Id's")]
    public string PSBannerID = string.Empty;
    
	[Space(8)]
	public string PSInterstitialID = string.Empty;
    
	[Space(8)]
	public string PSUnityID = string.Empty;

	[Space(20)]
	public AMPosition BannerPosition;
	
	[Space(20)]
	public string GooglePackage = string.Empty;
	
	[Header("Apple Ad Id's")]
	[Space(8)]
	public string APBannerID = string.Empty;
	
	[Space(8)]
	public string APInterstitialID = string.Empty;
	
	[Space(8)]
	public string APUnityID = string.Empty;
	
	[Space(8)]
	public string AppleURL = string.Empty;
	
	[Space(20)]
	public AccountName GameAccount;
	
	public bool IOSBannerTest = false;
	
	private static string AMInterstitialLoc;
	private static string AMBannerLoc = null;
	private static string AndroidUnityIDLoc;
	private static string IOSUnityIDLoc;
	private static string AppleUrlLoc;
	private static string BannerPosLoc;
	private static string GooglePackageLoc;
	private static string AccountNameLoc;
	private static bool BannerTestLoc;
	
	public static bool FirstTimeFlag = false;
	
	public static BannerView banner;
	public static InterstitialAd interstitial;
	
	
	// Use this for initialization
	void Start () {
		if(!FirstTimeFlag) { 
			FirstTimeFlag = true;
				BannerPosLoc = BannerPosition.ToString();
				AccountNameLoc = GameAccount.ToString();
				AMBannerLoc = PSBannerID;
				AMInterstitialLoc = PSInterstitialID;
				AndroidUnityIDLoc = PSUnityID;
				GooglePackageLoc = GooglePackage;
				InitializeAdmobBanner();
				InitializeAdmobInterstitial();
				InitializeUnityAds();
				InitializeChartboost();

		}
	}
	
	//****************************Admob Functions*****************************
	static void InitializeAdmobBanner() {
		// Any position other than Top, as named by the enum value, puts the banner at the bottom.
		if(BannerPosLoc.Equals("Top")) {
			banner = new BannerView(AMBannerLoc,AdSize.SmartBanner,AdPosition.Top);
		}
		else {
			banner = new BannerView(AMBannerLoc, AdSize.SmartBanner, AdPosition.Bottom);
		}
		banner.LoadAd(createAdRequest());
		banner.Show();
	}
	
	public static void InitializeAdmobInterstitial ()
	{
		// Created and loaded once at startup; ShowAdmobInterstitial shows this same object.
		interstitial = new InterstitialAd (AMInterstitialLoc);
		interstitial.LoadAd(createAdRequest());
	}
	
	public static void ShowAdmobInterstitial ()
	{
		interstitial.Show();
	}
		
	private static AdRequest createAdRequest() {
			// Both the banner and the interstitial load with a request built here, so both carry
			// the child-directed tag.
			return new AdRequest.Builder()
					.TagForChildDirectedTreatment(true)
					.Build();
	}
		
	public static void VisibleAdmob() {
		banner.Show();
	}
	
	public static void HideAdmob() {
		banner.Hide();
	}

	//********************Unity Ads Functions******************************
	public void InitializeUnityAds() {
		if(Advertisement.isSupported) {
			Advertisement.Initialize(AndroidUnityIDLoc);
		}
	}
	
	public static void ShowUnityAd() {
		// When no Unity ad is ready, the Admob interstitial is shown instead.
		if (Advertisement.IsReady()) {
			Advertisement.Show();
		}
		else
			ShowAdmobInterstitial ();
	}

	//********************Chartboost Functions******************************		

	void InitializeChartboost()
	{
		// Caches an interstitial at the default location so ShowChartboost can later show it at
		// the same location.
		ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
	}
		
	public static void ShowChartboost()
	{
		ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
	}

	//****************************Game Functions*****************************
	public static void RateUs () {
        // Does nothing while GameManager's exit dialog flag is set; otherwise opens the store
        // details page for the package ID copied in Start.
        if (!GameManager.Instance.b_ExitDialogEnable)
        {
            Application.OpenURL("market://details?id=" + GooglePackageLoc);
        }
	}
	
	public static void LoadMoreFun () {
        if (!GameManager.Instance.b_ExitDialogEnable)
        {
            // The account name is the inspector enum's name. Each branch maps one account to a
            // store publisher search, and a name without a branch opens nothing.
            if (AccountNameLoc.Equals("JalvaNex"))
            {
                    Application.OpenURL("market://search?q=pub:JalvaNex");
            }

            else if (AccountNameLoc.Equals("DorralorStudio"))
            {
                    Application.OpenURL("market://search?q=pub:Dorralor Studio");
            }
            else if (AccountNameLoc.Equals("BrameFen"))
            {
                    Application.OpenURL("market://search?q=pub:BrameFen");
            }
            else if (AccountNameLoc.Equals("TalriZa"))
            {
                Application.OpenURL("market://search?q=pub:TalriZa");
            }
            else if (AccountNameLoc.Equals("BrataLio"))
            {
                Application.OpenURL("market://search?q=pub:Top 3D Gamers");
            }
            else if (AccountNameLoc.Equals("SelvaLin"))
            {
                Application.OpenURL("market://search?q=pub:SelvaLin");
            }
            else if (AccountNameLoc.Equals("RenbeBex"))
            {
                    Application.OpenURL("market://search?q=pub:RenbeBex");
            }
        }
	}
}
