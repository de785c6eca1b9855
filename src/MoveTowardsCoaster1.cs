/*
 * Walks a character toward the Coaster1Target object while the shared walking flag is set. When it
 * touches a Player-tagged object, it snaps to the target's pose, rides along as that object's
 * child and switches its target to Drop. Touching a BusStop object stops the walk and parents it
 * there instead.
 */
using UnityEngine;
using System.Collections;

public class MoveTowardsCoaster1 : MonoBehaviour {
	
	private Transform target;
	/// <summary>
	/// This flag is static, so all instances share it, and setting it to false stops every one of
	/// them.
	/// </summary>
	public static bool walking;
	public float speed = 1.5f;
	public Transform Drop;
	
	private void Start()
	{
		StartCoroutine (Find ());
		target = GameObject.Find("Coaster1Target").transform;
		Drop = GameObject.Find ("Drop").transform;
	}

	private void Update()
	{
		if(walking)
		{
			transform.LookAt (target);
		float step = speed * Time.deltaTime; 
	    // MoveTowards never overshoots, so at 1.5 units per second a 50 fps frame moves 0.03
	    // units.
	    transform.position = Vector3.MoveTowards (transform.position, target.position, step) ;
		}

	}

	private void OnTriggerEnter(Collider Other)
	{

		if (Other.gameObject.CompareTag ("Player")) {
			walking = false;
			GetComponent<Animator> ().SetBool ("PickPoint", false);
			GetComponent<Animator> ().SetBool ("ReachAtStop", true);
			transform.position = target.position;
            transform.rotation = target.rotation;
			transform.parent = Other.gameObject.transform;
			// Any later walking heads for Drop instead of the coaster target.
			target = Drop;
		} 
		else if (Other.gameObject.CompareTag ("BusStop")) {
			walking = false;
			GetComponent<Animator> ().SetBool ("PickPoint", false);
			GetComponent<Animator> ().SetBool ("ReachAtStop", true);
			GetComponent<Animator> ().SetBool ("DropPoint", false);
			transform.position = target.position;
            transform.rotation = target.rotation;
			transform.parent = Other.gameObject.transform;
		}
	}
     IEnumerator Find()
    {
        // After 2.5 seconds the target is looked up again, which overwrites Drop if a trigger has
        // already fired.
        yield return new WaitForSeconds(2.5f);
         target = GameObject.Find("Coaster1Target").transform;
    }
	
}
