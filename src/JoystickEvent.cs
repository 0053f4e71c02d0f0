using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// On the joystick: joyStickPressed is set while it is held.
/// </summary>
public class JoystickEvent : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {
	public static bool joyStickPressed;

	public void OnPointerDown (PointerEventData eventData) {
		joyStickPressed = true;
	}

	public void OnPointerUp (PointerEventData eventData) {
		joyStickPressed = false;
	}
}
