using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	/// <summary>
	/// Anti-aliasing modes, each pinned to an explicit integer value.
	/// </summary>
	public enum AAMode
	{
		FXAA2 = 0,
		FXAA3Console = 1,
		FXAA1PresetA = 2,
		FXAA1PresetB = 3,
		NFAA = 4,
		SSAA = 5,
		DLAA = 6,
	} 
}
