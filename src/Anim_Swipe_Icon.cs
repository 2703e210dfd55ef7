/*
 * Plays a ten-frame swipe hint: after a 7-second hold it steps through Swipe_Sprite 1 to 9 every
 * 0.07 seconds, then shows frame 0 and holds again.
 */
using UnityEngine;

public class Anim_Swipe_Icon : MonoBehaviour
{
    public Sprite[] Swipe_Sprite;
    private SpriteRenderer Swipe_SpriteRenderer;
    private float Time_Delay;
    private int Stage;

    private void OnEnable()
    {
        Swipe_SpriteRenderer = GetComponent<SpriteRenderer>();
        // Starting the delay at 5 makes the first hold last only about 2 seconds.
        Time_Delay = 5;
        Stage = 1;
        Swipe_SpriteRenderer.sprite = Swipe_Sprite[0];
    }
    private void Update()
    {
        Time_Delay += Time.deltaTime;
        if (Time_Delay >= 0.07f && Stage != 1 || Time_Delay >= 7 && Stage == 1)
        {
            Swipe_SpriteRenderer.sprite = Swipe_Sprite[Stage];
            Stage++;
            Time_Delay = 0;
        }
        // Stage reaches 10 right after frame 9 is shown, so indices 0 to 9 are used and the array
        // needs at least ten sprites.
        if(Stage > 9)
        {
            Stage = 0;
        }
    }
}
