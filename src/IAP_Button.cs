/*
 * Shows store prices on in-app purchase buttons, choosing the price field by the GameObject's
 * name. It greys out items the PlayerPrefs flags mark as owned and, on a tap, hands the button's
 * name to Main_Camera.IAP_String. Press and release positions are taken in world units, so a
 * downward drag closes the second-level menu instead of buying. Prices are copied from Main_Camera
 * every frame, so writing those fields updates the labels.
 */
using UnityEngine;
using UnityEngine.UI;


public class IAP_Button : MonoBehaviour
{
    #region Private
    /// <summary>
    /// World-space positions at press and release, compared to tell a tap from a swipe.
    /// </summary>
    Vector2 Coord_Click_1, Coord_Click_2;
    #endregion

    #region Public
    private Image Icon_Image;
    public Text Price_Text;
    #endregion

    void OnEnable()
    {
        Icon_Image = GetComponent<Image>();
    }

    void Update()
    {
        // Смена цены
        if (gameObject.name == "gold_40")
        {
            Price_Text.text = Main_Camera.Instance.Gold_40_Price;
        }
        else if (gameObject.name == "gold_260")
        {
            Price_Text.text = Main_Camera.Instance.Gold_260_Price;
        }
        else if (gameObject.name == "blue_2000")
        {
            Price_Text.text = Main_Camera.Instance.Blue_2000_Price;
        }
        else if (gameObject.name == "blue_7600")
        {
            Price_Text.text = Main_Camera.Instance.Blue_7600_Price;
        }
        else if (gameObject.name == "gold_inf")
        {
            Price_Text.text = Main_Camera.Instance.Gold_Inf_Price;
        }
        else if (gameObject.name == "start_kit")
        {
            Price_Text.text = Main_Camera.Instance.Start_Kit_Price;
        }

        // Серые кнопки при покупке бесконечных монет
        if (PlayerPrefs.GetInt("Inf_Gold", 0) != 0)
        {
            // With unlimited gold owned, the three gold items are re-greyed every frame, so the
            // white set on release only lasts until the next Update.
            if (gameObject.name == "gold_40" || gameObject.name == "gold_inf" || gameObject.name == "gold_260")
            {
                Icon_Image.color = Color.grey;
                Price_Text.color = Color.grey;
            }
        }

        // Серые кнопки при покупке стартового китпака
        if (PlayerPrefs.GetInt("Start_Kit", 0) != 0 && gameObject.name == "start_kit")
        {
            // Same per-frame greying as above, applied to the start kit once its flag is non-zero.
            Icon_Image.color = Color.grey;
            Price_Text.color = Color.grey;
        }
    }

    void OnMouseDown()
    {
        // Определяем цвет 
        Icon_Image.color = Color.grey;
        Price_Text.color = Color.grey;

        // Координаты нажатия на кнопку
        Coord_Click_1 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }

    void OnMouseUp()
    {
        // Определяем цвет 
        Icon_Image.color = Color.white;
        Price_Text.color = Color.white;

        // Координаты отжатия от кнопки
        Coord_Click_2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        // Если свайп, то закрыть меню
        if (Coord_Click_1.y - Coord_Click_2.y >= 1.5f)
        {
            // A drag down of at least 1.5 world units counts as a swipe, e.g. pressing at y 2.0
            // and releasing at 0.3 (a drop of 1.7).
            Main_Camera.Instance.Sub_Sub_Menu_Opened = "Closed";
        }
    }

    void OnMouseUpAsButton()
    {
        // Определяем цвет 
        Icon_Image.color = Color.white;
        Price_Text.color = Color.white;

        // Координаты отжатия от кнопки
        Coord_Click_2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        // Если свайп, то закрыть меню
        if (Coord_Click_1.y - Coord_Click_2.y >= 1.5f)
        {
            Main_Camera.Instance.Sub_Sub_Menu_Opened = "Closed";
        }
        // Если не свайп, отправляем IAP запрос
        else if ((Coord_Click_2.y - Coord_Click_1.y) * (Coord_Click_2.y - Coord_Click_1.y) + (Coord_Click_2.x - Coord_Click_1.x) * (Coord_Click_2.x - Coord_Click_1.x) <= 0.5f)
        {
            // Если есть безлинмитные монетки, то не будем запрашивать монетки
            if (PlayerPrefs.GetInt("Inf_Gold", 0) != 0)
            {
                // Gold packs are never requested once unlimited gold is owned; other items still
                // are.
                if (gameObject.name != "gold_40" && gameObject.name != "gold_inf" && gameObject.name != "gold_260")
                {
                    Main_Camera.Instance.IAP_String = gameObject.name;
                }
            }
            else
            {
                Main_Camera.Instance.IAP_String = gameObject.name;
            }
        }
    }
}
