/*
 * Bridges the game to a static Java plugin class for ads, analytics, rating, sharing,
 * notifications, daily rewards, Google Play Games, consent and localized strings, with most public
 * methods making one static call on it. Each call builds a new AndroidJavaClass handle for the
 * plugin, so nothing native is cached between calls. Results return either directly as values or
 * later as UnitySendMessage calls to private methods by name. Those callbacks either invoke one
 * stored Action<bool> (prompt, get-coins) or loop over all registered IBXListener objects. The
 * first instance's Awake sets the singleton, keeps it across scene loads and creates the listener
 * list, so AddListener and every listener callback depend on that Awake having run first.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;
using AlbeTix.IxviRo.CrossPromotion;

// Ads manager
namespace AlbeTix.IxviRo
{
	/// <summary>
	/// Singleton MonoBehaviour bridging the game to the static methods of the Java class
	/// com.bridadex.IxviRo. Native results come back as UnitySendMessage calls to a GameObject
	/// named "IxviRo", so the object carrying this component must keep that name or the private
	/// callbacks below are never reached.
	/// </summary>
	public class IxviRo : MonoBehaviour {
		private const string XML_RESOURCES_PATH = "/Plugins/Android/BxResources/res/";
		private const string XML_FILENAME = "string.xml";
		/// <summary>
		/// Assigned only in the first Awake, so GetInstance returns null to anything that asks
		/// before that Awake has run.
		/// </summary>
		private static IxviRo s_instance;
		private string _xmlFolder = string.Empty;
		private string _defaultLanguage = "es";
		private XmlDocument _xmlDocument;
		private string _data = string.Empty;
		/// <summary>
		/// Threshold compared with a random draw in ShouldAdBeShownByFrecuency; the default of 1
		/// makes that check pass on every call.
		/// </summary>
		float m_adFrecuency = 1f;

		[SerializeField]
		bool m_debug = false; // Wether or not to log debugging information (Unity console)
		/// <summary>
		/// Holds the callback from the latest Prompt call until the next Prompt replaces it, so it
		/// can fire again if the plugin answers more than once.
		/// </summary>
		System.Action<bool> m_promptCallback = null;
		System.Action<bool> m_getCoinsAdClosedCallback = null;
		/// <summary>
		/// Stays null until Initialize runs, so AddListener, RemoveListener and the dispatch loops
		/// throw NullReferenceException if reached before the first Awake.
		/// </summary>
		private List<IBXListener> _bxListeners; 
		[SerializeField]
		bool isBannerShowAvailable = true;
		bool _crossPromotionInitialized = false;
		/// <summary>
		/// Outcome of the most recent rewarded ad close, overwritten on each
		/// onAdRewardedClosedResult.
		/// </summary>
		bool m_rewardedCompleted;
		[SerializeField]
		bool _isRewardAdAvailableToShow;

		[SerializeField]
		bool _IsGetCoinsAvailable = true;

		[SerializeField]
		bool _IsDailyRewardAvailable = true;
		[SerializeField]
		string _DailyRewardId = "dia3";

		public IxviRo() {
		}

		public static IxviRo GetInstance () {
			return s_instance;
		}

		public bool Debugging {
			get {
				return m_debug;
			}
			set {
				m_debug = value;
			}
		}

		/// <summary>
		/// Only the first instance initializes and registers the default listener;
		/// DontDestroyOnLoad keeps it, and with it the "IxviRo" message receiver, alive across
		/// scene changes.
		/// </summary>
		private void Awake() {
			if (s_instance == null) {
				s_instance = this;
				DontDestroyOnLoad(gameObject);

				Initialize ();

				AddListener (new pritezoAdListener ());
			}
			else {
				// Destroys the whole duplicate GameObject, not just this component, so only one
				// object answers the plugin's messages.
				Destroy (gameObject);
			}
		}

		private void Initialize () {
			// The list must be created here, before Awake calls AddListener; reversing that order
			// would throw on the Add.
			_bxListeners = new List<IBXListener>();
			_defaultLanguage = string.Empty;
			_xmlFolder = string.Empty;
			_data = string.Empty;
			_xmlDocument = null;
			_crossPromotionInitialized = false;

			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
		}

        private void Start()
        {
			// Start is the first of the two attempts to pass cross-promotion data; the second
			// comes from onAdsServerRequestCompleted if this one finds no data or no manager.
			InitCrossPromotion();		
        }

        public void OnLoaded () {
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("OnLoaded");
		}

		public void EnterGame () {
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("EnterInGame");
		}

		public void ExitGame () {
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("ExitInGame");

		}

		/// <summary>
		/// Plain serialized flag kept on the C# side; unlike IsBannerShowing it never queries the
		/// plugin.
		/// </summary>
		public bool IsBannerShowAvailable
		{
			get
			{
				return isBannerShowAvailable;
			}
			set
			{
				isBannerShowAvailable = value;
			}
		}

		public bool IsBannerShowing () {
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			return pluginClass.CallStatic<bool>("IsBannerShowing");
		}

		public void SetBannerPosition(int position) {
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("SetBannerPosition", position);
		}

		public enum eBxBannerAdPosition { Top = 0 }

		/// <summary>
		/// Casts the enum to its int value before calling the native overload, e.g. Top becomes 0.
		/// </summary>
		public void SetBannerPosition(eBxBannerAdPosition position) {
			SetBannerPosition((int)position);
		}

		public void OnWin()
		{
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("OnWin", 1, 1);
		}

		public void OnLose()
		{
			Debug.Log ("IxviRo.OnLose()");
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("OnDie", 1, 1);
		}

		/// <summary>
		/// Calls the same native OnDie as the parameterless overload but adds the bool as a third
		/// argument, so the plugin must have a matching three-argument overload.
		/// </summary>
		public void OnLose( bool onInGameExit ){
			Debug.Log ("IxviRo.OnLose()");
			AndroidJavaClass ajc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject curAct = ajc.GetStatic<AndroidJavaObject>("currentActivity");
			AndroidJavaObject appContext = curAct.Call<AndroidJavaObject>("getApplicationContext");

			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("OnDie", 1, 1,onInGameExit);
		}

		public void OnCustomEvent()
		{
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("OnCustomEvent");
		}

		public void OnMoreGames()
		{
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("OnMoreGames");
		}

		public void OnApplicationExit()
		{
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("OnApplicationExit");
		}

		/// <summary>
		/// Disables ads in the plugin; IsAdsEnabled reads the state back from the plugin rather
		/// than from any field here.
		/// </summary>
		public void OnPurchaseCompleted()
		{
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("SetAdsEnabled", false);
		}

		public bool IsAdsEnabled()
		{
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			return pluginClass.CallStatic<bool>("IsAdsEnabled");
		}

		public bool IsGetCoinsAvailable()
		{
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			return pluginClass.CallStatic<bool>("IsGetCoinsAvailable");
		}

		/// <summary>
		/// Stores the callback before starting the ad so that OnGetCoinsAdClosed finds it; a second
		/// press before the close replaces the first callback.
		/// </summary>
		public void GetCoinsPressed(System.Action<bool> callback)
		{
			m_getCoinsAdClosedCallback = callback;
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("ShowGetCoinsAd");
		}

		/// <summary>
		/// bool.Parse accepts "true" or "false" in any letter case and throws FormatException on
		/// anything else, e.g. "1", and ArgumentNullException on null.
		/// </summary>
		private void OnGetCoinsAdClosed( string param ) {
			if (m_getCoinsAdClosedCallback != null) {
				m_getCoinsAdClosedCallback (bool.Parse (param));
			}
		}

		public void SetAdReward( int reward ){
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("SetAdReward", reward);
		}

		public bool IsRewardedAdAvailableToShow()
		{
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			return pluginClass.CallStatic<bool>("IsRewardedAdAvailableToShow");
		}

		public void ShowRewardedAd()
		{
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("ShowRewardedAd");
		}

		public bool IsAdRewardAvailable()
		{
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			return pluginClass.CallStatic<bool>("IsAdRewardAvailable");
		}

		public int GetAdReward()
		{
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			return pluginClass.CallStatic<int>("GetAdReward");
		}

		public void SaveScreen(string aScreen) {
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("SaveScreen", aScreen);
		}
		        
		/// <summary>
		/// aValue defaults to 0 and is passed as a long, so the native SaveEvent must take a long
		/// in that position.
		/// </summary>
		public void SaveEvent(string aCategory, string aAction, string aLabel, long aValue = 0) {
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("SaveEvent", aCategory, aAction, aLabel, aValue);
		}
		        
		public void SaveCustomDimension(int aDimension, string aDimensionValue) {
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("SaveCustomDimension", aDimension, aDimensionValue);
		}
		        
		public void SaveCustomDimension(string aScreen, int aDimension, string aDimensionValue) {
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("SaveCustomDimension", aScreen, aDimension, aDimensionValue);
		}

		/// <summary>
		/// Opens the URL directly through Unity and does not tell the plugin; HasRated is the
		/// separate call that records a rating.
		/// </summary>
		public void Rate(string url) {
			Application.OpenURL(url);
		}

		/// <summary>
		/// Passes the plugin's int through unchanged rather than converting it to a bool.
		/// </summary>
		public int IsRateAvailable() {
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			return pluginClass.CallStatic<int>("IsRateAvailable");
		}

		public void HasRated() {
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("HasRated");
		}

		public bool ShowRate()
		{
			return true;
		}

		public void SendFeedback()
		{
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("SendFeedback");
		}

		public void Share(string subject, string message)
		{
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("Share", subject, message);
		}

		public void ShowGooglePlus()
		{
		}
		
		public void HideGooglePlus()
		{
		}

		public void GPGLogin()
		{
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("InitGooglePlayServices");

			if (Debugging) { 
				Debug.Log ("IxviRo.GPGLogin()");
			}
		}
		
		public bool IsGPGAuthenticated()
		{
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			return pluginClass.CallStatic<bool>("IsGooglePlayServicesConnected");
		}
		
		public void GPGLogout() {
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("LogoutGooglePlayServices");
		}

		/// <summary>
		/// Runs until the plugin's non-empty string is handed to CrossPromotionManager, then never
		/// again; while the manager is missing, a later call tries again. A null from the plugin
		/// passes the empty check and is handed over too.
		/// </summary>
		private void InitCrossPromotion() {			
			// Once set, the flag makes later calls, including those from
			// onAdsServerRequestCompleted, do nothing.
			if (!_crossPromotionInitialized) {
				AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
				string crossPromotionAds = pluginClass.CallStatic<string> ("GetCrossPromotionAds");
					
				// An empty string means the plugin has no data yet, so the flag stays false and a
				// later call can retry.
				if (crossPromotionAds != string.Empty) {
					Debug.Log ("IxviRo - Setting crossPromotionAds with line: "+ crossPromotionAds);
					// If the manager does not exist yet, the data is fetched and logged but
					// dropped, and the flag stays false so the next trigger fetches it again.
					if (CrossPromotionManager.GetInstance () != null) {
						CrossPromotionManager.GetInstance ().SetAds (crossPromotionAds);
						_crossPromotionInitialized = true;
					}
				}
			}
		}

		public void SetGameNotification(string title, string description, int time, int priority, int repeats, string iconName) {
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("AddGameNotification", title, description, time, priority, repeats, iconName);
		}

		/// <summary>
		/// Shorter overload that sends repeats as 0 and an empty icon name to the same native
		/// method.
		/// </summary>
		public void SetGameNotification(string title, string description, int time, int priority) {
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("AddGameNotification", title, description, time, priority, 0, string.Empty);
		}

		public void SetGameNotificationActive(bool aActive) {
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("SetGameNotificationActive", aActive);
		}

		public void ClearGameNotifications() {
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("ClearGameNotifications");
		}

		public void DailyRewardInit(bool aNotificate) {
			
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("DailyRewardInit", aNotificate);
		}

		public bool IsDailyRewardAvailable() {
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			return pluginClass.CallStatic<bool>("IsDailyRewardAvailable");
		}

		public string GetDailyRewardId() {
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			return pluginClass.CallStatic<string>("GetDailyRewardId");
		}

		public int GetDailyRewardValue() {
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			return pluginClass.CallStatic<int>("GetDailyRewardValue");
		}

		public string GetDailyRewardTitle() {
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			return pluginClass.CallStatic<string>("GetDailyRewardTitle");
		}

		public string GetDailyRewardDescription() {
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			return pluginClass.CallStatic<string>("GetDailyRewardDescription");
		}

		public void ShowCustomAd() {
			AndroidJavaClass ajc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject curAct = ajc.GetStatic<AndroidJavaObject>("currentActivity");
			AndroidJavaObject appContext = curAct.Call<AndroidJavaObject>("getApplicationContext");

			AndroidJavaObject pluginClass = new AndroidJavaClass ("com.bridadex.IxviRo");
			pluginClass.CallStatic("showCustomAd", 0);
		}

		/// <summary>
		/// Each call builds the activity and context handles, then logs the plugin's answer before
		/// returning it.
		/// </summary>
		public bool CanShowCustomAd(){
			bool returnValue = false;

			AndroidJavaClass ajc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject curAct = ajc.GetStatic<AndroidJavaObject>("currentActivity");
			AndroidJavaObject appContext = curAct.Call<AndroidJavaObject>("getApplicationContext");

			AndroidJavaObject pluginClass = new AndroidJavaClass ("com.bridadex.IxviRo");
			returnValue = pluginClass.CallStatic<bool>("isCustomAdAvailable");

			Debug.Log ("Return value on CanShowNativeAdFacebook: " + returnValue);

			return returnValue;
		}

		public void HideCustomAd(){
			AndroidJavaClass ajc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject curAct = ajc.GetStatic<AndroidJavaObject>("currentActivity");
			AndroidJavaObject appContext = curAct.Call<AndroidJavaObject>("getApplicationContext");

			AndroidJavaObject pluginClass = new AndroidJavaClass ("com.bridadex.IxviRo");
			pluginClass.CallStatic("hideNativeAd");
		}

		public string GetLanguageValue(string property,string langId,string defaultValue) {
			return string.Empty;		
		}

		/// <summary>
		/// Sends a fixed "-" as the plugin's second argument, whereas GetStringProperty lets the
		/// caller choose that argument.
		/// </summary>
		public string GetLanguageValue(string property) {
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			return pluginClass.CallStatic<string>("getBXvalues", property,"-");
		}

		public string GetApplicationLanguage()
		{
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			return pluginClass.CallStatic<string>("Getapplicationlanguage");
		}

		public void SetApplicationLanguage(string aLanguage)
		{
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("Setapplicationlanguage", aLanguage);
		}

		public void saveConsentAccepted(bool accepted) {
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("saveConsentAccepted", accepted);
		}

		public bool isConsentAccepted() {
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			return pluginClass.CallStatic<bool>("isConsentAccepted");
		}

		public void GPGShowLeaderboard(string id) {
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("ShowLeaderboard", id);
		}

		public void GPGShowLeaderboards() {
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("ShowLeaderboards");
		}

		/// <summary>
		/// The plugin receives the id first and the score second, the reverse of this method's
		/// parameter order.
		/// </summary>
		public void GPGReportScore(long score, string id) {
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("SubmitScore", id, score);
		}

		public void GPShowAchievements() {
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("ShowAchievements");
		}

		public void GPUnlockAchievement(string aAchievementId) {
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("UnlockAchievement", aAchievementId);
		}

		public void GPUnlockIncrementalAchievement(string aAchievementId, int aIncrement) {
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("UnlockIncrementalAchievement", aAchievementId, aIncrement);
		}

		/// <summary>
		/// defaultValue is handed to the plugin.
		/// </summary>
		public string GetStringProperty(string property,string defaultValue)
		{
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			return pluginClass.CallStatic<string>("GetStringProperty", property, defaultValue);
		}

		public int GetIntProperty(string property,int defaultValue)
		{
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			return pluginClass.CallStatic<int>("GetIntProperty", property, defaultValue);
		}

		/// <summary>
		/// The plugin answers by sending OnPromptResult to the GameObject named "IxviRo". Only
		/// one prompt callback is held at a time, and it stays set after it fires.
		/// </summary>
		public void Prompt(string title, string msg, System.Action<bool> callback)
		{
			m_promptCallback = callback;
			AndroidJavaObject pluginClass = new AndroidJavaClass("com.bridadex.IxviRo");
			pluginClass.CallStatic("ShowMsgWithCB", title, msg, "IxviRo", "OnPromptResult");
		}

		/// <summary>
		/// Parsed with bool.Parse like OnGetCoinsAdClosed, so only "true" or "false" in any case is
		/// accepted; with no stored callback the message is ignored.
		/// </summary>
		private void OnPromptResult( string param )
		{
			if( m_promptCallback != null )
			{
				m_promptCallback(bool.Parse(param));
			}
		}

		/// <summary>
		/// No duplicate check: a listener added twice is removed only once per RemoveListener call
		/// and receives each event twice.
		/// </summary>
		public void AddListener(IBXListener aListener)
		{
			_bxListeners.Add( aListener );
		}

		public void RemoveListener(IBXListener aListener)
		{
			// Matches by reference, and only the first match is removed.
			foreach (IBXListener listener in _bxListeners) {
				if (listener == aListener) {
					_bxListeners.Remove (listener);
					// Breaking right after Remove is needed because List<T>'s foreach throws
					// InvalidOperationException if it advances after the list has changed.
					break;
				}
			}
		}

		public void RemoveAllListener() {
			_bxListeners.Clear();
		}

		//Ad result calbacks
		private void onAdLoadClosedResult()
		{
			// Listeners are called in registration order; a listener that adds or removes
			// listeners from inside its handler changes the list during this foreach, and the loop
			// then throws InvalidOperationException.
			foreach (IBXListener lListener in _bxListeners) {
				lListener.onAdLoadClosed();
			}
		}

		private void onAdWinClosedResult()
		{
			foreach (IBXListener lListener in _bxListeners) {
				lListener.onAdWinClosed();
			}
		}

		private void onAdLoseClosedResult()
		{
			foreach (IBXListener lListener in _bxListeners) {
				lListener.onAdLoseClosed();
			}		}

		private void onAdExitClosedResult()
		{
			foreach (IBXListener lListener in _bxListeners) {
				lListener.onAdExitClosed();
			}		}

		/// <summary>
		/// Unlike the bool.Parse callbacks, this compares exactly with "true", so "True" or any
		/// other text counts as not completed; a null string throws NullReferenceException before
		/// any listener runs.
		/// </summary>
		private void onAdRewardedClosedResult (String data)
		{
			m_rewardedCompleted = data.Equals("true");
			foreach (IBXListener lListener in _bxListeners) {
				lListener.onAdRewardedClosed(m_rewardedCompleted);
			}		}

		private void onGPGLogin()
		{
			Debug.Log("IxviRo.cs - onGPGLogin()");
			foreach (IBXListener lListener in _bxListeners) {
				lListener.onGPGLogin();
			}
		}

		private void onGPGLogout()
		{
			Debug.Log("IxviRo.cs - onGPGLogout()");
			foreach (IBXListener lListener in _bxListeners) {
				lListener.onGPGLogout();
			}
		}

		/// <summary>
		/// Retries the cross-promotion handoff after the plugin's ads server request completes, for
		/// the case where Start found no data yet.
		/// </summary>
		private void onAdsServerRequestCompleted()
		{
			InitCrossPromotion();
		}

		/// <summary>
		/// The value is stored without clamping: anything of 1 or more lets every draw pass, and
		/// anything below 0 lets none pass.
		/// </summary>
		public void SetAdFrecuency(float frecuency) {
			if (m_debug) {
				Debug.Log (string.Format ("IxviRo.SetAdFrecuency({0})", frecuency));
			}
			m_adFrecuency = frecuency;
		}

		private bool ShouldAdBeShownByFrecuency() {
			// Random.Range with float bounds can return both 0 and 1, so a frequency of 0.25
			// passes about one call in four, and 0 passes only on an exact draw of 0.
			float randomFrecuency = UnityEngine.Random.Range (0f, 1f);
			if (m_debug) {
				Debug.Log (string.Format ("IxviRo.ShouldAdBeShownByFrecuency({0}, {1})", randomFrecuency, m_adFrecuency));
			}
			return (randomFrecuency <= m_adFrecuency);
		}

		public bool IsInGameBannerEnabled () {
			return false;
		}

	}
}
