/*
 * Applies a named skin texture to the pawn material. Start maps an empty or Default name held by
 * GameManager to Default, and Ninja to Ninja. Any other name leaves the texture as it is.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class Pawn_skin{

	public string name; 
	public Texture texture;

}
public class SkinManager : MonoBehaviour {



	public Material pawn_material;

	public List<Pawn_skin> skins = new List<Pawn_skin>();

	public void Start(){

		if (GameManager.player_skin == string.Empty || GameManager.player_skin == "Default") {
			SetSkin ("Default");
		} else if (GameManager.player_skin == "Ninja") {
				SetSkin ("Ninja");
		}



	}

	public void SetSkin(string name){
		int id = 0;
		
		// Searches by name in order; with no match, id stays 0 and the first skin is used. An
		// empty skins list makes the index fail.
		for (int i =0; i < skins.Count; i++) {
			if(skins[i].name == name){
				id = i;
				break;
			}
		}
		
		pawn_material.mainTexture = skins [id].texture;
		
	}
}
