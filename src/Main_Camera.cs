/*
 * Holds the shared UI state that the menu scripts reach through the static Instance. This covers
 * which menu and second-level menu is open, the closing flag, pending hero purchase data, the IAP
 * request string and price labels. When enabled it resets that state, then applies sound, language
 * and first-launch settings from PlayerPrefs and shows the best score. Instance is assigned in
 * Awake, which Unity runs before OnEnable on the same object.
 */
using UnityEngine;
using UnityEngine.UI;

public class Main_Camera : MonoBehaviour
{
    #region Static
    public static Main_Camera Instance;
    #endregion

    #region Public 
    public GameObject Start_Language_GameObject;
    public GameObject Start_Volume_GameObject;
    public GameObject Menu_Canvas_GameObject;

    public Text Record_Text;
    public Text Record_Value_Text;
    public Text Tap_To_Play_Text;
    public Text Start_Volume_Text;
    public Text Purchase_Title_Text;

    // Если не сравнивать это, то меню закроется уже при переходе между менюшками
    public string Sub_Menu_Opened;
    /// <summary>
    /// "Closed" marks no open menu at either level; other values are GameObject names of the opened
    /// button.
    /// </summary>
    public string Sub_Sub_Menu_Opened;

    /// <summary>
    /// "None" marks no pending request; IAP_Button writes a product's GameObject name here.
    /// </summary>
    public string IAP_String;

    public string Gold_40_Price;
    public string Gold_260_Price;
    public string Blue_2000_Price;
    public string Blue_7600_Price;
    public string Gold_Inf_Price;
    public string Start_Kit_Price;

    /// <summary>
    /// True while the menu slides away; Menu sets it back to false once the panel is below the
    /// screen.
    /// </summary>
    public bool Close_Menu;

    public bool Loaded;

    public string Purchase_Name;
    /// <summary>
    /// Unscaled price: gold for Eco heroes, thousands of Main_Balance for the others.
    /// </summary>
    public int Purchase_Price;
    /// <summary>
    /// While true, Escape closes the purchase popup instead of menu levels.
    /// </summary>
    public bool Purchase_On;
    #endregion

    #region Private
    private string Record_String;
    private string Tap_To_Play_String;
    private string Start_Volume_String;
    private string Purchase_Title_String;
    #endregion

    #region Special
    public Color Special_Opacity = new Color(1f, 1f, 1f, 0.3f);
    #endregion

    void OnEnable()
    {
        IAP_String = "None";

        Sub_Menu_Opened = "Closed";
        Sub_Sub_Menu_Opened = "Closed";
        // Starting with Close_Menu true makes Menu slide the panel down and disable the canvas.
        Close_Menu = true;

        Purchase_On = false;

        Loaded = false;

        // Order matters: Check_First_Enter runs after Check_Volume, so its muting overrides the
        // saved volume on first launches.
        Check_Volume();
        Check_Translate();
        Check_First_Enter();

        // Best_Score reads as 0 when it was never saved.
        Record_Value_Text.text = PlayerPrefs.GetInt("Best_Score").ToString();
    }

    void Awake()
    {
        Instance = this;
    }

    // Проверка звука
    public void Check_Volume()
    {
        // Any stored value other than 1 mutes the listener.
        if (PlayerPrefs.GetInt("Volume", 1) == 1)
        {
            AudioListener.volume = 1f;
        }
        else
        {
            AudioListener.volume = 0f;
        }
    }

    // Проверка языка
    public void Check_Translate()
    {
        // A code matching no branch leaves the four strings unchanged, and those earlier values
        // are written to the labels below.
        if (PlayerPrefs.GetString("Language", "Eng") == "Eng")
        {
            Record_String = "RECORD";
            Tap_To_Play_String = "TAP TO PLAY";
            Start_Volume_String = "SOUND";
            Purchase_Title_String = "Are you sure?";
        }
        else if (PlayerPrefs.GetString("Language", "Eng") == "Rus")
        {
            Record_String = "РЕКОРД";
            Tap_To_Play_String = "НАЖМИ ЧТОБЫ НАЧАТЬ";
            Start_Volume_String = "ЗВУК";
            Purchase_Title_String = "Ты уверен?";
        }
        else if (PlayerPrefs.GetString("Language", "Eng") == "Ukr")
        {
            Record_String = "РЕКОРД";
            Tap_To_Play_String = "НАТИСНИ ЩОБ ГРАТИ";
            Start_Volume_String = "ЗВУК";
            Purchase_Title_String = "Ти впевнений?";
        }
        else if (PlayerPrefs.GetString("Language", "Eng") == "Spn")
        {
            Record_String = "UN REGISTRO";
            Tap_To_Play_String = "TOQUE PARA JUGAR";
            Start_Volume_String = "EL SONIDO";
            Purchase_Title_String = "¿Estás seguro?";
        }

        Record_Text.text = Record_String;
        Tap_To_Play_Text.text = Tap_To_Play_String;
        Start_Volume_Text.text = Start_Volume_String;
        Purchase_Title_Text.text = Purchase_Title_String;
    }

    // Проверяем первый ли это вход
    public void Check_First_Enter()
    {
        // Start_Level 0 shows the language setup and 1 the sound setup, both muted; any other
        // value leaves the volume from Check_Volume.
        if (PlayerPrefs.GetInt("Start_Level", 0) == 0)
        {
            AudioListener.volume = 0f;

            Start_Language_GameObject.SetActive(true);
        }
        else if(PlayerPrefs.GetInt("Start_Level", 0) == 1)
        {
            AudioListener.volume = 0f;

            Start_Volume_GameObject.SetActive(true);
        }
    }
}
