/*
 * Holds one persistent instance that parses a '#'-separated list of cross-promotion ads, downloads
 * their images one at a time through coroutines, and hands available ads out in order to a single
 * waiting callback. The first public GetNextAd call starts the download chain. Each finished
 * download either advances _downloadIndex or removes the failed ad. It then retries the waiting
 * callback and starts the next download. _currentIndex is the next ad to hand out and can be reset
 * to replay the sequence.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AlbeTix
{
	namespace IxviRo
	{
		namespace CrossPromotion
		{
			public class CrossPromotionManager : MonoBehaviour
			{
				static CrossPromotionManager s_instance = null;
				bool isInitialized = false;

				List<CrossPromotionAd> _adsList;
				/// <summary>
				/// Index of the ad whose image is downloaded next; failed ads are removed, so every
				/// ad before it has downloaded.
				/// </summary>
				int _downloadIndex;
				bool _imagesDownloadStarted;
				/// <summary>
				/// Next ad to hand out; it only advances when that ad is available.
				/// </summary>
				int _currentIndex;
				public bool isInBubbleMode = false;

				public delegate void GetNextAdDelegate(CrossPromotionAd crossPromotionAd);
				/// <summary>
				/// Only one request waits at a time, so a new GetNextAd call replaces an earlier
				/// request that was not yet answered.
				/// </summary>
				GetNextAdDelegate _getNextAdCallback;

				public bool IsInitialized
				{
					get {return isInitialized;}
					set {isInitialized = value;}
				}

				public int AdsDownloaded
				{
					get { return _downloadIndex; }
				}

				public static CrossPromotionManager GetInstance ()
				{
					return s_instance;
				}

				void Awake ()
				{
					// Any later copy of this component destroys its own GameObject, so one
					// instance survives scene loads.
					if (s_instance == null) {
						s_instance = this;
						DontDestroyOnLoad (gameObject);
						Initialize ();
					} else {
						Destroy (gameObject);
					}
				}

				void Initialize ()
				{
					this.isInitialized = false;
					this._adsList = new List<CrossPromotionAd>();
					isInBubbleMode = false;
				}

				/// <summary>
				/// The format is a count, then one destination and one image URL per ad, separated
				/// by '#'. "2#a#x#b#y" adds two ads. On a parse error, ads added before the failure
				/// stay and IsInitialized is unchanged. Each call appends, and a started download
				/// chain that has no ad left to download goes on with the new ones.
				/// </summary>
				public void SetAds (String crossPromotionString)
				{
					// Read before parsing. It is true only when the chain was started and reached
					// the end of the list, so no download is running and appended ads need an
					// explicit restart; a running chain reaches them by itself.
					bool downloadIdle = _imagesDownloadStarted && _downloadIndex == _adsList.Count;
					try{
						string[] crossPromotionStrings = crossPromotionString.Split('#');
						int index = 0;
						int adCount = int.Parse(crossPromotionStrings[index]);
						index++;
						for(int i=0; i<adCount; i++)
						{
							string appDestination = crossPromotionStrings[index];
							index++;
							string imageUrl = crossPromotionStrings[index];
							index++;
							CrossPromotionAd cpAd = new CrossPromotionAd(appDestination, imageUrl);
							this._adsList.Add(cpAd);
							Debug.Log("IxviRo - Ad correclty added to crossPromotion ads list");
						}
						this.isInitialized = true;
					}catch(Exception ex){
						Debug.Log("IxviRo - Error parsing cross promotion ads: " + ex.ToString());
					}
					if (downloadIdle)
						DownloadNextAdImage ();
				}

				void DownloadNextAdImage()
				{
					if (_downloadIndex < _adsList.Count)
						StartCoroutine (_adsList [_downloadIndex].DownloadImage (ImageDownloadedCallback));
				}

				public void ImageDownloadedCallback()
				{
					// Removing a failed ad shifts the next ad into the same index, so the index is
					// not advanced in that case.
					if(_adsList[_downloadIndex].IsAvailable())
						_downloadIndex = _downloadIndex + 1;
					else
					{
						_adsList.RemoveAt(_downloadIndex);
					}
					// The ad at _currentIndex may have just become available, so a waiting request
					// is retried here.
					GetNextAd();
					DownloadNextAdImage ();
				}

				public void GetNextAd(GetNextAdDelegate callback)
				{
					if (!_imagesDownloadStarted) {
						_imagesDownloadStarted = true;
						DownloadNextAdImage ();
					}

					_getNextAdCallback = callback;
					GetNextAd ();
				}

				void GetNextAd()
				{
					// If the next ad is not available yet, the callback stays stored until a later
					// download retries it.
					if(_getNextAdCallback != null && _currentIndex < _adsList.Count && _adsList[_currentIndex].IsAvailable())
					{
						int currentIndex = _currentIndex;
						// The stored callback is cleared before it is invoked, so a callback that
						// requests another ad keeps its new request.
						GetNextAdDelegate callback = _getNextAdCallback;
						_currentIndex++;
						_getNextAdCallback = null;
						callback(_adsList[currentIndex]);
					}
				}

				public void RestartAdSequence()
				{
					// Only the hand-out position resets; downloaded ads and the download chain are
					// untouched.
					_currentIndex = 0;
				}

				public void ExitBubbleMode()
				{
					// Each controller in the scene receives a background touch followed by a
					// release.
					CrossPromotionController[] cpControllers = FindObjectsOfType<CrossPromotionController>();

					foreach(CrossPromotionController cpController in cpControllers){
						cpController.OnBackgroundTouch();
						cpController.OnBackgroundRelease();
					}
				}
			}
		}

	}
}
