/*
 * Second training step, shown by Train_2_Help: it freezes the run and pins Aim_GameObject to
 * Train2_Coin each frame; a click clears Train2 and opens Train_3.
 */
using UnityEngine.ParticleSystemJobs;
using UnityEngine;

public class Train_2 : MonoBehaviour
{
    public GameObject Aim_GameObject, Train3_GameObject;

    private void OnEnable()
    {
        Main_Game_Camera.Instance.Special_Paused = true;
        Main_Game_Camera.Speed_Value = 0;
        // Lerp clamps t 2 to 1, so the result is exactly Train2_Coin.
        Aim_GameObject.transform.position = Vector3.Lerp(transform.position,
            Main_Game_Camera.Instance.Train2_Coin, 2);        
    }
    private void Update()
    {
        Aim_GameObject.transform.position = Vector3.Lerp(transform.position,
            Main_Game_Camera.Instance.Train2_Coin, 2);
    }
    private void OnMouseUpAsButton()
    {
        Main_Game_Camera.Instance.Train2 = false;
        Train3_GameObject.SetActive(true);
        gameObject.SetActive(false);
    }
}
