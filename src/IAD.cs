/// <summary>
/// Declares the contract an ad provider implements. It holds an enable flag and Init, then show,
/// hide and availability calls for interstitials keyed by page type, banners placed by an integer
/// anchor, videos, native ads sized and positioned in pixels, gifts, a more page and an exit
/// prompt, with event tracking and control-key checks.
/// </summary>
public interface IAd{
	
	    bool enable { get ;set ; }

		void Init();
	    void ShowInterstitial();
	    void ShowInterstitial( string pageType , int adType , int customVal );
	    void ShowSpecialInterstitial( bool isShowBefore , string pageType , int adType , int customVal );
	    void ShowBanner(int anchor);
	    void HideBanner();
	    bool HasBanner();
	    void ShowVideo(int customVal);
	    bool HasVideo();
	    void ShowMore();
	    bool HasMore();
	    void ShowNative( int width , int height , int x , int y );
	    bool HasNative();
		void HideNative();
	    
		bool HasInterstitialGift( string pageType );
		bool HasInterstitial( string pageType);
		void ShowGift( string pageType , int customVal );

	    bool CheckCtrl(string key);
	    void TrackEvent(string key);

	    void ShowExit();

	    void SetNotificationText( string title , string longTimePass , string oneDayPass );
}
