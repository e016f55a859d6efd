/*
 * Keeps one object alive across scene loads, plays background audio and copies many of its
 * inspector references into static fields for other scripts. Start fills those statics and starts
 * the rain clip. Update swaps the clip and volume when a pongoSonido flag is set, clearing the
 * flag so the swap happens once. Each frame it also sets mute from PlayerPrefs: always muted while
 * "estoyEnNivel" is "SI", otherwise following "musica". On resuming from pause it reads the
 * application language from an external singleton and sets it back.
 */
using System;
using UnityEngine;

[Serializable]
public class indestructible : MonoBehaviour
{
	public AudioClip fondoLluvia;

	public AudioClip fondoBosque;

	public AudioClip fondoMusica1;

	/// <summary>
	/// These three flags are one-shot requests. If several are set in the same frame, each clip is
	/// assigned and played in turn, and the music clip, checked last, is the one left playing.
	/// </summary>
	[NonSerialized]
	public static bool pongoSonidoLluvia;

	[NonSerialized]
	public static bool pongoSonidoBosque;

	[NonSerialized]
	public static bool pongoSonidoMusica1;

	[NonSerialized]
	public static Texture imagenTransparente;

	public AudioClip paso1;

	public AudioClip infrarrojo;

	[NonSerialized]
	public static AudioClip pasoGlobal;

	[NonSerialized]
	public static AudioClip infrarrojoGlobal;

	[NonSerialized]
	public static Texture botonInfrarrojo;

	[NonSerialized]
	public static GUISkin guiSkinLetChica;

	[NonSerialized]
	public static string bonusSiDisparoAl;

	[NonSerialized]
	public static Texture estrella;

	[NonSerialized]
	public static GameObject balaSLOWMO;

	[NonSerialized]
	public static GameObject balaSLOWMOrapida;

	[NonSerialized]
	public static GameObject balaSLOWMOrapidaLejos;

	public GameObject balaSLOWMOTIONrapiLej;

	public GameObject balaSLOWMOTIONrapi;

	public GameObject balaSLOWMOTION;

	public GUISkin guiSkinLetraChic;

	public Texture botonInfra;

	public Texture estrella1;

	public Texture marcoBlanco;

	public Texture fondoBZoom;

	[NonSerialized]
	public static Texture marcoBlancoG;

	public Texture fondoEnrejado;

	[NonSerialized]
	public static Texture fondoEnrejadoGlob;

	[NonSerialized]
	public static Texture FondoZoom;

	public Texture barraCarga;

	[NonSerialized]
	public static Texture barraCargaGlobal;

	public Texture marcoCronometro;

	[NonSerialized]
	public static Texture marcoCronometroGlob;

	public indestructible()
	{
	}

	 void Start()
	{
		marcoCronometroGlob = marcoCronometro;
		FondoZoom = fondoBZoom;
		fondoEnrejadoGlob = fondoEnrejado;
		barraCargaGlobal = barraCarga;
		base.GetComponent<AudioSource>().clip = fondoLluvia;
		base.GetComponent<AudioSource>().Play();
		base.GetComponent<AudioSource>().volume = 1f;
		balaSLOWMOrapidaLejos = balaSLOWMOTIONrapiLej;
		estrella = estrella1;
		pasoGlobal = paso1;
		infrarrojoGlobal = infrarrojo;
		UnityEngine.Object.DontDestroyOnLoad(base.transform.gameObject);
		botonInfrarrojo = botonInfra;
		guiSkinLetChica = guiSkinLetraChic;
		marcoBlancoG = marcoBlanco;
		balaSLOWMO = balaSLOWMOTION;
		balaSLOWMOrapida = balaSLOWMOTIONrapi;
	}

	 void Update()
	{
		if (pongoSonidoLluvia)
		{
			pongoSonidoLluvia = false;
			base.GetComponent<AudioSource>().clip = fondoLluvia;
			base.GetComponent<AudioSource>().Play();
			base.GetComponent<AudioSource>().volume = 1f;
		}
		if (pongoSonidoBosque)
		{
			pongoSonidoBosque = false;
			base.GetComponent<AudioSource>().clip = fondoBosque;
			base.GetComponent<AudioSource>().Play();
			base.GetComponent<AudioSource>().volume = 0.6f;
		}
		if (pongoSonidoMusica1)
		{
			pongoSonidoMusica1 = false;
			base.GetComponent<AudioSource>().clip = fondoMusica1;
			base.GetComponent<AudioSource>().Play();
			base.GetComponent<AudioSource>().volume = 0.2f;
		}
		// A key that was never set reads as an empty string. So outside a level with "musica"
		// unset, neither branch runs and the previous mute state stays.
		if (PlayerPrefs.GetString("estoyEnNivel") != "SI")
		{
			if (PlayerPrefs.GetString("musica") == "SI")
			{
				base.GetComponent<AudioSource>().mute = false;
			}
			if (PlayerPrefs.GetString("musica") == "NO")
			{
				base.GetComponent<AudioSource>().mute = true;
			}
		}
		else
		{
			base.GetComponent<AudioSource>().mute = true;
		}
	}

	 void OnApplicationPause(bool pausado)
	{
		// Runs only on resume (pausado false). The language read is written back unchanged through
		// the same instance.
		if (!pausado)
		{
			Debug.Log("NO ESTA PAUSADO");
			string applicationLanguage = null;
			applicationLanguage = AlbeTix.IxviRo.IxviRo.GetInstance().GetApplicationLanguage();
			AlbeTix.IxviRo.IxviRo.GetInstance().SetApplicationLanguage(applicationLanguage);
		}
	}
}
