/*
 * Pulses the text alpha between 0.1 and 0.3 by 0.0001 per frame, reversing at each bound, so each
 * half-cycle takes about 2000 frames.
 */
using UnityEngine.UI;
using UnityEngine;

public class Anim_Tap_To_Play : MonoBehaviour
{
    private bool Up;
    public Text Tap_To_Play_Text;
    private float Alpha = 0.3f;
    private void Update()
    {
        if(Alpha <= 0.1f)
        {
            Up = true;
        }
        else if(Alpha >= 0.3f)
        {
            Up = false;
        }
        if(Up)
        {
            Alpha += 0.0001f;
        }
        else
        {
            Alpha -= 0.0001f;
        }
        Tap_To_Play_Text.color = new Color (255, 255, 255, Alpha);
    }
}
