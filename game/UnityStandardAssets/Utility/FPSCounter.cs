using UnityEngine;

namespace UnityStandardAssets.Utility
{
	/// <summary>
	/// Measures frames per second over each half second; the last measure is kept in valorActualFPS.
	/// </summary>
	public class FPSCounter : MonoBehaviour
	{
		public static int valorActualFPS;

		public float periodoMedicion = 0.5f;
		int frames;
		float inicioPeriodo;

		void Start (){
			inicioPeriodo = Time.realtimeSinceStartup;
		}

		void Update (){
			frames++;
			float transcurrido = Time.realtimeSinceStartup - inicioPeriodo;
			if (transcurrido >= periodoMedicion){
				valorActualFPS = (int)(frames / transcurrido);
				frames = 0;
				inicioPeriodo = Time.realtimeSinceStartup;
			}
		}
	}
}
