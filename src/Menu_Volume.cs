/*
 * Toggles the stored Volume setting between 1 and 0 on a tap, sets the icon to the Volume_Sprite
 * entry at that index, and applies it through Main_Camera.Check_Volume. A downward drag of 0.4
 * world units or more closes the whole menu instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class Menu_Volume : MonoBehaviour
{
    #region Public
    public Sprite[] Volume_Sprite;
    #endregion

    #region Private
    Image Volume_Image;
    Vector2 Coord_Click_1, Coord_Click_2;
    #endregion

    void OnEnable()
    {
        Volume_Image = GetComponent<Image>();
        Volume_Image.color = Color.white;

        // The stored value is the sprite index, so Volume_Sprite must hold the muted icon at 0 and
        // the sound-on icon at 1.
        Volume_Image.sprite = Volume_Sprite[PlayerPrefs.GetInt("Volume", 1)];

        // Reapplying the saved volume on enable overrides the muting done by Check_First_Enter.
        Main_Camera.Instance.Check_Volume();
    }

    void OnMouseDown()
    {
        // Координаты нажатия на кнопку
        Coord_Click_1 = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        Volume_Image.color = Color.grey;
    }

    void OnMouseUp()
    {
        Volume_Image.color = Color.white;
    }

    void OnMouseUpAsButton()
    {
        // Координаты отжатия от кнопки
        Coord_Click_2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        // Если свайп, то закрыть меню
        if (Coord_Click_1.y - Coord_Click_2.y >= 0.4f)
        {
            Main_Camera.Instance.Sub_Menu_Opened = "Closed";
            Main_Camera.Instance.Sub_Sub_Menu_Opened = "Closed";

            Main_Camera.Instance.Close_Menu = true;
        }
        // Если не свайп, то трансформируем значок громкости
        else
        {
            if (PlayerPrefs.GetInt("Volume", 1) == 1)
            {
                PlayerPrefs.SetInt("Volume", 0);
            }
            else
            {
                PlayerPrefs.SetInt("Volume", 1);
            }

            Volume_Image.color = Color.white;
            Volume_Image.sprite = Volume_Sprite[PlayerPrefs.GetInt("Volume", 1)];

            Main_Camera.Instance.Check_Volume();
        }
    }
}
