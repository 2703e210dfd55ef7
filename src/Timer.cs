/*
 * Counts down 3 seconds after a revive, frozen while paused; at 0 it clears Main_Game_Camera's
 * Timer so speed returns, shows the main canvas and disables itself.
 */
using UnityEngine.UI;
using UnityEngine;

public class Timer : MonoBehaviour
{
    public Text Counter_Text;
    public GameObject Main_Canvas_GameObject;
    private float Time_Delay;
    private int Counter;
    private void OnEnable()
    {
        Time_Delay = 0;
        Counter = 3;
    }
    private void Update()
    {
        if (!Main_Game_Camera.Instance.Paused)
        {
            Time_Delay += Time.deltaTime;
            if (Time_Delay >= 1)
            {
                // Resetting to 0 drops the overshoot past one second, so each tick lasts slightly
                // over a second.
                Time_Delay = 0;
                Counter--;
            }
            Counter_Text.text = Counter.ToString();
            if (Counter == 0)
            {
                Main_Game_Camera.Instance.Timer = false;
                Main_Canvas_GameObject.SetActive(true);
                gameObject.SetActive(false);
            }
        }
    }
}
