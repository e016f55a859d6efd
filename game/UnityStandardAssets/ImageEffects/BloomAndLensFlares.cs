using UnityEngine;


namespace UnityStandardAssets.ImageEffects
{
	/// <summary>
	/// Lens flare styles and tweak modes, each with explicit integer values.
	/// </summary>
	public enum LensflareStyle34  {
		Ghosting = 0,
		Anamorphic = 1,
		Combined = 2,
	}
	
	
	public enum TweakMode34  {
		Basic = 0,
		Complex = 1,
	}
}
