using UnityEngine;

/// <summary>
/// A simple script that makes a rigidbody object float on water, using simple physics calculations.
/// The object will go up and down following the wawes force, slowly falling down in the water.
/// It will also adapt to the object's rotation.
/// 
/// For better results, use mass and drag values someting close to 1.
/// </summary>
public class Floater : MonoBehaviour
{
	public float waterLevel = 0.0f; //The waterlevel height, your object will float on
	public float floatHeight; //The higher this value is, the more the object will go up and down, following the waves

	public Vector3 buoyancyCentreOffset; //set this option to set specific floating points on your object

	public float bounceDamp; //How fast the object will fall down
	
	private void FixedUpdate() 
	{
		//The absolute float position of the floating point in world space
		Vector3 actionPoint = transform.position + transform.TransformDirection(buoyancyCentreOffset);

		//How much the current position is submerged
		float forceFactor = 1f - ((actionPoint.y - waterLevel) / floatHeight);

		// forceFactor is 1 at the water line and grows with depth. With floatHeight 2, a point 1
		// below water gives 1.5. floatHeight must be nonzero.
		if(forceFactor > 0f) //if the floating point is below the waterlevel
		{	
			//Calculating the wawe force
			Vector3 uplift = -Physics.gravity * (forceFactor - GetComponent<Rigidbody>().velocity.y * bounceDamp);

			// The vertical velocity term damps bobbing. Force is applied at the offset point, so
			// the body tilts toward it.
			GetComponent<Rigidbody>().AddForceAtPosition(uplift, actionPoint); //Applying wawe force at floating point position

		}
	}
}
