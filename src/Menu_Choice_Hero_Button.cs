/*
 * Drives one hero shop tile: the price and coin show until the hero's name appears in
 * Heroes_Bought, the tile greys when unaffordable, and a tick marks the selected hero. Names
 * containing "Eco" are priced in Gold_Balance; others cost Price_Int thousand of Main_Balance. A
 * tap on an owned hero selects it and closes the menu. A tap on an affordable unowned hero stores
 * its name and price in Main_Camera and opens the purchase popup, which Purchase_Button completes.
 */
using UnityEngine;
using UnityEngine.UI;

public class Menu_Choice_Hero_Button : MonoBehaviour
{
    #region Public
    public GameObject Price_GameObject;
    public GameObject Coin_GameObject;
    public GameObject Gal_GameObject;
    public GameObject Purchase_GameObject;
    private Image Icon_Image;
    public Image Coin_Image;
    public Text Price_Text;
    /// <summary>
    /// Gold amount for Eco heroes, or thousands of Main_Balance otherwise; e.g. 5 requires a
    /// Main_Balance of 5000.
    /// </summary>
    public int Price_Int;
    /// <summary>
    /// Held true between press and release so Update does not turn an affordable tile white while
    /// it is pressed.
    /// </summary>
    private bool Press;
    #endregion

    #region Private
    Vector2 Coord_Click_1, Coord_Click_2;
    #endregion

    void OnEnable()
    {
        Icon_Image = GetComponent<Image>();
    }

    void OnMouseDown()
    {
        Press = true;
        // Press feedback is only given to affordable, unselected tiles; unaffordable ones are
        // already grey from Update.
        if(PlayerPrefs.GetString("Hero_Selected", "Robot_Blue") != gameObject.name && !gameObject.name.Contains("Eco") && PlayerPrefs.GetInt("Main_Balance", 0) >= Price_Int * 1000)
        {
            Pressed();
        }
        else if (PlayerPrefs.GetString("Hero_Selected", "Robot_Blue") != gameObject.name && gameObject.name.Contains("Eco") && PlayerPrefs.GetInt("Gold_Balance", 0) >= Price_Int)
        {
            Pressed();
        }
        // Координаты нажатия на кнопку
        Coord_Click_1 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }

    void OnMouseUp()
    {
        // Release always restores white; Update greys the tile again next frame if it is
        // unaffordable.
        Press = false;
        UnPressed();
        // Координаты отжатия от кнопки
        Coord_Click_2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        // Если свайп, то закрыть меню
        if (Coord_Click_1.y - Coord_Click_2.y >= 1.5f)
        {
            Main_Camera.Instance.Sub_Sub_Menu_Opened = "Closed";
        }
    }

    void OnMouseUpAsButton()
    {
        Press = false;
        UnPressed();
        // Координаты отжатия от кнопки
        Coord_Click_2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        // Если свайп, то закрыть меню
        if (Coord_Click_1.y - Coord_Click_2.y >= 1.5f)
        {
            Main_Camera.Instance.Sub_Sub_Menu_Opened = "Closed";
        }
        // Если не свайп то...
        else if (PlayerPrefs.GetString("Hero_Selected", "Robot_Blue") != gameObject.name && (Coord_Click_2.y - Coord_Click_1.y) * (Coord_Click_2.y - Coord_Click_1.y) + (Coord_Click_2.x - Coord_Click_1.x) * (Coord_Click_2.x - Coord_Click_1.x) <= 0.5f)
        {
            // Если у нас уже куплен этот герой
            if (PlayerPrefs.GetString("Heroes_Bought", "Robot_Blue").Contains(gameObject.name))
            {
                PlayerPrefs.SetString("Hero_Selected", gameObject.name);     // Выбрать героя
                Main_Camera.Instance.Sub_Menu_Opened = "Closed";
                Main_Camera.Instance.Sub_Sub_Menu_Opened = "Closed";
                Main_Camera.Instance.Close_Menu = true;
            }
            // Если нету данного героя и хватает бабла, то показываем попап с ценой
            else if (PlayerPrefs.GetInt("Main_Balance", 0) >= Price_Int * 1000 && !gameObject.name.Contains("Eco"))
            {
                Main_Camera.Instance.Purchase_Name = gameObject.name;
                // Purchase_Price stays unscaled here; Purchase_Button multiplies it by 1000 for
                // non-Eco heroes when charging.
                Main_Camera.Instance.Purchase_Price = Price_Int;
                Main_Camera.Instance.Purchase_On = true;
                Purchase_GameObject.SetActive(true);
            }
            // Если нету данного героя и хватает бабла за глд, то показываем попап с ценой
            else if (PlayerPrefs.GetInt("Gold_Balance", 0) >= Price_Int && gameObject.name.Contains("Eco"))
            {
                Main_Camera.Instance.Purchase_Name = gameObject.name;
                Main_Camera.Instance.Purchase_Price = Price_Int;
                Main_Camera.Instance.Purchase_On = true;
                Purchase_GameObject.SetActive(true);
            }
        }
    }

    void Update()
    {
        // Если куплен данный герой, то монетку и ценник выключаем
        if (PlayerPrefs.GetString("Heroes_Bought", "Robot_Blue").Contains(gameObject.name))
        {
            Price_GameObject.SetActive(false);
            Coin_GameObject.SetActive(false);
        }
        // Если недостаточно бабла
        else if ((PlayerPrefs.GetInt("Main_Balance", 0) < Price_Int * 1000 && !gameObject.name.Contains("Eco")) || (PlayerPrefs.GetInt("Gold_Balance", 0) < Price_Int && gameObject.name.Contains("Eco")))
        {
            Pressed();
        }
        // Если достаточно бабла и нет нажатия мышкой в данный момент
        else if((PlayerPrefs.GetInt("Main_Balance", 0) >= Price_Int * 1000 && !gameObject.name.Contains("Eco") && Press == false) || (PlayerPrefs.GetInt("Gold_Balance", 0) >= Price_Int && Press == false && gameObject.name.Contains("Eco")))
        {
            UnPressed();
        }

        // Когда герой одет - включить галочку
        if (PlayerPrefs.GetString("Hero_Selected", "Robot_Blue") ==  gameObject.name)
        {
            Gal_GameObject.SetActive(true);
        }
        else
        {
            Gal_GameObject.SetActive(false);
        }
    }

    // Серая кнопка
    void Pressed()
    {
        // Icon_Image is set in OnEnable; both helpers recolour the icon, coin and price together.
        Icon_Image.color = Color.grey;
        Coin_Image.color = Color.grey;
        Price_Text.color = Color.grey;
    }

    // Белая кнопка
    void UnPressed()
    {
        Icon_Image.color = Color.white;
        Coin_Image.color = Color.white;
        Price_Text.color = Color.white;
    }
}
