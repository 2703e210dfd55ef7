/*
 * Swings this object between x = -3 and x = 3, easing 1% of the remaining distance each frame,
 * while dragging the Hero object toward the matching x at y = -5 so both move in step.
 */
using UnityEngine;

public class Anim_Arm : MonoBehaviour
{
    private Vector3 Move_Coord, Hero_Coord;
    public GameObject Hero;

    private void OnEnable()
    {
        Move_Coord = new Vector3(-3f, transform.position.y, transform.position.z);
        Hero_Coord = new Vector3(-3f, -5f, transform.position.z);
    }

    private void Update()
    {
        // The target flips once the object passes ±1.5, so it turns back long before reaching ±3,
        // which Lerp only ever approaches.
        if (transform.position.x >= 1.5f)
        {
            Move_Coord = new Vector3(-3f, transform.position.y, transform.position.z);
            Hero_Coord = new Vector3(-3f, -5f, transform.position.z);
        }
        else if (transform.position.x <= -1.5f)
        {
            Move_Coord = new Vector3(3f, transform.position.y, transform.position.z);
            Hero_Coord = new Vector3(3f, -5f, transform.position.z);
        }

        transform.position = Vector3.Lerp(transform.position, Move_Coord, 1f / 100);
        Hero.transform.position = Vector3.Lerp(Hero.transform.position, Hero_Coord, 1f / 100);
    }
}
