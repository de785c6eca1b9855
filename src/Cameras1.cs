/*
 * Each frame, spins the object about the world down axis by the horizontal touchpad or mouse axis,
 * scaled by speed.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TouchControlsKit;


public class Cameras1 : MonoBehaviour {

    /// <summary>
    /// Degrees per unit of axis input; for example, an axis value of 0.5 with speed 3 turns 1.5
    /// degrees that frame.
    /// </summary>
    public int speed = 3;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        transform.Rotate(Vector3.down, InputManager.GetAxis("Touchpad", "Mouse X") * speed);
        if (Input.GetKeyUp(KeyCode.A))
        {

        }
        if (Input.GetKeyUp(KeyCode.B))
        {

        }
        if (Input.GetKeyUp(KeyCode.C))
        {

        }
        if (Input.GetKeyUp(KeyCode.D))
        {

        }
    }

}
