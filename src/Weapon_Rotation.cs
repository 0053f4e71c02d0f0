using UnityEngine;

public class Weapon_Rotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
		

	}
	
	// Update is called once per frame
	void Update () {
        
        // Spins about its local up axis at 100 degrees per second, whatever the frame rate.
        transform.Rotate(Vector3.up * 100 * Time.deltaTime);

    }
}
