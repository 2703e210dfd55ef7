/*
 * Slides the menu panel toward y -10 while open or -13 while closing. Once it is below -12.4
 * during a close, it clears the flag, shows the swipe icon and disables the menu canvas.
 */
using UnityEngine;

public class Menu : MonoBehaviour
{
    #region Private
    Vector3 Move_Coord;
    #endregion

    #region Public
    public GameObject Swipe_Icon_GameObject;
    #endregion

    void Update()
    {
        // Выезжаем-въезжаем
        if (Main_Camera.Instance.Close_Menu)
        {
            Move_Coord = new Vector3(0, -13, transform.position.z);
        }
        else
        {
            Move_Coord = new Vector3(0, -10, transform.position.z);
            Swipe_Icon_GameObject.SetActive(false);
        }

        // Если закрываем и меню зашло за экран, то отключаем его
        if (transform.position.y <= -12.4f && Main_Camera.Instance.Close_Menu == true)
        {
            Main_Camera.Instance.Close_Menu = false;
            Swipe_Icon_GameObject.SetActive(true);
            Main_Camera.Instance.Menu_Canvas_GameObject.SetActive(false);
        }

        // Each frame covers half the remaining distance: from -10 the panel goes -11.5, -12.25,
        // -12.625, so it is disabled on the frame after the third.
        transform.position = Vector3.Lerp(transform.position, Move_Coord, 0.5f);
    }
}
