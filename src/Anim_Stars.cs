/*
 * Scrolls the object right each frame; objects named Cheker respawn a Stars_GameObject copy when
 * they reach x -3, and others are destroyed at x 16.
 */
using UnityEngine;

public class Anim_Stars : MonoBehaviour
{
    public GameObject Stars_GameObject;
    private Vector3 Move_Coord, Stars_Coord, Cheker_Coord;

    private void Update()
    {
        Move_Coord = new Vector3(transform.position.x + 1, transform.position.y,
                transform.position.z);
        // Lerp toward a point one unit right with t 0.002 moves exactly 0.002 units per frame, so
        // speed depends on frame rate.
        transform.position = Vector3.Lerp(transform.position, Move_Coord, 0.002f);
        if (name == "Cheker" && transform.position.x >= -3)
        {
            Stars_Coord = new Vector3(transform.position.x - 15.35f, 4.6f, transform.position.z);
            Cheker_Coord = new Vector3(transform.position.x - 15.35f, 20, transform.position.z);
            // Lerp clamps t to 1, so this jumps straight to Cheker_Coord, 15.35 units left at y
            // 20, while the new copy sits at that x and y 4.6.
            transform.position = Vector3.Lerp(transform.position, Cheker_Coord, 5);
            Instantiate(Stars_GameObject, Stars_Coord, Quaternion.identity);
        }
        else if (transform.position.x >= 16)
        {
            Destroy(gameObject);
        }
    }
}
