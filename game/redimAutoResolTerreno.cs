/// <summary>
/// Chooses and applies the terrain heightmap pixel error, where a higher value draws the terrain
/// coarser and cheaper. The chosen value is kept in the static errorDePixel, which all instances
/// share, and is stored under the PlayerPrefs key "errorPixTerreno". Start settles the value, and
/// the object can then survive scene loads so OnLevelWasLoaded re-applies it to each new active
/// terrain. Update can lower the quality once, four seconds after the first run, if the measured
/// frame rate is too low.
/// </summary>
[System.Serializable]
public class redimAutoResolTerreno : UnityEngine.MonoBehaviour
{
	public bool prendido;
	public bool habilitAutoResol;
	public bool CambResolAutoXfps;
	public int limInfFPS;
	public bool resolALTA;
	public bool resolBAJA;
	public int testigoResol;
	public int valorFPSjuego;
	public bool habilitoSetEnMenu;
	/// <summary>
	/// Static, so Update, OnLevelWasLoaded and the static redimensionarTerreno all read the same
	/// value without needing an instance.
	/// </summary>
	[System.NonSerialized]
	public static int errorDePixel;
	public float contador;
	public virtual void Start()
	{
		contador = 0;
		// A stored 0 marks the first run: the automatic frame-rate check is armed only then, and
		// the key is set to 1 so later runs skip it.
		if (UnityEngine.PlayerPrefs.GetInt("errorPixTerreno") == 0)
		{
			if (habilitAutoResol)
			{
				CambResolAutoXfps = true;
			}
			UnityEngine.PlayerPrefs.SetInt("errorPixTerreno",1);
		}
		errorDePixel = UnityEngine.PlayerPrefs.GetInt("errorPixTerreno");
		// Only 1, 50 and 100 are accepted; any other stored number falls back to 1, the finest
		// terrain.
		if (((errorDePixel != 1) && (errorDePixel != 100)) && (errorDePixel != 50))
		{
			errorDePixel = 1;
		}
		// The key "primeraVezJuega" set to 10 makes this low-quality default apply only once.
		// resolALTA is checked after it, so it overrides the choice with 1.
		if (resolBAJA && (UnityEngine.PlayerPrefs.GetInt("primeraVezJuega") != 10))
		{
			UnityEngine.PlayerPrefs.SetInt("primeraVezJuega",10);
			errorDePixel = 100;
			UnityEngine.PlayerPrefs.SetInt("errorPixTerreno",errorDePixel);
		}
		if (resolALTA)
		{
			errorDePixel = 1;
			UnityEngine.PlayerPrefs.SetInt("errorPixTerreno",errorDePixel);
		}
		if (prendido)
		{
			UnityEngine.Object.DontDestroyOnLoad(this.transform.gameObject);
			UnityEngine.Terrain.activeTerrain.heightmapPixelError = errorDePixel;
		}
	}
	public virtual void Update()
	{
		testigoResol = errorDePixel;
		if (CambResolAutoXfps)
		{
			contador += UnityEngine.Time.deltaTime;
			// This is a one-shot check: the flag is cleared before the frame rate is compared. For
			// example, with limInfFPS 20 and a reading of 18, the value becomes 100, is saved and
			// is applied.
			if (contador >= 4)
			{
				CambResolAutoXfps = false;
				valorFPSjuego = UnityStandardAssets.Utility.FPSCounter.valorActualFPS;
				UnityEngine.MonoBehaviour.print(System.Convert.ToString("comparo FPS: > fps Del juego: ") + valorFPSjuego + "   fps limit inferior: " + limInfFPS);
				if (valorFPSjuego <= limInfFPS)
				{
					errorDePixel = 100;
					redimensionarTerreno();
					UnityEngine.MonoBehaviour.print(System.Convert.ToString("aplico baja resolucion: ") + errorDePixel);
				}
			}
		}
	}
	public virtual void OnLevelWasLoaded( int level )
	{
		if (prendido)
		{
			UnityEngine.MonoBehaviour.print(System.Convert.ToString("aplico Resolucion a terreno: ") + errorDePixel);
			UnityEngine.Terrain.activeTerrain.heightmapPixelError = errorDePixel;
		}
	}
	/// <summary>
	/// Saves and applies the current static value, so the choice persists into later sessions.
	/// </summary>
	public static  void redimensionarTerreno()
	{
		UnityEngine.PlayerPrefs.SetInt("errorPixTerreno",errorDePixel);
		UnityEngine.Terrain.activeTerrain.heightmapPixelError = errorDePixel;
	}
}
