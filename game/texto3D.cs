/*
 * Localizes a 3D TextMesh once at start, using its current text as the key for GetLanguageValue.
 * numCapitulo 0 uses the localized text as is, and 1–4 appends a space and that number. Any other
 * value leaves the text unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using AlbeTix.IxviRo; 

  [System.Serializable]
public class texto3D : MonoBehaviour
{
	
	public bool soyCapitulo;
	public int numCapitulo;
	public virtual  void Start (){
		switch(numCapitulo){
			case 0:
				GetComponent<TextMesh>().text = IxviRo.GetInstance().GetLanguageValue(GetComponent<TextMesh>().text);
				break;
			case 1:
				GetComponent<TextMesh>().text = IxviRo.GetInstance().GetLanguageValue(GetComponent<TextMesh>().text)+" 1";
				break;
				
			case 2:
				GetComponent<TextMesh>().text = IxviRo.GetInstance().GetLanguageValue(GetComponent<TextMesh>().text)+" 2";
				break;
				
			case 3:
				GetComponent<TextMesh>().text = IxviRo.GetInstance().GetLanguageValue(GetComponent<TextMesh>().text)+" 3";
				break;
				
			case 4:
				GetComponent<TextMesh>().text = IxviRo.GetInstance().GetLanguageValue(GetComponent<TextMesh>().text)+" 4";
				break;
				
				
		}
	}
    // Update is called once per frame
	
	public virtual  void Update (){
		
	}
}
