using System;
using System.Collections;
using UnityEngine;

namespace AlbeTix.IxviRo.CrossPromotion
{
	/// <summary>
	/// One cross-promotion ad: the destination it opens and the image it shows. It is available
	/// once its image has been downloaded.
	/// </summary>
	public class CrossPromotionAd
	{
		string _appDestination;
		string _imageUrl;
		Texture2D _image;

		public CrossPromotionAd(string appDestination, string imageUrl)
		{
			_appDestination = appDestination;
			_imageUrl = imageUrl;
		}

		public string AppDestination { get { return _appDestination; } }
		public Texture2D Image { get { return _image; } }

		public bool IsAvailable()
		{
			return _image != null;
		}

		/// <summary>
		/// Downloads the image, then calls back whether or not it arrived.
		/// </summary>
		public IEnumerator DownloadImage(Action callback)
		{
			WWW www = new WWW(_imageUrl);
			yield return www;
			if (string.IsNullOrEmpty(www.error))
				_image = www.texture;
			else
				Debug.Log("IxviRo - Error downloading cross promotion image " + _imageUrl + ": " + www.error);
			callback();
		}
	}
}
