/*
 * Cycles the sprite through four images, each shown for 3.2 seconds. The 12.8-second cycle
 * restarts when it ends and on every frame while a level is loading.
 */
using UnityEngine;

public class MenuMaster : MonoBehaviour {
	
	public Sprite grillo;
	public Sprite pata;
	public Sprite puerco;
	public Sprite raton;
	float timeMaster=0;
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		// Resetting timeMaster makes the elapsed time zero, so the grillo branch below runs in the
		// same frame. For example, at 13.0 seconds elapsed the cycle starts again with grillo.
		if(Application.isLoadingLevel||(Time.time-timeMaster)>12.8f){
			timeMaster=Time.time;
			GetComponent<SpriteRenderer>().sprite = grillo;
			Debug.Log("Reset");
		}
		if ((Time.time-timeMaster) <= 3.2f)
		{
			GetComponent<SpriteRenderer>().sprite = grillo;
			Debug.Log("Grillo");
		}
		else if ((Time.time-timeMaster) <= 6.4f)
		{
			GetComponent<SpriteRenderer>().sprite = pata;
			Debug.Log("Pata");
		}
		else if ((Time.time-timeMaster) <= 9.6f)
		{
			GetComponent<SpriteRenderer>().sprite = puerco;
			Debug.Log("Puerco");
		}
		else if ((Time.time-timeMaster) <= 12.8f)
		{
			GetComponent<SpriteRenderer>().sprite = raton;
			Debug.Log("Raton");
		}
	}
}
