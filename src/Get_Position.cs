/*
 * Copies the object's x and y into Coord_Click every frame.
 */
using UnityEngine;

public class Get_Position : MonoBehaviour
{
    public Vector2 Coord_Click;

    private void Update()
    {
        Coord_Click = new Vector2(transform.position.x, transform.position.y);
    }
}
