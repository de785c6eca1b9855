/*
 * Keeps a single music object alive across scene loads, destroys any later duplicates and removes
 * itself once scene index 4 is loaded.
 */
using UnityEngine;

public class music : MonoBehaviour {

    public static music instance;

	void Start () {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }
	}
	
	// Update is called once per frame
	void Update () {

        if (Application.loadedLevel == 4)
        {
            Destroy(gameObject);
            
        }
	}
}
