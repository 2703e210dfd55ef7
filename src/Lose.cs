/*
 * When enabled, ends the run in Main_Game_Camera: it clears Coins_Collected and Loaded, sets Lose,
 * and zeroes Speed_Value. It then hides the main canvas, shows the score and the ReHeal price, and
 * stores a new best score.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lose : MonoBehaviour
{
    public GameObject Main_Canvas_GameObject, ReHeal_Icon_Single_GameObject, New_Record_GameObject, ReHeal_Icon_Duo_GameObject;
    public Text Score_Text, ReHeal_Price_Text;

    private void OnEnable()
    {
        Main_Game_Camera.Instance.Coins_Collected = 0;
        Main_Game_Camera.Instance.Lose = true;
        Main_Game_Camera.Instance.Loaded = false;
        Main_Game_Camera.Speed_Value = 0;
        Main_Canvas_GameObject.SetActive(false);

        Score_Text.text = Main_Game_Camera.Score.ToString();
        ReHeal_Price_Text.text = Main_Game_Camera.ReHeal_Int.ToString();

        // Prices of 10 or more switch to the Duo icon; lower prices use the Single icon.
        if (Main_Game_Camera.ReHeal_Int >= 10)
        {
            ReHeal_Icon_Duo_GameObject.SetActive(true);
            ReHeal_Icon_Single_GameObject.SetActive(false);
        }
        else
        {
            ReHeal_Icon_Duo_GameObject.SetActive(false);
            ReHeal_Icon_Single_GameObject.SetActive(true);
        }

        // The comparison is strict, so matching the best score neither saves it nor shows
        // New_Record.
        if (PlayerPrefs.GetInt("Best_Score", 0) < Main_Game_Camera.Score)
        {
            PlayerPrefs.SetInt("Best_Score", Main_Game_Camera.Score);
            New_Record_GameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Hides the record banner, so a later loss shows it only if a new record is actually set.
    /// </summary>
    private void OnDisable()
    {
        New_Record_GameObject.SetActive(false);
    }
}
