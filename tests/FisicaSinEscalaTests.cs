/*
 * Exercises the unscaled physics: bodies that move by velocity, acceleration and drag while
 * Time.timeScale is 0 and that raise Enter, Stay and Exit collision messages. Each body also
 * carries Contactos, which logs those messages by name and keeps the contact data. The tests
 * compare that log and the contact points and normals to within 0.01. Spheres and boxes are tried
 * in 3D, and circles and boxes in 2D with Is3D off.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class FisicaSinEscalaTests
{
	// Keeps what the unscaled physics sends to its object.
	public class Contactos : MonoBehaviour
	{
		/// <summary>
		/// Enter and Exit entries name the other object; a run of Stay messages logs one Stay,
		/// since a new one is added only when the last entry differs.
		/// </summary>
		public readonly List<string> vistos = new List<string>();
		/// <summary>
		/// Holds the contacts from Enter and Stay in arrival order; Exit adds none.
		/// </summary>
		public readonly List<UnscaledCollision> colisiones = new List<UnscaledCollision>();
		void OnUnscaledCollisionEnter(UnscaledCollision c) { vistos.Add("Enter " + c.otherObject.name); colisiones.Add(c); }
		void OnUnscaledCollisionStay(UnscaledCollision c) { if (vistos[vistos.Count - 1] != "Stay") vistos.Add("Stay"); colisiones.Add(c); }
		void OnUnscaledCollisionExit(UnscaledCollision c) { vistos.Add("Exit " + c.otherObject.name); }
	}

	static void Nueva()
	{
		Escena.Nueva();
		new GameObject("UnscaledPhysicsController").AddComponent<UnscaledPhysicsController>();
	}

	static UnscaledPhysicsObject Cuerpo<T>(string nombre, Vector3 posicion, bool es3D = true) where T : Component
	{
		GameObject objeto = new GameObject(nombre);
		objeto.transform.position = posicion;
		objeto.AddComponent<T>();
		objeto.AddComponent<Contactos>();
		UnscaledPhysicsObject cuerpo = objeto.AddComponent<UnscaledPhysicsObject>();
		cuerpo.Is3D = es3D;
		return cuerpo;
	}

	static Contactos De(UnscaledPhysicsObject cuerpo) { return cuerpo.GetComponent<Contactos>(); }

	static void Cerca(Vector3 esperado, Vector3 visto)
	{
		Assert.True((esperado - visto).magnitude < 0.01f, "esperado " + esperado + ", visto " + visto);
	}

	[Fact]
	public void SeMueveConVelocidadAceleracionYFrenadoAunEnPausa()
	{
		Nueva();
		UnscaledPhysicsObject libre = Cuerpo<SphereCollider>("libre", Vector3.zero);
		UnscaledPhysicsObject frenado = Cuerpo<SphereCollider>("frenado", new Vector3(0, 10, 0));
		// Set after Awake, before Start, as a thrown object is.
		libre.velocity = new Vector3(3, 0, 0);
		libre.acceleration = new Vector3(0, -1, 0);
		frenado.velocity = new Vector3(3, 0, 0);
		frenado.drag = 3;
		// timeScale 0 shows that the motion does not depend on scaled time.
		Time.timeScale = 0;

		Engine.RunFrames(30);

		Assert.Equal(3, libre.transform.position.x, 2);
		// In one second of 30 frames, x moves 3 and the acceleration of -1 takes vy to -1.
		Assert.Equal(-1, libre.velocity.y, 2);
		// Drag 3 takes a tenth of the speed each 1/30 s frame: 3 * 0.9^30.
		Assert.Equal(0.127f, frenado.velocity.x, 2);
		Assert.InRange(frenado.transform.position.x, 0.8f, 0.9f);
		// The two bodies start 10 apart and never meet, so nothing is logged.
		Assert.Empty(De(libre).vistos);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void DosEsferasSeTocanSiguenTocandoseYSeSueltan()
	{
		Nueva();
		UnscaledPhysicsObject a = Cuerpo<SphereCollider>("a", Vector3.zero);
		UnscaledPhysicsObject b = Cuerpo<SphereCollider>("b", new Vector3(1.5f, 1.5f, 0));
		Engine.RunFrame();
		// a and b start about 2.12 apart; a moves toward b at (1, 1, 0) until a contact is logged,
		// then is stopped.
		Time.timeScale = 0;
		a.velocity = new Vector3(1, 1, 0);

		Assert.True(Escena.Hasta(() => De(a).vistos.Count > 0, 2));
		a.velocity = Vector3.zero;
		UnscaledCollision contacto = De(a).colisiones[0];
		Assert.Equal("Enter b", De(a).vistos[0]);
		Assert.Same(a, contacto.thisObject);
		Assert.Same(b, contacto.otherObject);
		// On b's surface, facing a along the line of centres.
		Vector3 haciaB = (b.transform.position - a.transform.position).normalized;
		Cerca(-haciaB, contacto.normal);
		Cerca(b.transform.position - haciaB * 0.5f, contacto.point);
		Assert.Equal(new[] { "Enter a" }, De(b).vistos);

		// Three frames in contact add one Stay, and moving a away at (-3, -3, 0) then ends the
		// contact with an Exit on both sides.
		Engine.RunFrames(3);
		a.velocity = new Vector3(-3, -3, 0);
		Engine.RunFrames(10);

		Assert.Equal(new[] { "Enter b", "Stay", "Exit b" }, De(a).vistos);
		Assert.Equal(new[] { "Enter a", "Stay", "Exit a" }, De(b).vistos);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void UnaEsferaContraUnaCajaYSinColisionesMientrasSeLaDesactiva()
	{
		Nueva();
		UnscaledPhysicsObject esfera = Cuerpo<SphereCollider>("esfera", new Vector3(0, 0.9f, 0));
		UnscaledPhysicsObject caja = Cuerpo<BoxCollider>("caja", Vector3.zero);
		Engine.RunFrame();

		Assert.Equal(new[] { "Enter caja" }, De(esfera).vistos);
		// At y 0.9 the sphere overlaps the box top, so the point lies at y 0.5 with an upward
		// normal.
		Cerca(new Vector3(0, 0.5f, 0), De(esfera).colisiones[0].point);
		Cerca(Vector3.up, De(esfera).colisiones[0].normal);
		// A box finds no contacts of its own.
		Assert.Empty(De(caja).vistos);

		// The centre inside the box: the contact is the centre itself.
		esfera.transform.position = new Vector3(0, 0.2f, 0);
		Engine.RunFrame();
		Cerca(new Vector3(0, 0.2f, 0), De(esfera).colisiones[1].point);

		esfera.SetCollisionDisabled(true);
		Engine.RunFrames(3);
		// While collision is disabled nothing new is recorded, so the count stays at 2.
		Assert.Equal(2, De(esfera).colisiones.Count);

		esfera.SetCollisionDisabled(false);
		Engine.RunFrame();
		// Re-enabling starts a new Enter, with no Exit logged in between.
		Assert.Equal(new[] { "Enter caja", "Stay", "Enter caja" }, De(esfera).vistos);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void EnDosDimensionesUnCirculoTocaOtroCirculoYUnaCaja()
	{
		Nueva();
		UnscaledPhysicsObject a = Cuerpo<CircleCollider2D>("a", Vector3.zero, false);
		// 0.6 on both axes puts b about 0.85 from a, so they touch on the first frame.
		UnscaledPhysicsObject b = Cuerpo<CircleCollider2D>("b", new Vector3(0.6f, 0.6f, 0), false);
		Cuerpo<BoxCollider2D>("caja", new Vector3(-0.9f, 0, 0), false);
		UnscaledPhysicsObject suelo = Cuerpo<BoxCollider2D>("suelo", new Vector3(0, -0.9f, 0), false);
		suelo.GetComponent<BoxCollider2D>().size = new Vector2(0.6f, 1);
		Engine.RunFrame();

		// One Enter for each other body, in the order b, caja, suelo.
		Assert.Equal(new[] { "Enter b", "Enter caja", "Enter suelo" }, De(a).vistos);
		Vector3 haciaB = b.transform.position.normalized;
		Cerca(-haciaB, De(a).colisiones[0].normal);
		Cerca(b.transform.position - haciaB * 0.5f, De(a).colisiones[0].point);
		// The box is met by the ray to the right from the circle's left edge, inside the box.
		Cerca(new Vector3(-0.5f, 0, 0), De(a).colisiones[1].point);
		Cerca(Vector3.right, De(a).colisiones[1].normal);
		// A narrow box below is met by the ray down across the circle, on its top.
		Cerca(new Vector3(0, -0.4f, 0), De(a).colisiones[2].point);
		Cerca(Vector3.up, De(a).colisiones[2].normal);
		Assert.Equal(new[] { "Enter a" }, De(b).vistos);

		// Moving b far away ends only that contact: caja and suelo remain, logged as a single Stay
		// before Exit b.
		b.transform.position = new Vector3(3, 3, 0);
		Engine.RunFrame();
		Assert.Equal(new[] { "Enter b", "Enter caja", "Enter suelo", "Stay", "Exit b" }, De(a).vistos);
		Assert.Empty(Engine.errors);
	}
}
