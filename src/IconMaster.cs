using UnityEngine;

public class IconMaster : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
	
		// Loads the scene that matches the clicked object's name. "Slider" and any other name stay
		// on this screen.
		switch(this.name)
		{
		case "JumpMain":
			Application.LoadLevel("Game_Jump");
			break;	
		
		case "SopaMain":
			Application.LoadLevel("menu");
			break;	
			
		case "MemoMain":
			Application.LoadLevel("1_home_memorama");
			break;	

		case "CoinMain":
			Application.LoadLevel("Monedas");
			break;	
		case "Slider":
			break;
		}
	}

}
