using UnityEngine;

public class Main_Button : MonoBehaviour
{
    #region Private
    Vector2 Coord_Click_1, Coord_Click_2;
    #endregion

    #region Public
    public GameObject Black_GameObject;
    #endregion

    void OnMouseDown()
    {
        // Координаты нажатия на кнопку
        Coord_Click_1 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }

    void OnMouseUpAsButton()
    {
        // Координаты отжатия от кнопки
        Coord_Click_2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        // Свайп снизу вверх. Открытие меню
        if (Coord_Click_2.y - Coord_Click_1.y >= 2f && (Coord_Click_2.x - Coord_Click_1.x) * (Coord_Click_2.x - Coord_Click_1.x) <= 4f)
        {
            Open_Menu();
        }
        // Одиночное нажатие по маленькой области без свайпа (чтоб не активировалась из-за свайпа с чужого экрана извне)
        else if ((Coord_Click_2.y - Coord_Click_1.y) * (Coord_Click_2.y - Coord_Click_1.y) + (Coord_Click_2.x - Coord_Click_1.x) * (Coord_Click_2.x - Coord_Click_1.x) <= 0.5f && Coord_Click_1.y <= -7.5f && Main_Camera.Instance.Loaded)
        {
            Open_Menu();
        }
        else if((Coord_Click_2.y - Coord_Click_1.y) * (Coord_Click_2.y - Coord_Click_1.y) + (Coord_Click_2.x - Coord_Click_1.x) * (Coord_Click_2.x - Coord_Click_1.x) <= 0.5f && Main_Camera.Instance.Loaded)
        {
            Black_GameObject.SetActive(true);
        }
    }

    private void Open_Menu()
    {
        Main_Camera.Instance.Close_Menu = false;    // Отключить закрытие меню
        Main_Camera.Instance.Menu_Canvas_GameObject.SetActive(true);  // Включить меню
    }
}
