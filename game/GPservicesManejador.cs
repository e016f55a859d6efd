/*
 * Forwards gameplay events to Google Play Games achievements and leaderboards through the
 * singleton returned by AlbeTix.IxviRo.IxviRo.GetInstance(). Every method is static, so callers
 * need no reference to this component; the component's own Start only keeps it alive across scene
 * loads. Incremental achievements get a step count, one-off achievements are unlocked by ID, and
 * leaderboards get an absolute score. The IDs are static strings shared by all callers and passed
 * through unchanged.
 */
using UnityEngine;

public class GPservicesManejador : MonoBehaviour {
	
	/// <summary>
	/// The two headers and the info text area are editor annotations; nothing in this class reads
	/// info.
	/// </summary>
	[Header("=== MANEJADOR DEL STORE =====")]	
	[Header("=== MANEJADOR GP services =====")]	
	[TextArea(6,10)]
	public string info;
	
	//achievements Ids
	[System.NonSerializedAttribute] public static string IDachievPersonaObjetivo = "ACHIEVEMENT_ID_PERSONA_OBJETIVO";
	/// <summary>
	/// Unity never serializes static fields, so these IDs are not set in the Inspector; each comes
	/// from its initializer unless code assigns it at runtime.
	/// </summary>
	[System.NonSerializedAttribute] public static string IDachievSNIPERSmuertos = "ACHIEVEMENT_ID_SNIPERS_MUERTOS";
	[System.NonSerializedAttribute] public static string IDachievTROFEOS = "ACHIEVEMENT_ID_TROFEOS";
	[System.NonSerializedAttribute] public static string IDachievDIAMANTES = "ACHIEVEMENT_ID_DIAMANTES";
	[System.NonSerializedAttribute] public static string IDachievRusK50 = "ACHIEVEMENT_ID_RUSK50";
	[System.NonSerializedAttribute] public static string IDachievClassicHyR = "ACHIEVEMENT_ID_CLASSIC_HYR";
	[System.NonSerializedAttribute] public static string IDachievLittleJack = "ACHIEVEMENT_ID_LITTLE_JACK";
	[System.NonSerializedAttribute] public static string IDachievGranDino;
	[System.NonSerializedAttribute] public static string IDachievSNIPERS775 = "ACHIEVEMENT_ID_SNIPERS775";
	[System.NonSerializedAttribute] public static string IDachievDINOSAURIO;
	
	//leaderboards Ids
	[System.NonSerializedAttribute] public static string IDsniperLeaderboard = "LEADERBOARD_ID_SNIPER";
	/// <summary>
	/// Leaderboard IDs go to GPGReportScore below, which takes the score first and the ID second,
	/// the reverse of the achievement calls.
	/// </summary>
	[System.NonSerializedAttribute] public static string IDcantObjetivosAlcanzados = "LEADERBOARD_ID_OBJETIVOS_ALCANZADOS";
	
	// Use this for initialization
	void Start () {
		// Keeps this object when Application.LoadLevel replaces the scene; nothing here checks for
		// an existing copy, so a copy placed in another scene would persist as well.
		DontDestroyOnLoad(transform.gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	
	/// <summary>
	/// Adds one step to the same achievement counter as matePersonaObjetivo, so both events advance
	/// a single achievement.
	/// </summary>
	public static void mateOtroCiervo(){
		Debug.Log ("MATE UN CIERVO!  google play > e incremento achievement");
		AlbeTix.IxviRo.IxviRo.GetInstance().GPUnlockIncrementalAchievement(GPservicesManejador.IDachievPersonaObjetivo,1);
	}
	public static void matePersonaObjetivo(){
		Debug.Log ("MATE OTRA PERSONA OBJETIVO!  google play > e incremento achievement");
		AlbeTix.IxviRo.IxviRo.GetInstance().GPUnlockIncrementalAchievement(GPservicesManejador.IDachievPersonaObjetivo,1);
	}
	/// <summary>
	/// Bears and snipers likewise share one incremental achievement, each kill adding 1.
	/// </summary>
	public static void mateOtroOso(){
		Debug.Log ("MATE UN OSO!  google play >  incremento achievement");
		AlbeTix.IxviRo.IxviRo.GetInstance().GPUnlockIncrementalAchievement(GPservicesManejador.IDachievSNIPERSmuertos,1);
	}
	public static void mateOtroSniper(){
		Debug.Log ("MATE OTRO SNIPER!  google play >  incremento achievement");
		AlbeTix.IxviRo.IxviRo.GetInstance().GPUnlockIncrementalAchievement(GPservicesManejador.IDachievSNIPERSmuertos,1);
	}
	public static void mateOtroDinosaurio(){
		Debug.Log ("MATE UN DINOSAURIO!  google play >  incremento achievement");
		AlbeTix.IxviRo.IxviRo.GetInstance().GPUnlockIncrementalAchievement(GPservicesManejador.IDachievDINOSAURIO,1);
	}
	/// <summary>
	/// cantidad is passed as the step count, so a reward of 3 trophies advances the achievement by
	/// 3 in one call.
	/// </summary>
	public static void sumoTrofeos(int cantidad){
		Debug.Log ("SUME TROFEOS!  google play >  incremento achievement x: "+cantidad);
		AlbeTix.IxviRo.IxviRo.GetInstance().GPUnlockIncrementalAchievement(GPservicesManejador.IDachievTROFEOS,cantidad);
	}
	public static void sumoUnDiamante(int cantidad){
		Debug.Log ("SUME DIAMANTE!  google play >  incremento achievement X: "+cantidad);
		AlbeTix.IxviRo.IxviRo.GetInstance().GPUnlockIncrementalAchievement(GPservicesManejador.IDachievDIAMANTES,cantidad);
	}
	public static void compreRusK50(){
		Debug.Log ("COMPRE RUSK50!  google play > achievement");
		AlbeTix.IxviRo.IxviRo.GetInstance().GPUnlockAchievement(GPservicesManejador.IDachievRusK50);
	}
	public static void compreClassicHyR(){
		Debug.Log ("COMPRE CLASSIC H&R! google play > achievement");
		AlbeTix.IxviRo.IxviRo.GetInstance().GPUnlockAchievement(GPservicesManejador.IDachievClassicHyR);
	}
	public static void compreLittleJack(){
		Debug.Log ("COMPRE LITTLE JACK! google play > achievement");
		AlbeTix.IxviRo.IxviRo.GetInstance().GPUnlockAchievement(GPservicesManejador.IDachievLittleJack);	
	}
	public static void compreSNIPERS775(){
		Debug.Log ("COMPRE SNIPER S775! google play > achievement");
		AlbeTix.IxviRo.IxviRo.GetInstance().GPUnlockAchievement(GPservicesManejador.IDachievSNIPERS775);
	}
	public static void mateAlGranDino(){
		Debug.Log ("MATE AL GRAN DINO! google play > achievement");
		AlbeTix.IxviRo.IxviRo.GetInstance().GPUnlockAchievement(GPservicesManejador.IDachievGranDino);
	}
	
	/// <summary>
	/// Reports numero as the score itself, so the leaderboard receives the new hunter level, not an
	/// increase.
	/// </summary>
	public static void aumenteHunterLevelA(int numero){
		Debug.Log ("SUBIO DE NIVEL HUNTER!  google play >  reporto leaderboard NUEVO nivel de cazador > "+numero);
		AlbeTix.IxviRo.IxviRo.GetInstance().GPGReportScore(numero,GPservicesManejador.IDsniperLeaderboard);
	}
	/// <summary>
	/// The running total is kept in PlayerPrefs and the whole total is reported, not the delta.
	/// With a stored total of 7 and cantidad = 3, the saved and reported score are both 10.
	/// </summary>
	public static void aumenteCantPresasA(int cantidad){
		// GetInt returns 0 for a missing key, so the first call starts the total from 0; the total
		// is read again after SetInt so the log and the report both use the saved value.
		PlayerPrefs.SetInt("cantidadTotalPresas", PlayerPrefs.GetInt("cantidadTotalPresas") + cantidad);
		Debug.Log ("SUBIO CANTIDAD DE ASESINADOS!  google play >  reporto leaderboard NUEVA cantidad presas > "+PlayerPrefs.GetInt("cantidadTotalPresas").ToString());
		AlbeTix.IxviRo.IxviRo.GetInstance().GPGReportScore(PlayerPrefs.GetInt("cantidadTotalPresas"),GPservicesManejador.IDcantObjetivosAlcanzados);
	}
}
