/*
 * Each frame, snaps the camera to x 0, z -10 and Hero_Coord.y; a Lerp factor of 1 returns the
 * target directly.
 */
using UnityEngine;

public class Camera_Move : MonoBehaviour
{
    private Vector3 Camera_Coord;

    private void Update()
    {
        Camera_Coord = new Vector3(0f, Hero_Move.Hero_Coord.y, -10f);
        transform.position = Vector3.Lerp(transform.position, Camera_Coord, 1f);
    }
}
