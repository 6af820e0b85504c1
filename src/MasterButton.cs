/*
 * Loads a game scene picked by the clicked object's name, and any other name does nothing. Update
 * logs every frame whether the attached Animation is playing.
 */
using UnityEngine;

public class MasterButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		Debug.Log(GetComponent<Animation>().isPlaying);
	}
	
	void OnMouseDown(){
	
		switch(this.name)
		{
		case "Jump":
			Application.LoadLevel("Game_Jump");
			break;	
			
		case "Memorama":
			Application.LoadLevel("1_home_memorama");
			break;	
			
		case "Sopa":
			Application.LoadLevel("menu");
			break;	
			
		case "Monedas":
			Application.LoadLevel("Monedas");
			break;	
		}
	}
}
