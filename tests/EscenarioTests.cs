/*
 * Checks the scene's small behaviours one at a time: movers, rotators, camera sways, light and
 * water oscillation, a random tint and menu animal animations. It also covers a timed disable, the
 * raptor's states, waypoint switching and a clock that outlives scene loads. Each test starts a
 * fresh scene, builds objects through Con and runs a number of frames or seconds. It then compares
 * transforms, animations or fields with values worked out for that elapsed time, where thirty
 * frames make one second.
 */
using UnityEngine;
using Xunit;

public class EscenarioTests
{
	/// <summary>
	/// Adds the extra component types before T, so they are already on the object when T is added;
	/// the object carries the given name, which Vive looks up later.
	/// </summary>
	static T Con<T>(string nombre, params System.Type[] otros) where T : Component
	{
		GameObject objeto = new GameObject(nombre);
		foreach (System.Type tipo in otros) objeto.AddComponent(tipo);
		return Arranque.Marcadores(objeto.AddComponent<T>());
	}

	/// <summary>
	/// Alive means an object with the component's name can still be found, so names must be unique
	/// within a test.
	/// </summary>
	static bool Vive(Component c) { return GameObject.Find(c.name) != null; }

	[Fact]
	public void LosMovedoresAvanzanPorSusEjesYSeVanCuandoToca()
	{
		Escena.Nueva();
		movedorNube nube = Con<movedorNube>("nube");
		nube.velocidadNube = 2;
		movedorObjetos objetos = Con<movedorObjetos>("objetos");
		// Speed 1 on both y and z gives (0, 1, 1) after a second; destruirEn 1.5 makes it
		// disappear before the two-second check.
		objetos.moverEnY = objetos.moverEnZ = objetos.destruirLuego = true;
		objetos.velocidad = 1;
		objetos.destruirEn = 1.5f;
		// Advances along z at 3 a second and is also gone by two seconds.
		destruirObjetoEn avanza = Con<destruirObjetoEn>("avanza");
		avanza.avanzar = true;
		avanza.velocidad = 3;
		avanza.destruirEn = 1.5f;
		movedorBote bote = Con<movedorBote>("bote");
		// Moves toward negative x at 2 a second for tiempoQueSeMueve 1 second, hence x is -2 at
		// the first check.
		bote.velocidadBote = 2;
		bote.tiempoQueSeMueve = 1;
		lechusa buho = Con<lechusa>("buho", typeof(CharacterController), typeof(Animation));
		buho.soyBuhoEscenario = true;
		buho.velocidadVuelo = 1;

		Engine.RunFrames(30);
		Assert.Equal(2, nube.transform.position.x, 2);
		Assert.True((objetos.transform.position - new Vector3(0, 1, 1)).magnitude < 0.01f);
		Assert.Equal(3, avanza.transform.position.z, 2);
		Assert.Equal(-2, bote.transform.position.x, 1);
		Assert.Equal(4, buho.transform.position.z, 2);
		Assert.Equal("Owl_Flying_Wing_Beat_Slow", buho.GetComponent<Animation>().playing);

		Engine.RunSeconds(1);
		Assert.False(Vive(objetos));
		Assert.False(Vive(avanza));
		// The boat slows by 1 a second once its time is up, and coasts to a stop 2 further on.
		Engine.RunSeconds(2);
		Assert.Equal(0, bote.velocidadBote);
		Assert.InRange(bote.transform.position.x, -4.1f, -3.9f);

		// By 11 s the owl has left, while the cloud has no end time and stays.
		Engine.RunSeconds(7);
		Assert.False(Vive(buho));
		Assert.True(Vive(nube));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void LosRotadoresGiranSoloConElEscudoYLaCamaraSigueSuPunto()
	{
		Escena.Nueva();
		rotadorObjeto escudo = Con<rotadorObjeto>("escudo");
		// Only rotators with rotarEscudo set turn: 90 degrees a second on y here, 45 on x for the
		// copy, and none for quieto.
		escudo.rotarEscudo = escudo.rotarEnY = true;
		escudo.velocidadRot = 90;
		rotadorObjetos copia = Con<rotadorObjetos>("copia");
		copia.rotarEscudo = copia.rotarEnX = true;
		copia.velocidadRot = 45;
		rotadorObjeto quieto = Con<rotadorObjeto>("quieto");
		quieto.rotarEnY = true;
		quieto.velocidadRot = 90;
		Transform punto = new GameObject("punto").transform;
		punto.position = new Vector3(0, 0, 10);
		camaraMiraUnPunto camara = Con<camaraMiraUnPunto>("camara");
		camara.puntoQquieroMirar = punto;

		Engine.RunFrames(30);
		Assert.Equal(90, escudo.transform.eulerAngles.y, 1);
		Assert.Equal(45, copia.transform.eulerAngles.x, 1);
		Assert.Equal(Quaternion.identity, quieto.transform.rotation);

		punto.position = new Vector3(10, 0, 0);
		// The camera re-aims every frame: one frame after the point moves to +x, its forward is
		// Vector3.right.
		Engine.RunFrame();
		Assert.True((camara.transform.forward - Vector3.right).magnitude < 0.001f);
		Assert.Empty(Engine.errors);
	}

	/// <summary>
	/// Maps euler y from 0..360 to -180..180, so 330 reads as -30 and small turns to negative y
	/// compare as negatives.
	/// </summary>
	static float GiroY(Transform t) { float y = t.eulerAngles.y; return y > 180 ? y - 360 : y; }

	[Fact]
	public void ArrastrarGiraElObjetoDelMenuYSuGiroVuelveAlDeReposo()
	{
		Escena.Nueva();
		rotador modelo = Con<rotador>("modelo");
		Engine.RunFrames(15);
		// At rest it turns 60 degrees a second.
		Assert.Equal(-30, GiroY(modelo.transform), 1);

		modelo.transform.rotation = Quaternion.identity;
		Input.SetTouches(new Touch { phase = TouchPhase.Moved, position = new Vector2(500, 400), deltaPosition = new Vector2(20, 0) });
		Engine.RunFrame();
		// One rest turn (1 degree) and the drag: 20 px * speed 0.1 * 80 / 30.
		Assert.Equal(-1 - 20 * 0.1f * 80 / 30, GiroY(modelo.transform), 1);
		Assert.Equal(7, modelo.deltax);

		// Past the dead zone's start (1140 on a 1280 screen) the drag sets the speed only.
		modelo.transform.rotation = Quaternion.identity;
		Input.SetTouches(new Touch { phase = TouchPhase.Moved, position = new Vector2(1200, 400), deltaPosition = new Vector2(-20, 0) });
		Engine.RunFrame();
		// Past the dead zone the turn comes from the new deltax alone: -7 * 10 / 30 degrees in one
		// frame, with no added drag rotation.
		Assert.Equal(-7 * 10 / 30f, GiroY(modelo.transform), 1);
		Assert.Equal(-7, modelo.deltax);

		Input.SetTouches();
		Engine.RunSeconds(2.1f);
		// With no touch, deltax drifts from -7 back to about -3 within 2.1 s.
		Assert.InRange(modelo.deltax, -3.1f, -2.9f);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void LasCamarasSeMecenSobreSuPosicion()
	{
		Escena.Nueva();
		efectoCamaraMenuMuestra menu = Con<efectoCamaraMenuMuestra>("camaraMenu1");
		menu.soyMenu1 = true;
		Transform padre = new GameObject("padre").transform;
		padre.position = new Vector3(10, 0, 0);
		efectoCamaraMenuMuestra escena = Con<efectoCamaraMenuMuestra>("camaraEscena1");
		escena.soyEscena1 = true;
		escena.transform.parent = padre;
		efectoCamaraCamina camina = Con<efectoCamaraCamina>("camaraCamina");
		efectoCamaraCamina sinViento = Con<efectoCamaraCamina>("camaraSinViento");
		sinViento.desHabEfectoViento = true;

		Engine.RunFrames(30);
		// Both menu cameras swing by 0.7 * cos 0.2 on x after one second; the scene camera's
		// offsets are local, so its parent's 10 on x is added.
		float vaiven = 0.7f * Mathf.Cos(0.2f);
		Assert.True((menu.transform.position - new Vector3(33.4f + vaiven, 4.48f, -11.19f)).magnitude < 0.01f);
		Assert.True((escena.transform.position - new Vector3(10 - 1.37f + vaiven, 1.8f, -7.27f)).magnitude < 0.01f);
		// The walking camera sways by 0.1 * sin 2 on x and z at height 1; desHabEfectoViento keeps
		// the other one at its origin.
		float lado = 0.1f * Mathf.Sin(2);
		Assert.True((camina.transform.localPosition - new Vector3(lado, 1, lado)).magnitude < 0.01f);
		Assert.Equal(Vector3.zero, sinViento.transform.localPosition);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void LaLuzDireccionalOscilaConElCoseno()
	{
		Escena.Nueva();
		intensidadLuzDireccional sol = Con<intensidadLuzDireccional>("sol", typeof(Light));
		sol.luz = sol.GetComponent<Light>();
		Engine.RunFrames(30);
		Assert.Equal(Mathf.Cos(5) + 0.2f, sol.luz.intensity, 2);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ElAguaBajaSumaSuOlaALaEscalaCadaCuadro()
	{
		Escena.Nueva();
		efectoAguaLOW agua = Con<efectoAguaLOW>("agua");
		Engine.RunFrames(30);
		// After one second: 1 + 0.1 * sin 1 in x and 1 + 0.02 * sin 2 in z.
		Assert.InRange(agua.transform.localScale.x, 1.083f, 1.085f);
		// Only x and z carry a wave; y stays 1.
		Assert.Equal(1, agua.transform.localScale.y);
		Assert.InRange(agua.transform.localScale.z, 1.017f, 1.019f);
	}

	[Fact]
	public void ElColorAleatorioTineElSegundoMaterial()
	{
		Escena.Nueva();
		colorAleatorio[] pintados = new colorAleatorio[2];
		for (int i = 0; i < 2; i++)
		{
			pintados[i] = Con<colorAleatorio>("pintado" + i, typeof(MeshRenderer));
			// Each gets two fresh materials, so a tint on the second can be told from the
			// untouched first, which stays white.
			pintados[i].GetComponent<Renderer>().materials = new[] { new Material(), new Material() };
			pintados[i].color3 = Color.red;
			pintados[i].color8 = Color.green;
		}
		pintados[0].dejarUnColorFijo = true;
		// colorFijo 8 with dejarUnColorFijo selects color8, green, for the second material.
		pintados[0].colorFijo = 8;
		Engine.RunFrame();

		Material[] fijo = pintados[0].GetComponent<Renderer>().materials;
		Assert.Equal(Color.green, fijo[1].color);
		Assert.Equal(Color.white, fijo[0].color);
		// The other picks a random opcion from 0 to 8 and paints its second material with the
		// colorElegido it keeps.
		Assert.InRange(pintados[1].opcion, 0, 8);
		Assert.Equal(pintados[1].colorElegido, pintados[1].GetComponent<Renderer>().materials[1].color);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void LosAnimalesDelMenuRepitenSuAnimacion()
	{
		Escena.Nueva();
		animaCiervoMenu orejon = Con<animaCiervoMenu>("orejon", typeof(Animation));
		orejon.soyCiervoOrejon = true;
		animaCiervoMenu ciervo1 = Con<animaCiervoMenu>("ciervo1", typeof(Animation));
		ciervo1.soyCiervo1 = true;
		aaaaaaaaaaaaa jabali = Con<aaaaaaaaaaaaa>("jabali", typeof(Animation));
		Engine.RunFrames(2);
		Assert.Equal("idle", orejon.GetComponent<Animation>().playing);
		// ciervo1 starts walk again every frame, so two frames log it twice.
		Assert.Equal(new[] { "walk", "walk" }, ciervo1.GetComponent<Animation>().played);
		Assert.Equal("walkBoar", jabali.GetComponent<Animation>().playing);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ApagarEn2SegundosApagaSoloElScript()
	{
		Escena.Nueva();
		apagarEn2Segundos aviso = Con<apagarEn2Segundos>("aviso");
		Engine.RunSeconds(1.9f);
		Assert.True(aviso.enabled);
		Engine.RunSeconds(0.2f);
		Assert.False(aviso.enabled);
		// Only the script is disabled at 2 s; its object stays active.
		Assert.True(aviso.gameObject.activeSelf);
	}

	[Fact]
	public void ElRaptorEsperaQuietoOCaminaHaciaSuPunto()
	{
		Escena.Nueva();
		raptorDinoManejador raptor = Con<raptorDinoManejador>("raptor", typeof(CharacterController), typeof(Animation));
		raptor.punto1 = new GameObject("punto1");
		raptor.punto1.transform.position = new Vector3(10, 0, 0);
		// With gravity 0 the controller is not pulled down, so only the walk changes its position.
		raptor.gravity = 0;
		Engine.RunFrame();
		Assert.Equal("ESPERANDO", raptor.estadoDeDino);
		Assert.Equal("Idle", raptor.GetComponent<Animation>().playing);

		raptor.subestado = raptor.CAMINANDO;
		Engine.RunFrames(60);
		Assert.Equal("Walk", raptor.GetComponent<Animation>().playing);
		// It turns toward the point (at x 10, to its right) little by little and walks forward.
		Assert.InRange(GiroY(raptor.transform), 60, 85);
		Assert.True(raptor.transform.position.x > 0.1f);

		// ESCAPANDO set on estado shows in estadoDeDino after one frame.
		raptor.estado = raptor.ESCAPANDO;
		Engine.RunFrame();
		Assert.Equal("ESCAPANDO", raptor.estadoDeDino);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void LosWaypointsCambianSegunElEstadoDeLaPresa()
	{
		Escena.Nueva();
		manejadorWaypoints manejador = Con<manejadorWaypoints>("manejadorWaypoints");
		GameObject[] puntos = new GameObject[6];
		for (int i = 0; i < 6; i++) puntos[i] = new GameObject("waypoint" + i);
		manejador.waypointEspera1 = puntos[0]; manejador.waypointEspera2 = puntos[1]; manejador.waypointEspera3 = puntos[2];
		manejador.waypointEscape1 = puntos[3]; manejador.waypointEscape2 = puntos[4]; manejador.waypointEscape3 = puntos[5];
		Engine.RunFrame();
		// estadoDePresa is static: in enEspera the waiting waypoints are off and the escape ones
		// on, and escapando swaps both sets.
		Assert.Equal("enEspera", manejadorWaypoints.estadoDePresa);
		Assert.Equal(new[] { false, false, false, true, true, true }, System.Array.ConvertAll(puntos, p => p.activeSelf));

		manejadorWaypoints.estadoDePresa = "escapando";
		Engine.RunFrame();
		Assert.Equal(new[] { true, true, true, false, false, false }, System.Array.ConvertAll(puntos, p => p.activeSelf));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void LaPruebaDeHoraGuardaElRelojYSigueEntreEscenas()
	{
		Escena.Nueva();
		pruebaHoraReloj reloj = Con<pruebaHoraReloj>("pruebaHoraReloj");
		Engine.RunFrame();
		// dia is today's day of the month, and theTime is filled on the first frame.
		Assert.Equal(System.DateTime.Now.Day, reloj.dia);
		Assert.False(string.IsNullOrEmpty(reloj.theTime));
		Application.LoadLevel("menu1");
		Engine.RunFrame();
		// The clock object can still be found after menu1 loads.
		Assert.True(Vive(reloj));
	}
}
