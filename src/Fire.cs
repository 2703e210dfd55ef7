/*
 * Animates fire by stepping through Fire_Sprite every 0.04 seconds, frozen while the game is
 * paused or lost.
 */
using UnityEngine;

public class Fire : MonoBehaviour
{
    public Sprite[] Fire_Sprite;
    private SpriteRenderer Fire_SpriteRenderer;
    private float Time_Delay;
    private int Counter;

    private void OnEnable()
    {
        Fire_SpriteRenderer = GetComponent<SpriteRenderer>();
    }

    private void Update()
    {
        Time_Delay += Time.deltaTime;
        // Time_Delay keeps growing during a pause, so the first frame after resuming advances at
        // once.
        if (Time_Delay >= 0.04f && !Main_Game_Camera.Instance.Paused && !Main_Game_Camera.Instance.Lose)
        {
            Time_Delay = 0;

            Counter += 1;
            // Counter starts at 0 and is incremented before use, so the sequence is 1…9, 0, 1…;
            // Fire_Sprite needs at least ten entries.
            if (Counter > 9)
                Counter = 0;

            Fire_SpriteRenderer.sprite = Fire_Sprite[Counter];
        }
    }
}
