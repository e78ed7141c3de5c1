using UnityEngine;
using GoogleMobileAds.Api;
using System;
using System.IO;
using System.Net;

/// <summary>
/// Shows a bottom smart banner only if a plain HTTP fetch succeeds at start.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	private BannerView bannerView;

	void Start()
	{
		// This fetch is synchronous, so Start waits until the request returns or fails.
		string html = GetHtmlFromUri("http://google.com");
		
		// An empty result means no connection or a non-2xx status, so no ad is requested.
		if(html != string.Empty)
		{
			RequestBanner();
			// Show runs straight after LoadAd, before any load event arrives.
			bannerView.Show();
		}
	}


	private void RequestBanner()
	{
        string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";

		bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);

		// Register for ad events.
		bannerView.AdLoaded += HandleAdLoaded;
		bannerView.AdFailedToLoad += HandleAdFailedToLoad;
		bannerView.AdOpened += HandleAdOpened;
		bannerView.AdClosing += HandleAdClosing;
		bannerView.AdClosed += HandleAdClosed;
		bannerView.AdLeftApplication += HandleAdLeftApplication;
		
		// Load a banner ad.
		bannerView.LoadAd(createAdRequest());
	}

	/// <summary>
	/// Simulator and listed devices get test ads; the gender, birthday, keyword and background
	/// colour are sent with every request.
	/// </summary>
	private AdRequest createAdRequest()
	{
		return new AdRequest.Builder()
			.AddTestDevice(AdRequest.TestDeviceSimulator)
				.AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
				.AddKeyword("game")
				.SetGender(Gender.Male)
				.SetBirthday(new DateTime(1985, 1, 1))
				.TagForChildDirectedTreatment(false)
				.AddExtra("color_bg", "9B30FF")
				.Build();
	}

	// Called when an ad request has successfully loaded.
	public void HandleAdLoaded(object sender, EventArgs args)
	{
		print("HandleAdLoaded event received.");
	}
	
	// Called when an ad request failed to load.
	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleFailedToReceiveAd event received with message: " + args.Message);
	}
	
	// Called when an ad is clicked.
	public void HandleAdOpened(object sender, EventArgs args)
	{
		print("HandleAdOpened event received");
	}
	
	// Called when the ad is closing.
	void HandleAdClosing(object sender, EventArgs args)
	{
		print("HandleAdClosing event received");
	}
	
	// Called when the ad is closed.
	public void HandleAdClosed(object sender, EventArgs args)
	{
		print("HandleAdClosed event received");
	}
	
	// Called when the ad click caused the user to leave the application.
	public void HandleAdLeftApplication(object sender, EventArgs args)
	{
		print("HandleAdLeftApplication event received");
	}

	// Called when an interstitial has successfully loaded.
	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{
		print("HandleInterstitialLoaded event received.");
	}
	
	// Called when an interstitial request failed to load.
	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
	}
	
	// Called when an interstitial is clicked.
	public void HandleInterstitialOpened(object sender, EventArgs args)
	{
		print("HandleInterstitialOpened event received");
	}
	
	// Called when the interstitial is closing.
	void HandleInterstitialClosing(object sender, EventArgs args)
	{
		print("HandleInterstitialClosing event received");
	}
	
	// Called when the interstitial is closed.
	public void HandleInterstitialClosed(object sender, EventArgs args)
	{
		print("HandleInterstitialClosed event received");
	}
	
	// Called when the interstitial click caused the user to leave the application.
	public void HandleInterstitialLeftApplication(object sender, EventArgs args)
	{
		print("HandleInterstitialLeftApplication event received");
	}

	/// <summary>
	/// Returns at most the first 80 characters of a 2xx response, or empty on any exception or
	/// other status.
	/// </summary>
	public string GetHtmlFromUri(string resource)
	{
		string html = string.Empty;
		HttpWebRequest req = (HttpWebRequest)WebRequest.Create(resource);

		try
		{
			using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
			{
				bool isSuccess = (int)resp.StatusCode <= 299 && (int)resp.StatusCode >= 200;
				if(isSuccess)
				{
					using (StreamReader reader = new StreamReader(resp.GetResponseStream()))
					{
						//We are limiting the array to 80 so we don't have
						//to parse the entire html document
						char[] cs = new char[80];
						// Read may fill fewer than 80 chars; the rest stay '\0' and are still
						// appended, so a success is never empty.
						reader.Read(cs, 0, cs.Length);
						foreach(char ch in cs)
						{
							html += ch;
						}
					}
				}
			}

		}
		catch
		{
			return string.Empty;
		}
		return html;
	}
}
