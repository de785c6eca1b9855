/*
 * Moves this object toward Coaster2Target each frame until it touches a Cart2-tagged object. It
 * then snaps to the target's pose, sets the animator's ReachAtStop flag and rides along as the
 * cart's child.
 */
using UnityEngine;

public class MoveTowardsCoaster2 : MonoBehaviour {
	
	private Transform target;
	private float speed = 1.5f;
	private bool ReachedAtStop;

	private void Start()
	{
	
		target = GameObject.Find("Coaster2Target").transform;
	}

	private void Update()
	{
		if(!ReachedAtStop)
		{
		transform.LookAt (target);
		float step = speed * Time.deltaTime; 
	    // MoveTowards never overshoots, so at 1.5 units per second a 30 fps frame moves 0.05
	    // units.
	    transform.position = Vector3.MoveTowards (transform.position, target.position, step) ;
		Debug.Log ("update");
		}
	}
	
	private void OnTriggerEnter(Collider Other)
	{
		if (Other.gameObject.CompareTag ("Cart2")) {
			ReachedAtStop=true;
			GetComponent<Animator> ().SetBool ("ReachAtStop", true);
			transform.position = target.position;
            transform.rotation = target.rotation;
			transform.parent = Other.gameObject.transform;
		}
	}



}
