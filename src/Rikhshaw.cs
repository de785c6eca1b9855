/*
 * Handles the vehicle's trigger logic for a passenger run. It finds the Pick and Drop markers and
 * two passengers by tag, and it freezes its Rigidbody while MoveTowardsCoaster1.walking is set.
 * Pick and Drop triggers set the passenger animator flags and the shared walking flags. A Fail
 * trigger sets GameManager.Fail, and staying in Park fills the Parking image until
 * GameManager.Complete is set.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Rikhshaw : MonoBehaviour {
	public Image Parking;
	public GameObject[] Passengers;
	public GameObject PickPoint, Droppoint;
	// Use this for initialization
	void Start () {
		MoveTowardsCoaster1.walking = false;
		MoveTowardsCoaster3.walking = false;
		PickPoint = GameObject.FindGameObjectWithTag ("Pick");
		Droppoint = GameObject.FindGameObjectWithTag ("Drop");
		// Passengers needs at least two slots assigned in the inspector, or these assignments
		// throw.
		Passengers [0] = GameObject.FindGameObjectWithTag ("Passanger");
		Passengers [1] = GameObject.FindGameObjectWithTag ("Passanger1");
		Time.timeScale = 1;

	}
	
	// Update is called once per frame
	void Update () {
		if(MoveTowardsCoaster1.walking == true){
			gameObject.GetComponent<Rigidbody> ().constraints= RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
		}else if(MoveTowardsCoaster1.walking == false){
			gameObject.GetComponent<Rigidbody> ().constraints= RigidbodyConstraints.None;
		}
		
	}

	void OnTriggerEnter (Collider other){
		if (other.tag == "Pick") {
			PickPoint.SetActive (false);

			foreach (GameObject pass in Passengers) {
				
				pass.GetComponent<Animator> ().SetBool ("PickPoint", true);
				MoveTowardsCoaster1.walking = true;
				MoveTowardsCoaster3.walking = true;
			}
		} else if (other.tag == "Drop") {

			foreach (GameObject pass in Passengers) {
				pass.GetComponent<Animator> ().SetBool ("DropPoint", true);
				pass.GetComponent<Animator> ().SetBool ("ReachAtStop", false);
				MoveTowardsCoaster1.walking = true;
				StartCoroutine (Drop_PassangerDelay ());
				Droppoint.SetActive (false);
			}
		}
		if(other.tag == "Fail"){
			GameManager.Fail = true;
		}
	}

	void OnTriggerStay (Collider other){
	
			if(other.tag == "Park"){
			// fillAmount grows by 0.01 per physics step, so 100 steps fill it. At the default 0.02
			// s fixed step, that is about 2 seconds.
			Parking.fillAmount += .01f;
				if (Parking.fillAmount >= 1) {
					GameManager.Complete = true;
				}
			
		}

	}
	void OnTriggerExit (Collider other){
		// Any collider that leaves resets the fill, not only the Park trigger.
		Parking.fillAmount = 0;
	}

	IEnumerator Drop_PassangerDelay(){
		yield return new WaitForSeconds (1f);
		MoveTowardsCoaster3.walking = true;




	}
	

}
