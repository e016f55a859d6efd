/*
 * Acts as the central sound player. Other scripts raise its static flags, such as huboEscape from
 * the bear or ganoNivel from the menu. Each Update plays the matching clip on this object's
 * AudioSource and clears the flag. Clips play only while sonidosHabilitados is true, and that
 * field follows the fxSound preference every frame. When estoyEnMenu1 is set, it also fires a
 * rotating dinosaur roar on a timer.
 */
using UnityEngine;

[System.Serializable]
public class manejadorSonidosCamara : MonoBehaviour {


	public AudioClip alarma;
	public AudioClip trueno;
	public AudioClip gritoHombre;
	public AudioClip rugidoTrex;
	public AudioSource audio1;
	public AudioClip bloqueadoS;
	public AudioClip compraS;
	public AudioClip ganaNivS;
	public AudioClip swichCargar;
	public AudioClip disparo;
	public AudioClip escapando;
	public AudioClip explosion;
	public AudioClip swich;
	public bool sonidosHabilitados;
	public AudioClip paso;
	public AudioClip swichInfrarrojo;
	public AudioClip seleccion;
	public AudioClip rugidoDino;
	public AudioClip rugidoDino2;
	public AudioClip rugidoDino3;
	public AudioClip pasoDino;
	public AudioClip caidaArbol;
	public static bool huboRugidoTrex=false;
	public static bool huboPasoDino=false;
	public static bool huboCaidaArbol=false;	
	public static bool huboDisparo=false;	
	public static bool huboCargaArma=false;	
	public static bool ganoNivel=false;	
	public static bool compra=false;
	public static bool huboEscape=false;
	public static bool bloqueado=false;
	public static bool huboExplosion=false;
	public static bool huboSwich=false;
	public static bool huboPaso=false;
	public static bool huboSwichInfra=false;
	public static bool huboTrueno=false;
	public static bool huboSelecNivel=false;
	public bool huboRuidoDino=false;
	public static bool huboGritoMujer=false;
			public static bool huboGritoHombre=false;
	
	public AudioClip gritoMujer;
	public static bool disparoAlarma=false;
	public static bool rugir=false;
	public bool estoyEnMenu1;
	public float contador;
	public int contInt=0;
	

	// Use this for initialization
	public void Start () {
		// Starting at 10 makes the first menu roar come about 5 seconds in; each later roar waits
		// the full 15.
		contador=10;
		// These two clips come from indestructible's static fields and replace whatever was
		// assigned in the Inspector.
		swichInfrarrojo=indestructible.infrarrojoGlobal;
		paso=indestructible.pasoGlobal;
		
		
		// Only the background track on this AudioSource is stopped: muting the source would
		// silence the PlayOneShot effects too, which are controlled by sonidosHabilitados.
		if (PlayerPrefs.GetString ("musica") == "SI")
						GetComponent<AudioSource>().mute = false;
		if (PlayerPrefs.GetString ("musica") == "NO")
						GetComponent<AudioSource>().Stop();
		
		// Only "SI" is handled here; any other value leaves the Inspector setting until Update
		// reads "NO".
		if (PlayerPrefs.GetString ("fxSound") == "SI")
						sonidosHabilitados = true;
	}
	
	// Update is called once per frame
	public void Update () {

		// The preference is read every frame, so a settings change applies at once; a value other
		// than "SI" or "NO" keeps the previous setting.
		if (PlayerPrefs.GetString ("fxSound") == "SI")
			sonidosHabilitados = true;
		if (PlayerPrefs.GetString ("fxSound") == "NO")
			sonidosHabilitados = false;
		
		contador+=Time.deltaTime;
		if (estoyEnMenu1)
            if (contador>15)
                {
			  contador=0;
			  huboRuidoDino=true;}
		
		
		
		if (sonidosHabilitados)
		{
			if(huboGritoMujer)
			{	huboGritoMujer=false;
				GetComponent<AudioSource>().PlayOneShot(gritoMujer,1);
			}
            if(huboGritoHombre)
            {	huboGritoHombre=false;
				GetComponent<AudioSource>().PlayOneShot(gritoHombre,1);
			}
			if(huboCaidaArbol)
			{	huboCaidaArbol=false;
				GetComponent<AudioSource>().PlayOneShot(caidaArbol,1);
			}
			if(huboPasoDino)
			{	huboPasoDino=false;
				GetComponent<AudioSource>().PlayOneShot(pasoDino,1);
			}
			if(huboRugidoTrex)
			{	huboRugidoTrex=false;
				GetComponent<AudioSource>().PlayOneShot(rugidoTrex,1);
			}
			if(disparoAlarma)
			{	disparoAlarma=false;
				GetComponent<AudioSource>().PlayOneShot(alarma,1);
			}
			if(huboRuidoDino)
			{	huboRuidoDino=false;
				// contInt cycles 0, 1, 2 so that successive roars rotate through the three clips,
				// then wraps back to 0.
				if (contInt==0)
					GetComponent<AudioSource>().PlayOneShot(rugidoDino,1);
				if (contInt==1)
					GetComponent<AudioSource>().PlayOneShot(rugidoDino2,1);
				if (contInt==2)
					GetComponent<AudioSource>().PlayOneShot(rugidoDino3,1);
				contInt++;
				if (contInt >2)
					contInt=0;
			}
			// rugir always plays the first roar clip and does not advance the rotation.
			if(rugir)
			{	rugir=false;
				GetComponent<AudioSource>().PlayOneShot(rugidoDino,1);
			}
			
			if(huboSelecNivel)
			{	huboSelecNivel=false;
				GetComponent<AudioSource>().PlayOneShot(seleccion,1);
			}
			
			if(huboTrueno)
			{	huboTrueno=false;
				GetComponent<AudioSource>().PlayOneShot(trueno,1);
			}
			
			if(huboSwichInfra)
			{	huboSwichInfra=false;
				GetComponent<AudioSource>().PlayOneShot(swichInfrarrojo,1);
			}

			if(huboSwich)
			{	huboSwich=false;
				GetComponent<AudioSource>().PlayOneShot(swich,.5f);
			}
			
			if(huboPaso)
			{	huboPaso=false;
				GetComponent<AudioSource>().PlayOneShot(paso,1);
			}
			
			if(huboExplosion)
			{	huboExplosion=false;
				GetComponent<AudioSource>().PlayOneShot(explosion,1);
			}
			
			if (bloqueado)
			{	bloqueado=false;
				GetComponent<AudioSource>().PlayOneShot(bloqueadoS,1);
			}
			
			if (huboEscape)
			{	huboEscape=false;
				// The escape sound goes to the separate audio1 source and replaces its clip, so a
				// new request restarts it instead of layering a second copy.
				audio1.clip=escapando;
				audio1.Play();
			}
			
			if (huboDisparo)
			{	
				huboDisparo=false;
				GetComponent<AudioSource>().PlayOneShot(disparo,1);
			}
			if (huboCargaArma)
			{	
				huboCargaArma=false;
				GetComponent<AudioSource>().PlayOneShot(swichCargar,0.5f);
			}
			
			if (ganoNivel)
			{	
				ganoNivel=false;
				GetComponent<AudioSource>().PlayOneShot(ganaNivS,1);
			}
			if (compra)
			{	
				compra=false;
				GetComponent<AudioSource>().PlayOneShot(compraS,1);
			}
			
		}
		// These seven flags are cleared even when effects are off, so those requests are dropped.
		// The other static flags stay raised and play as soon as effects are turned back on.
		huboDisparo=false;
		huboCargaArma=false;
		ganoNivel=false;
		compra=false;
		huboEscape=false;
		bloqueado=false;	
		huboExplosion=false;
	}
}
