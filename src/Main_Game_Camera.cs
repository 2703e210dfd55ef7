/*
 * Holds the shared state of the Game scene behind a static Instance that buttons, platforms, the
 * timer and the training steps read and write. OnEnable resets the run, shows training while
 * Start_Level is 2 or less, and applies the saved hero, volume and language. Each frame Update
 * shows Score, picks Click_Coord from the pointer or from Hero_Move.Hero_Coord, toggles the pause
 * object on Escape, and sets Speed_Value, which Platforms multiply into their movement. The best
 * score is written to PlayerPrefs when the object is disabled or the application quits.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Main_Game_Camera : MonoBehaviour
{
    public static Main_Game_Camera Instance;
    [Header("Games Objects:")]
    public Sprite[] Robot_Sprite, Robby_Sprite;
    public SpriteRenderer Robot_SpriteRenderer, Robby_SpriteRenderer;
    public GameObject Robot_GameObject, Robby_GameObject, Fire_Robot_GameObject, Fire_Robby_GameObject,
        Eco_Fire_Robot_GameObject, Eco_Fire_Robby_GameObject, Collider_Robot_GameObject, Collider_Robby_GameObject,
        Pause_GameObject, Lose_GameObject, Train_GameObject;
    public Text Score_Text, New_Record_Text, Train_1_Text, Train_2_Text, Train_3_Text, Train_0_Text,
        Train_0_Yes_Text, Train_0_No_Text;
    public Vector2 Click_Coord;
    public Vector3 Train2_Coin;
    public int Coins_Collected;
    /// <summary>
    /// Score, ReHeal_Int and Speed_Value are static, so other scripts reach them without Instance;
    /// OnEnable resets them on each scene load.
    /// </summary>
    public static int Score;
    public int Openers, Level;
    public static int ReHeal_Int;
    /// <summary>
    /// Once Loaded is set, Update keeps taking Click_Coord from the pointer; Timer marks the
    /// post-revive countdown, and Train2 marks that training step two is pending.
    /// </summary>
    public bool Loaded, Lose, Special_Paused, Paused, Timer, Train2;
    /// <summary>
    /// Platform_Max_Coords starts at -5.3 and receives the highest y of the platforms cleared after
    /// a loss.
    /// </summary>
    public float Platform_Max_Coords, Hero_Limit_Float;
    public static float Speed_Value;

    private void OnEnable()
    {
        Special_Paused = false;
        Paused = false;
        Loaded = false;
        Lose = false;
        Speed_Value = 0.1f;
        Score = 0;
        ReHeal_Int = 1;
        Platform_Max_Coords = -5.3f;
        Coins_Collected = 0;
        // A missing Start_Level reads as 0, so a first run always gets the training prompt with
        // movement frozen.
        if (PlayerPrefs.GetInt("Start_Level", 0) <= 2)
        {
            Train_GameObject.SetActive(true);
            Special_Paused = true;
            Speed_Value = 0;
        }
        Check_Hero();
        Check_Volume();
        Check_Language();
    }

    /// <summary>
    /// Assigned in Awake so Instance already points here when this object's OnEnable runs.
    /// </summary>
    private void Awake()
    {
        Instance = this;
    }

    private void Update()
    {
        Score_Text.text = Score.ToString();
        
        // A touch during normal play, or Loaded left true from an earlier frame, makes Click_Coord
        // follow the pointer in world space; Loaded then stays true until Pause, Play_Button or
        // Train_0_Button clears it.
        if ((Input.touchCount != 0 && !Special_Paused && !Paused && !Lose) || Loaded)
        {
            Click_Coord = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            Loaded = true;
        }
        else
        {
            Click_Coord = new Vector2(Hero_Move.Hero_Coord.x, Hero_Move.Hero_Coord.y);
        }

        // Escape opens the pause object during play and closes it when paused; neither branch
        // fires after a loss or during training.
        if (Input.GetKeyUp(KeyCode.Escape) && !Paused && !Lose && !Special_Paused)
        {
            Pause_GameObject.SetActive(true);
        }
        else if(Input.GetKeyUp(KeyCode.Escape) && Paused && !Lose && !Special_Paused)
        {
            Pause_GameObject.SetActive(false);
        }

        // Speed_Value is only touched in normal play: 0.1, or 0 while the revive countdown runs;
        // during pause, loss or training the value set elsewhere is kept.
        if (!Paused && !Lose && !Timer && !Special_Paused)
        {
            Speed_Value = 0.1f;
        }
        else if(!Paused && !Lose && Timer && !Special_Paused)
        {
            Speed_Value = 0;
        }
    }
    /// <summary>
    /// Sending the application to the background opens the pause menu, except during training or
    /// after a loss.
    /// </summary>
    private void OnApplicationPause(bool pauseStatus)
    {
        if(pauseStatus && !Special_Paused && !Lose)
        {
            Pause_GameObject.SetActive(true);
        }
    }
    private void OnApplicationQuit()
    {
        if (PlayerPrefs.GetInt("Best_Score", 0) < Score)
        {
            PlayerPrefs.SetInt("Best_Score", Score);
        } 
    }
    /// <summary>
    /// Same best-score save as on quit, so leaving the scene also keeps a new record.
    /// </summary>
    private void OnDisable()
    {
        if (PlayerPrefs.GetInt("Best_Score", 0) < Score)
        {
            PlayerPrefs.SetInt("Best_Score", Score);
        }
    }
    /// <summary>
    /// Any stored Volume other than 1 mutes all audio.
    /// </summary>
    public void Check_Volume()
    {
        if(PlayerPrefs.GetInt("Volume", 1) == 1)
        {
            AudioListener.volume = 1;
        }
        else
        {
            AudioListener.volume = 0;
        }
    }
    public void Check_Language()
    {
        // A missing Language defaults to Eng; an unrecognised code leaves the texts as set in the
        // scene.
        if(PlayerPrefs.GetString("Language", "Eng") == "Eng")
        {
            New_Record_Text.text = "NEW RECORD";
            Train_1_Text.text = "Move to sides";
            Train_2_Text.text = "Collect 'energy'";
            Train_3_Text.text = "1 'energy' = 1 opened door";
            Train_0_Text.text = "Want to study?";
            Train_0_Yes_Text.text = "YES";
            Train_0_No_Text.text = "NO";
        }
        else if (PlayerPrefs.GetString("Language", "Eng") == "Rus")
        {
            New_Record_Text.text = "НОВЫЙ РЕКОРД";
            Train_1_Text.text = "Двигай в стороны";
            Train_2_Text.text = "Собирай 'энергию'";
            Train_3_Text.text = "1 'энергия' = 1 открытая дверь";
            Train_0_Text.text = "Хочешь пройти\nобучение?";
            Train_0_Yes_Text.text = "ДА";
            Train_0_No_Text.text = "НЕТ";
        }
        else if (PlayerPrefs.GetString("Language", "Eng") == "Ukr")
        {
            New_Record_Text.text = "НОВИЙ РЕКОРД";
            Train_1_Text.text = "Рухай в боки";
            Train_2_Text.text = "Збирай 'енергію'";
            Train_3_Text.text = "1 'енергія' = 1 відкриті двері";
            Train_0_Text.text = "Хочеш пройти\nнавчання?";
            Train_0_Yes_Text.text = "ТАК";
            Train_0_No_Text.text = "НІ";
        }
        else if (PlayerPrefs.GetString("Language", "Eng") == "Spn")
        {
            New_Record_Text.text = "NUEVO RECORD";
            Train_1_Text.text = "Mover a los lados";
            Train_2_Text.text = "Recoge la 'energía'";
            Train_3_Text.text = "1 'energía' = 1 puerta abierta";
            Train_0_Text.text = "Quieres estudiar?";
            Train_0_Yes_Text.text = "SI";
            Train_0_No_Text.text = "NO";
        }
    }
    public void Check_Hero()
    {
        // Hero_Selected defaults to Robot_Blue and is matched by substring, so Robot is tested
        // before Robby, and a name with neither activates no hero.
        if(PlayerPrefs.GetString("Hero_Selected", "Robot_Blue").Contains("Robot"))
        {
            Robot_GameObject.SetActive(true);
            Collider_Robot_GameObject.SetActive(true);
            
            if(PlayerPrefs.GetString("Hero_Selected", "Robot_Blue").Contains("Eco"))
            {
                Eco_Fire_Robot_GameObject.SetActive(true);
                // Any Eco robot uses sprite 0; plain Blue, Green, Purple and Red use 1 to 4, and
                // other Robot names keep the current sprite.
                Robot_SpriteRenderer.sprite = Robot_Sprite[0];
            }
            else
            {
                Fire_Robot_GameObject.SetActive(true);
                if(PlayerPrefs.GetString("Hero_Selected", "Robot_Blue") == "Robot_Blue")
                {
                    Robot_SpriteRenderer.sprite = Robot_Sprite[1];
                }
                else if (PlayerPrefs.GetString("Hero_Selected", "Robot_Blue") == "Robot_Green")
                {
                    Robot_SpriteRenderer.sprite = Robot_Sprite[2];
                }
                else if (PlayerPrefs.GetString("Hero_Selected", "Robot_Blue") == "Robot_Purple")
                {
                    Robot_SpriteRenderer.sprite = Robot_Sprite[3];
                }
                else if (PlayerPrefs.GetString("Hero_Selected", "Robot_Blue") == "Robot_Red")
                {
                    Robot_SpriteRenderer.sprite = Robot_Sprite[4];
                }
            }
        }
        else if (PlayerPrefs.GetString("Hero_Selected", "Robot_Blue").Contains("Robby"))
        {
            // Robby variants only choose between the Eco and normal flame; the sprite is left as
            // it is.
            Robby_GameObject.SetActive(true);
            Collider_Robby_GameObject.SetActive(true);
            if (PlayerPrefs.GetString("Hero_Selected", "Robot_Blue").Contains("Eco"))
            {
                Eco_Fire_Robby_GameObject.SetActive(true);
            }
            else
            {
                Fire_Robby_GameObject.SetActive(true);
            }
        }
    }
}
