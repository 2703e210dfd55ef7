/*
 * Sets Hero_Limit_Float, the hero's horizontal bound in Main_Game_Camera, from this object's
 * height relative to the hero.
 */
using UnityEngine;

public class Hero_Limit : MonoBehaviour
{
    private void Update()
    {
        if (transform.position.y >= Hero_Move.Hero_Coord.y - 9.55f)
        {
            // While this object is at or above Hero_Coord.y - 9.55, the bound grows with height;
            // for Hero_Coord.y = -0.55 it is 9.3 / 6.75 ≈ 1.38. Otherwise the bound is 3.5.
            Main_Game_Camera.Instance.Hero_Limit_Float = (9.3f + 1.5f * (Hero_Move.Hero_Coord.y + 0.55f)) / 6.75f;
        }
        else
        {
            Main_Game_Camera.Instance.Hero_Limit_Float = 3.5f;
        }
    }
}
