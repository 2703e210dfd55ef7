/*
 * Regular coin. Any trigger contact adds one to Coins_Collected, the stored "Main_Balance" and
 * Openers, then destroys the coin. After a loss it removes itself once below Platform_Max_Coords.
 */
using UnityEngine;

public class Coins : MonoBehaviour
{
    private Vector3 Move_Coord;
    private SpriteRenderer Coin;
    private float Border_Speed;

    private void Update()
    {
        if (Main_Game_Camera.Instance.Lose && transform.position.y < Main_Game_Camera.Instance.Platform_Max_Coords)
            Destroy(gameObject);

        // In Train2 mode, once at or below y 11 the coin draws at sorting order 2 and publishes
        // its position as Train2_Coin, refreshed every frame.
        if (Main_Game_Camera.Instance.Train2 && transform.position.y <= 11f)
        {
            Coin = GetComponent<SpriteRenderer>();
            Coin.sortingOrder = 2;

            Main_Game_Camera.Instance.Train2_Coin = new Vector3(transform.position.x, transform.position.y, transform.position.z);
        }
    }

    private void OnTriggerEnter2D(Collider2D collider2D)
    {
        Main_Game_Camera.Instance.Coins_Collected++;
        PlayerPrefs.SetInt("Main_Balance", PlayerPrefs.GetInt("Main_Balance", 0) + 1);
        Main_Game_Camera.Instance.Openers++;
        Destroy(gameObject);
    }
}
