/*
 * Each frame, publishes the hero's position (y + 5, z -10) in the static Hero_Coord that the
 * camera, limits and generators read. It then eases the hero toward the tapped x while climbing
 * and clamps x to ±Hero_Limit_Float. While play runs, it also tilts the hero toward the tap.
 */
using UnityEngine;

public class Hero_Move : MonoBehaviour
{
    private Vector3 Move_Coord;
    public static Vector3 Hero_Coord;
    private float Rotation, Side_a, Side_b, Click_X, Hero_Speed;

    private void OnEnable()
    {
        Hero_Coord = new Vector3(0f, 0f, -10f);
    }

    private void Update()
    {
        Hero_Coord = new Vector3(transform.position.x, transform.position.y + 5f, -10f);
        // The Lerp factor grows with the square root of Score: at Score 25 it is (5 / 5 + 1) × 2 =
        // 4 times Speed_Value. Lose sets Speed_Value to 0, which stops this movement.
        Hero_Speed = (Mathf.Pow(Main_Game_Camera.Score, 1f / 2f) / 5f + 1f) * 2f * Main_Game_Camera.Speed_Value;
        
        // The target is 0.5 above the hero, so each frame the hero climbs 0.5 × Hero_Speed; the
        // step is per frame, not per second.
        Move_Coord = new Vector3(Main_Game_Camera.Instance.Click_Coord.x, transform.position.y + 0.5f, transform.position.z);
        transform.position = Vector3.Lerp(transform.position, Move_Coord, Hero_Speed);
        
        // While Timer is set, an extra 25% step toward the tap x is taken each frame.
        if (Main_Game_Camera.Instance.Timer)
        {
            Move_Coord = new Vector3(Main_Game_Camera.Instance.Click_Coord.x, transform.position.y, transform.position.z);
            transform.position = Vector3.Lerp(transform.position, Move_Coord, 0.25f);
        }

        // The clamp runs after both moves, so the hero never ends a frame outside
        // ±Hero_Limit_Float.
        if (transform.position.x > Main_Game_Camera.Instance.Hero_Limit_Float)
        {
            Move_Coord = new Vector3(Main_Game_Camera.Instance.Hero_Limit_Float, transform.position.y, transform.position.z);
            transform.position = Vector3.Lerp(transform.position, Move_Coord, 1f);
        }
        else if (transform.position.x < -Main_Game_Camera.Instance.Hero_Limit_Float)
        {
            Move_Coord = new Vector3(-Main_Game_Camera.Instance.Hero_Limit_Float, transform.position.y, transform.position.z);
            transform.position = Vector3.Lerp(transform.position, Move_Coord, 1f);
        }

        // The tap x is clamped to the same bounds, so the tilt aims at a point the hero can
        // actually reach.
        Click_X = Main_Game_Camera.Instance.Click_Coord.x;
        if (Click_X > Main_Game_Camera.Instance.Hero_Limit_Float)
            Click_X = Main_Game_Camera.Instance.Hero_Limit_Float;
        else if (Click_X < -Main_Game_Camera.Instance.Hero_Limit_Float)
            Click_X = -Main_Game_Camera.Instance.Hero_Limit_Float;

        if (!Main_Game_Camera.Instance.Paused && !Main_Game_Camera.Instance.Lose && !Main_Game_Camera.Instance.Special_Paused)
        {
            // Side_a is |dx| and Side_b is the hypotenuse with a vertical leg of √1.3. acos(a / b)
            // minus 90 gives the lean, 0 when dx = 0. For dx = 0.1, acos(0.087) ≈ 85°, giving a
            // lean of about -5°. Larger offsets are capped at -10.5° below.
            Side_a = Mathf.Pow(Mathf.Pow(transform.position.x - Click_X, 2), 1f / 2f);
            Side_b = Mathf.Pow(Mathf.Pow(transform.position.x - Click_X, 2) + 1.3f, 1f / 2f);
            Rotation = Side_a / Side_b;
            Rotation = Mathf.Acos(Rotation);
            Rotation *= Mathf.Rad2Deg;
            Rotation -= 90;

            if (Rotation < -10.5f)
                Rotation = -10.5f;

            // The sign is flipped when the hero is at or right of the tap, so it always leans
            // toward the tap point.
            if (transform.position.x - Click_X >= 0)
                Rotation *= -1f;

            // Turns at most 0.93 degrees per frame toward the target tilt.
            transform.rotation = Quaternion.RotateTowards(transform.rotation, Quaternion.Euler(0, 0, Rotation), 0.93f);
        }
    }
}
