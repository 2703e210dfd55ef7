/*
 * Destroys the object once the hero is 20 or more units above it.
 */
using UnityEngine;

public class Texture_Move : MonoBehaviour
{
    private void Update()
    {
        if (Hero_Move.Hero_Coord.y - transform.position.y >= 20)
        {
            Destroy(gameObject);
        }
    }
}
