/*
 * Revive button: a completed click spends ReHeal_Int gold from Gold_Balance, hides the lose screen
 * and starts the countdown.
 */
using UnityEngine;

public class ReHeal_Button : MonoBehaviour
{
    public GameObject Lose_GameObject, Timer_GameObject;
    private SpriteRenderer Button_SpriteRenderer;

    private void OnMouseDown()
    {
        Button_SpriteRenderer = GetComponent<SpriteRenderer>();
        Button_SpriteRenderer.color = Color.grey;
    }
    private void OnMouseUp()
    {
        Button_SpriteRenderer.color = Color.white;
    }
    private void OnMouseUpAsButton()
    {
        Button_SpriteRenderer.color = Color.white;
        // With too little gold nothing happens beyond resetting the colour.
        if (Main_Game_Camera.ReHeal_Int <= PlayerPrefs.GetInt("Gold_Balance", 0))
        {
            ReHeal();
            PlayerPrefs.SetInt("Gold_Balance", PlayerPrefs.GetInt("Gold_Balance", 0) - Main_Game_Camera.ReHeal_Int);
            // Cost doubles per revive and caps at 64: 1, 2, 4 … 32, 64, then 64 again; it returns
            // to 1 on the next scene load.
            if (Main_Game_Camera.ReHeal_Int < 64)
            {
                Main_Game_Camera.ReHeal_Int *= 2;
            }
        }
    }
    private void ReHeal()
    {
        Main_Game_Camera.Instance.Platform_Max_Coords = -5.3F;
        // Timer makes Main_Game_Camera hold Speed_Value at 0 until the countdown clears it.
        Main_Game_Camera.Instance.Timer = true;
        Main_Game_Camera.Instance.Lose = false;
        Timer_GameObject.SetActive(true);
        Lose_GameObject.SetActive(false);
    }
}
