/*
 * Builds the climb as rows 9.45 units apart. OnEnable lays platform pairs at y 11.1, 20.55 and 30,
 * with one coin in each gap. After that, this object acts as a marker: whenever Hero_Coord.y - 5
 * (the hero's own y) reaches it, it adds a row. The new row is three rows above the marker and
 * gets a platform pair, a coin below it and sometimes a gold coin; Score is incremented, Openers
 * is reset, and the marker moves up one row.
 */
using UnityEngine;

public class Generation_Platforms : MonoBehaviour
{
    public GameObject Platform_L_GameObject, Platform_R_GameObject, Coin_1_GameObject, Coin_2_GameObject, Coin_Gold_GameObject;
    private Vector3 Move_Coord, Platform_L_Coord, Platform_R_Coord, Coin_Coord, Coin_Gold_Coord;
    private float Coord_Y, Border_Speed;

    private void OnEnable()
    {
        Coord_Y = 11.1f;
        Platform_L_Coord = new Vector3(-8f, Coord_Y, transform.position.z);
        Platform_R_Coord = new Vector3(8f, Coord_Y, transform.position.z);
        Instantiate(Platform_L_GameObject, Platform_L_Coord, Quaternion.identity);
        Instantiate(Platform_R_GameObject, Platform_R_Coord, Quaternion.identity);

        Coord_Y = 20.55f;
        Platform_L_Coord = new Vector3(-8f, Coord_Y, transform.position.z);
        Platform_R_Coord = new Vector3(8f, Coord_Y, transform.position.z);
        Instantiate(Platform_L_GameObject, Platform_L_Coord, Quaternion.identity);
        Instantiate(Platform_R_GameObject, Platform_R_Coord, Quaternion.identity);

        Coord_Y = 30f;
        Platform_L_Coord = new Vector3(-8f, Coord_Y, transform.position.z);
        Platform_R_Coord = new Vector3(8f, Coord_Y, transform.position.z);
        Instantiate(Platform_L_GameObject, Platform_L_Coord, Quaternion.identity);
        Instantiate(Platform_R_GameObject, Platform_R_Coord, Quaternion.identity);

        // Integer Random.Range excludes its maximum, so these coin heights are whole numbers: 8–9,
        // 14–17 and 23–27.
        Coin_Coord = new Vector3(Random.Range(-3.5f, 3.5f), Random.Range(8, 10), transform.position.z);
        Instantiate(Coin_1_GameObject, Coin_Coord, Quaternion.identity);
        Coin_Coord = new Vector3(Random.Range(-3.5f, 3.5f), Random.Range(14, 18), transform.position.z);
        Instantiate(Coin_1_GameObject, Coin_Coord, Quaternion.identity);
        Coin_Coord = new Vector3(Random.Range(-3.5f, 3.5f), Random.Range(23, 28), transform.position.z);
        Instantiate(Coin_1_GameObject, Coin_Coord, Quaternion.identity);
    }

    private void Update()
    {
        // The marker climbs one row per trigger, so if the hero passes several rows at once, one
        // row is added on each following frame until the marker catches up.
        if (transform.position.y <= Hero_Move.Hero_Coord.y - 5f)
        {
            // Coins increments Openers on pickup; it restarts at zero with each new row.
            Main_Game_Camera.Instance.Openers = 0;

            Main_Game_Camera.Score += 1;
            // The coin lies 21.35 to 26.35 above the marker, below the new platforms at +28.35;
            // with the marker at y 0, the coin lands between 21.35 and 26.35.
            Coin_Coord = new Vector3(Random.Range(-3.5f, 3.5f), Random.Range(transform.position.y + 9.45f * 3 - 7f, transform.position.y + 9.45f * 3 - 2f), transform.position.z);

            // Random.Range(0, 100) yields 0–99, so this is a 1-in-100 chance per row, and only
            // while infinite gold is off.
            if (Random.Range(0, 100) >= 99 && PlayerPrefs.GetInt("Inf_Gold") == 0)
            {
                Coin_Gold_Coord = new Vector3(Random.Range(-3.5f, 3.5f), Random.Range(transform.position.y + 9.45f * 3 - 7f, transform.position.y + 9.45f * 3 - 2f), transform.position.z);
                
                // Rerolls the gold coin until its squared distance from the regular coin is at
                // least 4, keeping the two at least 2 units apart.
                while (Mathf.Pow(Coin_Coord.x - Coin_Gold_Coord.x, 2) + Mathf.Pow(Coin_Coord.y - Coin_Gold_Coord.y, 2) < 4)
                    Coin_Gold_Coord = new Vector3(Random.Range(-3.5f, 3.5f), Random.Range(transform.position.y + 9.45f * 3 - 7f, transform.position.y + 9.45f * 3 - 2f), transform.position.z);

                Instantiate(Coin_Gold_GameObject, Coin_Gold_Coord, Quaternion.identity);
            }

            Coord_Y = transform.position.y + 9.45f * 3;
            Platform_L_Coord = new Vector3(-8f, Coord_Y, transform.position.z);
            Platform_R_Coord = new Vector3(8f, Coord_Y, transform.position.z);
            
            Instantiate(Platform_L_GameObject, Platform_L_Coord, Quaternion.identity);
            Instantiate(Platform_R_GameObject, Platform_R_Coord, Quaternion.identity);

            // From Level 74 on, rows use the Coin_2 prefab instead of Coin_1.
            if (Main_Game_Camera.Instance.Level >= 74)
            {
                Instantiate(Coin_2_GameObject, Coin_Coord, Quaternion.identity);
            }
            else
            {
                Instantiate(Coin_1_GameObject, Coin_Coord, Quaternion.identity);
            }

            // A Lerp factor of 1 returns Move_Coord, so the marker jumps straight to x 17, one row
            // higher.
            Move_Coord = new Vector3(17f, transform.position.y + 9.45f, transform.position.z);
            transform.position = Vector3.Lerp(transform.position, Move_Coord, 1f);
        }
    }
}
