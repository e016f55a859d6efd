using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	/// <summary>
	/// Bloom blend modes and the HDR choice, each with explicit integer values.
	/// </summary>
	public enum BloomScreenBlendMode 
	{
		Screen = 0,
		Add = 1,
	}
	

	public enum HDRBloomMode
	{
		Auto = 0,
		On = 1,
		Off = 2,
	}
}
