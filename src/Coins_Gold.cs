/*
 * Gold coin: any trigger contact adds one to the stored "Gold_Balance" and destroys it, and after
 * a loss it removes itself below Platform_Max_Coords.
 */
using UnityEngine;

public class Coins_Gold : MonoBehaviour
{
    private Vector3 Move_Coord;

    private float Border_Speed;

    private void Update()
    {
        if (Main_Game_Camera.Instance.Lose)
            if (transform.position.y < Main_Game_Camera.Instance.Platform_Max_Coords)
                Destroy(gameObject);
    }

    private void OnTriggerEnter2D(Collider2D collider2D)
    {
        PlayerPrefs.SetInt("Gold_Balance", PlayerPrefs.GetInt("Gold_Balance", 0) + 1);
        Destroy(gameObject);
    }
}
