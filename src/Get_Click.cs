/*
 * Pressed is true while the pointer is held down on this object's collider.
 */
using UnityEngine;

public class Get_Click : MonoBehaviour
{
    public bool Pressed;
    private void OnMouseDown()
    {
        Pressed = true;
    }
    private void OnMouseUp()
    {
        Pressed = false;
    }
}
