/*
 * Moves one side platform, tagged Left or Right, relative to Hero_Move.Hero_Coord. It slides in
 * near the hero and opens outward once passed or when Openers is 1. Touching its trigger ends the
 * run, and it is destroyed when off screen or cleared after a loss.
 */
using UnityEngine;

public class Platforms : MonoBehaviour
{
    private Vector3 Move_Coord;

    private void Update()
    {
        Move_Coord = transform.position;
        // Within 10 units above the hero the target shifts 0.45 inward each frame.
        if (transform.position.y <= Hero_Move.Hero_Coord.y + 10)
        {
            if (tag == "Right")
            {
                Move_Coord = new Vector3(transform.position.x - 0.45F, transform.position.y,
                    transform.position.z);
            }
            else if (tag == "Left")
            {
                Move_Coord = new Vector3(transform.position.x + 0.45F, transform.position.y,
                    transform.position.z);
            }
        }
        // Overrides the inward step, so the closed position stops at x ±3.69.
        if (tag == "Left" && transform.position.x >= -3.69F)
        {
            Move_Coord = new Vector3(-3.69F, transform.position.y, transform.position.z);
        }
        else if (tag == "Right" && transform.position.x <= 3.69F)
        {
            Move_Coord = new Vector3(3.69F, transform.position.y, transform.position.z);
        }
        // Runs last and wins; && binds tighter than ||, so a platform 5.3 below the hero opens
        // regardless of Openers, while one within 4.1 above opens only when Openers is 1.
        if ((transform.position.y <= Hero_Move.Hero_Coord.y + 4.1F)
            && Main_Game_Camera.Instance.Openers == 1
            || transform.position.y <= Hero_Move.Hero_Coord.y - 5.3f)
        {
            if (tag == "Left")
            {
                Move_Coord = new Vector3(transform.position.x - 1.2F, transform.position.y,
                    transform.position.z);
            }
            else
            {
                Move_Coord = new Vector3(transform.position.x + 1.2F, transform.position.y,
                    transform.position.z);
            }
        }
        // Step size grows with score: Score 25 gives (5 / 5 + 1) × 0.1 = 0.2, Score 0 gives 0.1,
        // and Speed_Value 0 freezes every platform.
        transform.position = Vector3.Lerp(transform.position, Move_Coord,
           (Mathf.Pow(Main_Game_Camera.Score, 0.5F) / 5 + 1) * Main_Game_Camera.Speed_Value);
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        Main_Game_Camera.Instance.Lose = true;
        Main_Game_Camera.Instance.Lose_GameObject.SetActive(true);
    }
    private void FixedUpdate()
    {
        // The y test sits outside the tag check, so platforms of either side are destroyed 10.5
        // below the hero.
        if (tag == "Left" && transform.position.x < -9
            || transform.position.y <= Hero_Move.Hero_Coord.y - 10.5F)
        {
            Destroy(gameObject);
        }
        else if (tag == "Right" && transform.position.x > 9)
        {
            Destroy(gameObject);
        }
        // After a loss, platforms up to 6 above the hero are cleared, and the highest of them is
        // kept in Platform_Max_Coords.
        if (transform.position.y <= Hero_Move.Hero_Coord.y + 6
            && Main_Game_Camera.Instance.Lose)
        {
            if (transform.position.y > Main_Game_Camera.Instance.Platform_Max_Coords)
            {
                Main_Game_Camera.Instance.Platform_Max_Coords = transform.position.y;
            }            
            Destroy(gameObject);
        }
    }
}
