/*
 * Keeps a shared countdown that runs down while the joystick is held and resets to 10 on release,
 * and stays frozen once the game is over or complete.
 */
using UnityEngine;

public class TimerForJoystick : MonoBehaviour
{
    public static float timer;

    private void Start()
    {
        TimerForJoystick.timer = 2f;
    }

    private void Update()
    {
        if (GuiController.gameOver || GuiController.missionComplete)
            return;
        if (JoystickEvent.joyStickPressed)
            TimerForJoystick.timer -= Time.deltaTime;
        else
            TimerForJoystick.timer = 10f;
    }
}
