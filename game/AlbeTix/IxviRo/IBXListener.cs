namespace AlbeTix.IxviRo
{
	/// <summary>
	/// Receives the plugin's results that IxviRo hands on to every listener added with AddListener.
	/// </summary>
	public interface IBXListener
	{
		void onAdLoadClosed();
		void onAdWinClosed();
		void onAdLoseClosed();
		void onAdExitClosed();
		void onAdRewardedClosed(bool completedVideo);
		void onGPGLogin();
		void onGPGLogout();
	}
}
