using UnityEngine;

/// <summary>
/// Points this object at the current checkpoint each frame.
/// </summary>
public class Arrow : MonoBehaviour {
	public GameObject[] Checkpoints;
	private int checkindex;
	// Use this for initialization
	void Start () {
	
	}
	
	void Update () {
        gameObject.transform.LookAt(Checkpoints[checkindex].transform.position);
	}


	/// <summary>
	/// Entering any trigger advances to the next checkpoint; past the last it stays there.
	/// </summary>
	void OnTriggerEnter ()
	{
       if (checkindex < Checkpoints.Length - 1) checkindex++;
   	}
}
