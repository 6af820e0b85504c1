/*
 * Changes the renderer's material every six seconds. It starts with figure_4, then goes to
 * figure_2, figure_3, figure_1 and back to figure_4.
 */
using UnityEngine;
using System.Collections;

public class slide : MonoBehaviour {

	public Material figure_1;
	public Material figure_2;
	public Material figure_3;
	public Material figure_4;

	// Use this for initialization
	void Start () {
		gameObject.GetComponent<Renderer>().material =figure_4;
		StartCoroutine("image");
	}
	
	// Update is called once per frame
	void Update () {

	}


	
	IEnumerator image(){
		for(var i=0;i<=4;i++){
			yield return new  WaitForSeconds(6);
			gameObject.GetComponent<Renderer>().material =figure_2;

				yield return new WaitForSeconds(6);
			gameObject.GetComponent<Renderer>().material =figure_3;

				yield return new WaitForSeconds(6);
			gameObject.GetComponent<Renderer>().material =figure_1;

				yield return new WaitForSeconds(6);
			gameObject.GetComponent<Renderer>().material =figure_4;

				yield return new WaitForSeconds(6);
				// Each pass waits 30 seconds in all and then starts a new run of this coroutine by
				// name. This run keeps looping for up to five passes.
				StartCoroutine("image");
		}
	}
}
