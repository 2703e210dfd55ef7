/*
 * Final training step: a click turns the colliders back on, hides training, shows the score,
 * records Start_Level 3 and resumes at speed 0.1.
 */
using UnityEngine;

public class Train_3 : MonoBehaviour
{
    public GameObject Train_GameObject, Score_GameObject, Collider_1, Collider_2;

    private void OnMouseUpAsButton()
    {
        Collider_1.SetActive(true);
        Collider_2.SetActive(true);
        Train_GameObject.SetActive(false);
        Score_GameObject.SetActive(true);
        PlayerPrefs.SetInt("Start_Level", 3);
        Main_Game_Camera.Instance.Special_Paused = false;
        Main_Game_Camera.Speed_Value = 0.1f;
    }

}
