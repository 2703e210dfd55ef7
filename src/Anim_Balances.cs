/*
 * Eases the object to x 0 and a height set by Main_Camera.Instance.Close_Menu, 11.5 when true and
 * 10 otherwise, covering half the remaining distance each frame.
 */
using UnityEngine;

public class Anim_Balances : MonoBehaviour
{
    private Vector3 Move_Coord;

    private void Update()
    {
        if(Main_Camera.Instance.Close_Menu)
        {
            Move_Coord = new Vector3(0, 11.5f, transform.position.z);                        
        }
        else
        {
            Move_Coord = new Vector3(0, 10, transform.position.z);
        }
        transform.position = Vector3.Lerp(transform.position, Move_Coord, 0.5f);
    }
}
