using UnityEngine;
using UnityEngine.UI;

namespace AlbeTix.IxviRo.CrossPromotion
{
	/// <summary>
	/// The view of one cross-promotion ad. It asks the manager for the next ready ad and shows it
	/// as a bubble; a tap on the ad opens its destination, and a tap on the background leaves
	/// bubble mode.
	/// </summary>
	public class CrossPromotionController : MonoBehaviour
	{
		public RawImage adImage;
		public GameObject adView;
		CrossPromotionAd _currentAd;
		bool _backgroundTouched;

		void Start ()
		{
			if (CrossPromotionManager.GetInstance () != null) {
				CrossPromotionManager.GetInstance ().RestartAdSequence ();
				CrossPromotionManager.GetInstance ().GetNextAd (ShowAd);
			}
		}

		void ShowAd (CrossPromotionAd crossPromotionAd)
		{
			_currentAd = crossPromotionAd;
			if (adImage != null)
				adImage.texture = crossPromotionAd.Image;
			if (adView != null)
				adView.SetActive (true);
			CrossPromotionManager.GetInstance ().isInBubbleMode = true;
		}

		public void OnAdTouch ()
		{
			if (_currentAd != null)
				Application.OpenURL (_currentAd.AppDestination);
		}

		public void OnBackgroundTouch ()
		{
			_backgroundTouched = true;
		}

		public void OnBackgroundRelease ()
		{
			if (!_backgroundTouched)
				return;
			_backgroundTouched = false;
			if (adView != null)
				adView.SetActive (false);
			if (CrossPromotionManager.GetInstance () != null)
				CrossPromotionManager.GetInstance ().isInBubbleMode = false;
		}
	}
}
