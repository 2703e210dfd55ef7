/*
 * Yes or No button of the training prompt; each instance freezes the run and hides the score on
 * enable.
 */
using UnityEngine.UI;
using UnityEngine;

public class Train_0_Button : MonoBehaviour
{    
    public Text Title_Text;
    public GameObject Train_GameObject, This_Train_GameObject, Score_GameObject;
    private void OnEnable()
    {
        Main_Game_Camera.Instance.Special_Paused = true;
        Main_Game_Camera.Speed_Value = 0;
        Score_GameObject.SetActive(false);
    }
    private void OnMouseDown()
    {
        Title_Text.color = Color.grey;
    }
    private void OnMouseUp()
    {
        Title_Text.color = Color.white;
    }
    private void OnMouseUpAsButton()
    {
        Title_Text.color = Color.white;
        Main_Game_Camera.Instance.Loaded = false;
        // Only a button named exactly Yes starts training; any other name acts as No.
        if (name == "Yes")
        {
            This_Train_GameObject.SetActive(false);
            Train_GameObject.SetActive(true);
        }
        else
        {
            Score_GameObject.SetActive(true);
            Main_Game_Camera.Instance.Special_Paused = false;
            Main_Game_Camera.Speed_Value = 0.1f;
            // Start_Level 3 is above the threshold of 2 in Main_Game_Camera.OnEnable, so the
            // prompt is not shown on later loads.
            PlayerPrefs.SetInt("Start_Level", 3);
            Train_GameObject.SetActive(false);
        }
    }
}
