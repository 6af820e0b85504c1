using UnityEngine;

public class BackSopa : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Grey tint at half opacity.
		GetComponent<GUITexture>().color = new Color(0.5f,0.5f,0.5f,0.5f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
