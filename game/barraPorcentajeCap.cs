using UnityEngine;
using UnityEngine.UI;

public class barraPorcentajeCap : MonoBehaviour
{
	public  float porcentajeDeCap;
	public  float escalaBarra;
	public GameObject barra;
	
	
	
	// Use this for initialization
	public virtual void  Start (){
		
		// The saved level is overall progress; after the shift below it becomes a position 1 to 10
		// within the current block of ten missions.
		escalaBarra=PlayerPrefs.GetInt("nivel");
		dejarEscala1A10();
		float veri =escalaBarra;
		// Level 13 is shifted to 3 and drawn at 0.3 width. A level of 0, above 40 or below 1
		// matches no branch, so the bar keeps its scene scale.
		if(veri==1)
			barra.transform.localScale=new Vector2(0.1f,1);
		else if(veri==2)
			barra.transform.localScale=new Vector2(0.2f,1);
		else if(veri==3)
			barra.transform.localScale=new Vector2(0.3f,1);
		else if(veri==4)
			barra.transform.localScale=new Vector2(0.4f,1);
		else if(veri==5)
			barra.transform.localScale=new Vector2(0.5f,1);
		else if(veri==6)
			barra.transform.localScale=new Vector2(0.6f,1);
		else if(veri==7)
			barra.transform.localScale=new Vector2(0.7f,1);
		else if(veri==8)
			barra.transform.localScale=new Vector2(0.8f,1);
		else if(veri==9)
			barra.transform.localScale=new Vector2(0.9f,1);
		else if(veri==10)
			barra.transform.localScale=new Vector2(1,1); 



	}
	
	// Update is called once per frame
	public virtual void Update (){
		
	}
	
	
	/// <summary>
	/// Maps level ranges 11-20, 21-30 and 31-40 back onto 1-10 by subtracting 10, 20 or 30. Level
	/// 10 stays 10 and 11 becomes 1.
	/// </summary>
	public virtual void  dejarEscala1A10 (){
		//para este sceneario en adelante en el mapa la barra va desde 1 a 10 porque son 10 misiones, 
		//por eso el codigo es desde las 10 misiones en adelante para abajo
		if(PlayerPrefs.GetInt("nivel")<=10){
		}
		
		if(PlayerPrefs.GetInt("nivel")> 10  &&  PlayerPrefs.GetInt("nivel")<= 20 ){
			escalaBarra -=10;
		}
		
		if(PlayerPrefs.GetInt("nivel")> 20  &&  PlayerPrefs.GetInt("nivel")<= 30 ){
			escalaBarra -=20;
		}
		
		if(PlayerPrefs.GetInt("nivel")> 30  &&  PlayerPrefs.GetInt("nivel")<= 40 ){
			escalaBarra -=30;
		}

	}
	

	
	
}
