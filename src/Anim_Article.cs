/*
 * Bobs the object slowly between heights of about 5.9 and 6, steering each physics step toward a
 * point one unit above or below it.
 */
using UnityEngine;

public class Anim_Article : MonoBehaviour
{
    private Vector3 Move_Coord;

    private void FixedUpdate()
    {
        if(transform.position.y >= 6)
        {
            Move_Coord = new Vector3(transform.position.x, transform.position.y - 1,
                transform.position.z);
        }
        else if(transform.position.y <= 5.9f)
        {
            Move_Coord = new Vector3(transform.position.x, transform.position.y + 1,
                transform.position.z);
        }
        // Between 5.9 and 6 neither branch runs, so the old target keeps pulling the same way
        // until the other bound is crossed.
        transform.position = Vector3.Lerp(transform.position, Move_Coord, 0.0005F);
    }
}
