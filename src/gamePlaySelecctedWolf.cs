/*
 * In Awake, sets this object's material texture from the static PlayerSelection_Script.Z, loading
 * one of three Resources textures for values 0, 1 or 2; any other value leaves the material as it
 * is.
 */
using UnityEngine;

public class gamePlaySelecctedWolf : MonoBehaviour {


	public Texture[] mesh;
	// Use this for initialization
	void Start () {

		print (PlayerSelection_Script.Z);
	
	}
	void Awake(){
		if(PlayerSelection_Script.Z == 0)
		{
			gameObject.GetComponent<Renderer>().material.mainTexture = Resources.Load("wolfTex_04")as Texture;
		}
		if(PlayerSelection_Script.Z == 1)
		{
			gameObject.GetComponent<Renderer>().material.mainTexture = Resources.Load("wolfTex_01")as Texture;
		}
		if(PlayerSelection_Script.Z == 2)
		{
			gameObject.GetComponent<Renderer>().material.mainTexture = Resources.Load("wolfTex_02")as Texture;
		}
	
	}

}
