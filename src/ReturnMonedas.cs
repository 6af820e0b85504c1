using UnityEngine;

public class ReturnMonedas : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown(){
		// Clicking returns to the main hub scene.
		Application.LoadLevel ("Home_Master");
	
	}
}
