/*
 * Freezes the run while the pause menu is shown: enabling sets Paused, zeroes Speed_Value, clears
 * Loaded and swaps the main canvas for a score readout, while disabling restores speed 0.1, the
 * canvas and Paused.
 */
using UnityEngine.UI;
using UnityEngine;

public class Pause : MonoBehaviour
{
    public GameObject Main_Canvas_GameObject;
    public Text Score_Text;
    private void OnEnable()
    {
        Main_Game_Camera.Instance.Paused = true;
        Main_Game_Camera.Speed_Value = 0;
        Main_Game_Camera.Instance.Loaded = false;
        Main_Canvas_GameObject.SetActive(false);
        Score_Text.text = Main_Game_Camera.Score.ToString();
    }
    private void OnDisable()
    {
        Main_Game_Camera.Speed_Value = 0.1f;
        Main_Canvas_GameObject.SetActive(true);
        Main_Game_Camera.Instance.Paused = false;
    }
}
