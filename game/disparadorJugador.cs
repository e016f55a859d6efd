/*
 * Spawns the player's bullets and picks the slow-motion variant. Each Update first handles the
 * static dispararSniper and disparar requests that other scripts set, then casts a ray forward to
 * refresh presaDetectada and distanciaPresa, so a shot uses the detection from the previous frame.
 * A sniper shot at a detected prey becomes a slow-motion shot only when slowmoActivado and
 * ultimaPresa are both true; otherwise a normal bullet is spawned and ruidoDeDisparo is
 * incremented half a second later.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class disparadorJugador : MonoBehaviour
{
	public GameObject balaJugador;

	public GameObject balaSLOW;

	public GameObject balaSLOWmasRapi;

	public GameObject balaSLOWrapiLEJOS;

	public GameObject fuego;

	[NonSerialized]
	public static int ruidoDeDisparo;

	public bool unaVez;

	[NonSerialized]
	public static bool disparar;

	[NonSerialized]
	public static bool dispararSniper;

	[NonSerialized]
	public static float distanciaPresa;

	public LayerMask layerPresas;

	public LayerMask partesBonus;

	[NonSerialized]
	public static bool presaDetectada;

	[NonSerialized]
	public static bool ultimaPresa;

	[NonSerialized]
	public static bool presaEscapando;

	public Texture fondo;

	public bool slowmoActivado;

	public Vector3 vectorPosicion;

	public disparadorJugador()
	{
	}

	public virtual void Start()
	{
		disparar = false;
		dispararSniper = false;
		ruidoDeDisparo = 0;
		// The inspector prefabs for the slow bullets are replaced by the ones held in
		// indestructible's static fields.
		balaSLOW = indestructible.balaSLOWMO;
		balaSLOWmasRapi = indestructible.balaSLOWMOrapida;
		balaSLOWrapiLEJOS = indestructible.balaSLOWMOrapidaLejos;
		// slowmoActivado stays false until 0.4 seconds of scaled time after Start, when it copies
		// vidasYpuntos.SLOWMO.
		StartCoroutine_Auto(preguntaSlomoActivo());
		presaEscapando = false;
		ultimaPresa = false;
	}

	public virtual void Update()
	{
		vectorPosicion = transform.position;
		GameObject balaCerca;
		GameObject balaLejos;
		RaycastHit impactoBonus;
		GameObject balaComun;
		// A lost level blocks sniper shots, but the disparar request below is still handled.
		if (dispararSniper && !vidasYpuntos.perdioNivel)
		{
			dispararSniper = false;
			sangradorBalaSlow.destruirYsangrar = false;
			if (presaDetectada)
			{
				if (slowmoActivado && ultimaPresa)
				{
					manejadorLuzInfrarrojo.desactivar = true;
					efectoRayosXTextura.hacerComun = true;
					manejadorCiervo.huboDisparoSlow = true;
					manejadorCiervoOrejon.huboDisparoSlow1 = true;
					manejadorJabali.huboDisparoSlow2 = true;
					apatosaurus.huboDisparo4Slow4 = true;
					parasaurolophus.huboDisparoSlow5 = true;
					triceratops.huboDisparo4Slow5 = true;
					allosaurio.huboDisparoSlow7 = true;
					manejador_persona.pausarPersonaje = true;
					// Under 17 units gets balaSLOW, over 25 the far prefab, and 17 to 25 inclusive
					// the faster one; a prey at 20 units gets balaSlowmoRapi.
					if (distanciaPresa < 17f)
					{
						balaCerca = (GameObject) UnityEngine.Object.Instantiate(balaSLOW, transform.position, transform.rotation);
						balaCerca.name = "balaSLOWMOcerca";
					}
					else
					{
						if (distanciaPresa > 25f)
						{
							balaLejos = (GameObject) UnityEngine.Object.Instantiate(balaSLOWrapiLEJOS, transform.position, transform.rotation);
							balaLejos.name = "balaSlowmoRapiLejos";
						}
						else
						{
							GameObject balaRapida;
							balaRapida = (GameObject) UnityEngine.Object.Instantiate(balaSLOWmasRapi, transform.position, transform.rotation);
							balaRapida.name = "balaSlowmoRapi";
						}
					}
				}
				else
				{
					StartCoroutine_Auto(sumarRuidoDeDisparo());
					balaComun = (GameObject) UnityEngine.Object.Instantiate(balaJugador, transform.position, transform.rotation);
					balaComun.name = "balaJugador";
				}
				impactoBonus = default(RaycastHit);
				// This ray reaches 150 units on the partesBonus layers and runs only when a prey
				// was detected; the nearest collider's tag picks the bonus, and any other tag
				// leaves vidasYpuntos.bonusXTiroAl as it was.
				if (Physics.Raycast(transform.position, transform.forward, out impactoBonus, 150f, partesBonus))
				{
					if (impactoBonus.collider.gameObject.tag == "pulmon")
					{
						Debug.Log("PULMON<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<");
						vidasYpuntos.bonusXTiroAl = "disparoPulmon";
					}

					if (impactoBonus.collider.gameObject.tag == "corazon")
					{
						Debug.Log("CORAZON<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<");
						vidasYpuntos.bonusXTiroAl = "disparoCorazon";
					}

					if (impactoBonus.collider.gameObject.tag == "cerebro")
					{
						Debug.Log("CEREBRO<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<");
						vidasYpuntos.bonusXTiroAl = "disparoCerebro";
					}
				}
			}
			else
			{
				StartCoroutine_Auto(sumarRuidoDeDisparo());
				balaComun = (GameObject) UnityEngine.Object.Instantiate(balaJugador, transform.position, transform.rotation);
				balaComun.name = "balaJugador";
			}
		}

		GameObject balaNormal;
		// A plain disparar request ignores prey detection and spawns a normal bullet named "bala".
		if (disparar)
		{
			StartCoroutine_Auto(sumarRuidoDeDisparo());
			disparar = false;
			balaNormal = (GameObject) UnityEngine.Object.Instantiate(balaJugador, transform.position, transform.rotation);
			balaNormal.name = "bala";
		}

		RaycastHit impactoPresa;
		impactoPresa = default(RaycastHit);
		// If the ray hits something on the prey layer that is not tagged "presa", no prey is
		// detected and the distance keeps its previous value.
		if (Physics.Raycast(transform.position, transform.forward, out impactoPresa, 200f, layerPresas))
		{
			if (impactoPresa.collider.gameObject.tag == "presa")
			{
				presaDetectada = true;
				distanciaPresa = impactoPresa.distance;
			}
			else
				presaDetectada = false;
		}
		else
		{
			presaDetectada = false;
		}

		return;
	}

	public virtual IEnumerator preguntaSlomoActivo()
	{
		yield return new WaitForSeconds(0.4f);
		slowmoActivado = vidasYpuntos.SLOWMO;
	}

	public virtual IEnumerator sumarRuidoDeDisparo()
	{
		// WaitForSeconds counts scaled time, so the increment comes later while slow motion is on.
		yield return new WaitForSeconds(0.5f);
		ruidoDeDisparo++;
	}
}
