using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// No behaviour; Start and Update are empty.
/// </summary>
public class Rikhshaw_1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
