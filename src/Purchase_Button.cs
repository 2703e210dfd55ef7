/*
 * Fills the purchase popup from Main_Camera.Purchase_Name and Purchase_Price when enabled. On a
 * confirm tap it deducts the price, appends the hero to Heroes_Bought, selects it and closes the
 * popup. It relies on Menu_Choice_Hero_Button setting those purchase fields before activating the
 * popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class Purchase_Button : MonoBehaviour
{
    #region Public
    public Sprite[] Hero_Sprite;
    public Image Hero_Image;
    public Image Coin_1_Image;
    public Image Coin_2_Image;
    public GameObject Coin_Gold_GameObject;
    public GameObject Coin_Blue_GameObject;
    public GameObject Purchase_GameObject;
    public Text Price_Text;
    #endregion

    void OnEnable()
    {
        // Установка картинки
        if (Main_Camera.Instance.Purchase_Name == "Eco_Robot")
        {
            Hero_Image.sprite = Hero_Sprite[0];
        } else if (Main_Camera.Instance.Purchase_Name == "Robot_Green")
        {
            Hero_Image.sprite = Hero_Sprite[1];
        } else if (Main_Camera.Instance.Purchase_Name == "Robot_Purple")
        {
            Hero_Image.sprite = Hero_Sprite[2];
        }
        else if (Main_Camera.Instance.Purchase_Name == "Robot_Red")
        {
            Hero_Image.sprite = Hero_Sprite[3];
        }

        // Установка цены
        if (Main_Camera.Instance.Purchase_Name == "Eco_Robot")
        {
            // A price of 5 shows "5    " with the gold coin, or "5K    " with the blue coin in the
            // else branch.
            Price_Text.text = Main_Camera.Instance.Purchase_Price.ToString() + "    ";

            Coin_Gold_GameObject.SetActive(true);
            Coin_Blue_GameObject.SetActive(false);
        }
        else
        {
            Price_Text.text = Main_Camera.Instance.Purchase_Price.ToString() + "K    ";

            Coin_Gold_GameObject.SetActive(false);
            Coin_Blue_GameObject.SetActive(true);
        }
    }

    void OnMouseDown()
    {
        Price_Text.color = Color.grey;
        Coin_1_Image.color = Color.grey;
        Coin_2_Image.color = Color.grey;
    }

    void OnMouseUp()
    {
        Price_Text.color = Color.white;
        Coin_1_Image.color = Color.white;
        Coin_2_Image.color = Color.white;
    }

    void OnMouseUpAsButton()
    {
        Price_Text.color = Color.white;
        Coin_1_Image.color = Color.white;
        Coin_2_Image.color = Color.white;

        // Снимаем деньги за покупку
        if (Main_Camera.Instance.Purchase_Name.Contains("Eco"))
        {
            // Affordability was checked by Menu_Choice_Hero_Button before the popup opened;
            // Purchase_Price is gold here.
            PlayerPrefs.SetInt("Gold_Balance", PlayerPrefs.GetInt("Gold_Balance", 0) - Main_Camera.Instance.Purchase_Price);
        }
        else
        {
            // Non-Eco prices are stored in thousands, e.g. 5 deducts 5000.
            PlayerPrefs.SetInt("Main_Balance", PlayerPrefs.GetInt("Main_Balance", 0) - Main_Camera.Instance.Purchase_Price * 1000);
        }

        // Покупаем и одеваем героя
        PlayerPrefs.SetString("Heroes_Bought", PlayerPrefs.GetString("Heroes_Bought", "Robot_Blue") + ", " + Main_Camera.Instance.Purchase_Name);
        // The line above appends ", " and the name, e.g. "Robot_Blue, Robot_Green", which the
        // ownership Contains tests search; the new hero is also equipped at once.
        PlayerPrefs.SetString("Hero_Selected", Main_Camera.Instance.Purchase_Name);

        // Закрываем попап
        Main_Camera.Instance.Purchase_On = false;
        // Clearing Purchase_On first returns Escape handling to the menu levels.
        Purchase_GameObject.SetActive(false);
    }
}
