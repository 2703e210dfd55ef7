using UnityEngine;
using UnityEngine.UI;

public class Menu_Button : MonoBehaviour
{
    #region Private
    Image Button_Image;
    Vector2 Coord_Click_1, Coord_Click_2;
    private bool Pressed;
    #endregion

    #region Public
    public GameObject Sub_Menu_GameObject;
    #endregion

    void OnMouseDown()
    {
        Pressed = true;

        // Координаты нажатия на кнопку
        Coord_Click_1 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }

    void OnMouseUp()
    {
        Pressed = false;
    }

    void OnMouseUpAsButton()
    {
        Pressed = false;

        // Координаты отжатия от кнопки
        Coord_Click_2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        // Если свайп, то закрыть меню
        if (Coord_Click_1.y - Coord_Click_2.y >= 0.4f)
        {
            Main_Camera.Instance.Sub_Menu_Opened = "Closed";
            Main_Camera.Instance.Sub_Sub_Menu_Opened = "Closed";

            Main_Camera.Instance.Close_Menu = true;
        }
        // Если не свайп, то открыть саб-менюшку
        else
        {
            // Если это саб-менюшка уже открыта, то закрыть
            if (Main_Camera.Instance.Sub_Menu_Opened == gameObject.name)
            {
                Main_Camera.Instance.Sub_Menu_Opened = "Closed";

                Main_Camera.Instance.Sub_Sub_Menu_Opened = "Closed";
            }
            else
            {
                Sub_Menu_GameObject.SetActive(true);    // Открыть саб-менюшку

                Main_Camera.Instance.Sub_Menu_Opened = gameObject.name;    // Скажем камере, что открыта менюшка с id саб-менюшкой

                Main_Camera.Instance.Sub_Sub_Menu_Opened = "Closed";
            }
        }
    }

    void Update()
    {
        Button_Image = GetComponent<Image>();

        // Когда нажал по кнопке, но не отжал - серая
        if (Pressed == true && Main_Camera.Instance.Sub_Menu_Opened != gameObject.name)
        {
            Button_Image.color = Color.grey;
        }
        // Когда менюшка открыта, но не отжал - полупрозрачная 
        else if (Main_Camera.Instance.Sub_Menu_Opened == gameObject.name)
        {
            Button_Image.color = Main_Camera.Instance.Special_Opacity;
        }
        // В крайнем случае просто белая
        else
        {
            Button_Image.color = Color.white;
        }
    }
}
