using UnityEngine;

public class Rock : MonoBehaviour {

	/// <summary>
	/// Public flag that defaults to false; nothing in this class reads it.
	/// </summary>
	public bool	fall = false;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
