using UnityEngine;

/// <summary>
/// On-screen steering wheel drawn in OnGUI. wheelAngle is static, so every instance shares the last
/// written value.
/// </summary>
public class Direction : MonoBehaviour 
{
	public Texture2D wheelTexture;
	public static float wheelAngle;

	/// <summary>
	/// Clamp limit in degrees; GetAngle divides by it, giving a range of -1 to 1.
	/// </summary>
	public float maximumAngle = 500f;
	public float wheelSize = 256f;

	public Vector2 deltaPivot = Vector2.zero;

	public float wheelFreeSpeed = 200;

	public float RectX = 25;
	public float RectY = 25;

	private bool wheelBeingHeld;
	private Rect wheelPosition;
	private Vector2 wheelCenter;
	private float wheelTempAngle;
	private Vector2 touchPosition;

	private int touchId = -1;

	/// <summary>
	/// wheelPosition uses GUI coordinates (y down) and wheelCenter uses touch coordinates (y up).
	/// With a 1080-pixel-high screen, size 256 and RectY 25, the rect's y is 799 and the center is
	/// (153, 153). Screen size is read only here.
	/// </summary>
	void Start () 
	{	
		wheelBeingHeld = false;

		//Place Location of wheel on the Bottom Left Corner
		wheelPosition = new Rect(RectX, Screen.height - wheelSize - RectY , wheelSize, wheelSize);

		//Calc Center of Wheel
		wheelCenter = new Vector2(wheelPosition.x + wheelPosition.width * 0.5f, Screen.height - wheelPosition.y - wheelPosition.height * 0.5f);

		// Static, so every Start resets the shared angle.
		wheelAngle = 0;
	}


	//Call this function from another script to retrieve the wheel's angle
	public float GetAngle ()
	{
		//Angle relative to the maximumAngle
		return wheelAngle/maximumAngle;
	}

	/// <summary>
	/// Vector2.Angle is unsigned (0 to 180), so the finger's side of the center picks the sign of
	/// the change.
	/// </summary>
	void Update () 
	{
		Debug.Log (wheelAngle);
		//When touching the wheel, turn the wheel according to the finger's position around the wheel
		if (wheelBeingHeld)
		{
			//Check if the held finger has released the screen
			foreach (Touch touch in Input.touches)
			{
				
				// Only the finger that grabbed the wheel steers. If it is absent, the last
				// position is reused.
				if( touch.fingerId == touchId)
				{
					touchPosition = touch.position;
					if( touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled )
					{
						// The release still applies this frame's rotation below.
						wheelBeingHeld = false;
					}
				}
			}
				

			//Calc angle between up and our touch placement relative to the wheel's center
			float tempAngle = Vector2.Angle(Vector2.up, touchPosition - wheelCenter);

			//If the touch vector is too small, we'll ignore it
			if(  Vector2.Distance(touchPosition,wheelCenter) > 20f )
			{
				//If the user is touching to the right of the wheel's center , the wheel will rotate clockwise
				if (touchPosition.x > wheelCenter.x)
					wheelAngle -= tempAngle - wheelTempAngle ;
				//If the user is touching to the left of the wheel center, the wheel will rotate counter-clockwise
				else
					wheelAngle += tempAngle - wheelTempAngle ;
			}

			//Clamp the wheel's angle with the maximumAngle we decided to use
			if (wheelAngle > maximumAngle)
				wheelAngle = maximumAngle;
			else if (wheelAngle < -maximumAngle)
				wheelAngle = -maximumAngle;

			//Update certain variables for next update
			wheelTempAngle = tempAngle;

		}
		//If the wheel is not held , we will animate it going from its current position 
		//to its normal position (0,0,0)
		else
		{
			//Checks before starting to animate
			foreach (Touch touch in Input.touches)
				if (touch.phase == TouchPhase.Began && wheelPosition.Contains(new Vector2(touch.position.x,Screen.height-touch.position.y)))
				{
					// A grab counts only on TouchPhase.Began inside the rect, with touch y flipped
					// to GUI space for Contains.
					wheelBeingHeld = true;

					// Baseline angle, so the first held frame adds no jump.
					wheelTempAngle = Vector2.Angle(Vector2.up, touch.position - wheelCenter);
					touchId = touch.fingerId;
				}

			//If the wheel is in its normal position , do not rotate at all
			if (!Mathf.Approximately(0f, wheelAngle))
			{
				// Return rate in degrees per second; 200 at 60 fps is about 3.3 per frame.
				float deltaAngle = wheelFreeSpeed * Time.deltaTime;

				//If the speed is too fast, set the wheel to its normal position
				if (Mathf.Abs(deltaAngle) > Mathf.Abs(wheelAngle))
				{
					// Snaps to zero instead of stepping past it.
					wheelAngle = 0;
				}
				//Move the wheel back to its normal position
				else
				{
					if (wheelAngle > 0)
						wheelAngle -= deltaAngle;
					else
						wheelAngle += deltaAngle;
				}
			}
		}
	}

	/// <summary>
	/// Draws at -wheelAngle because a right turn lowers the angle. GUI.matrix is restored so the
	/// rotation does not carry into later GUI drawing.
	/// </summary>
	void OnGUI ()
	{
		//Store the GUI's matrix
		Matrix4x4 tempMatrix = GUI.matrix;

		//Rotate the Wheel, according to its angle , arround its center
		GUIUtility.RotateAroundPivot(-wheelAngle, wheelPosition.center + deltaPivot);

		//Draw the wheel
		GUI.DrawTexture(wheelPosition, wheelTexture);

		//Reset the GUI's matrix back to normal
		GUI.matrix = tempMatrix;
	}



}
