/*
 * Enables the second training step once the hero reaches y 5 while Train2 is set.
 */
using UnityEngine;

public class Train_2_Help : MonoBehaviour
{
    public GameObject Train2_GameObject;

    private void Update()
    {
        if(Hero_Move.Hero_Coord.y >= 5 && Main_Game_Camera.Instance.Train2)
        {
            Train2_GameObject.SetActive(true);
        }
    }
}
