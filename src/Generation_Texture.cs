/*
 * Places the level scenery. Whenever Hero_Coord.y reaches this marker, Generate picks a border and
 * a background prefab index from Main_Game_Camera.Level. It spawns both 28.35 above the marker,
 * increments Level, and moves the marker up 18.9. Level_Border_Int and Level_Back_Int persist
 * between calls. Inside a level band a random pair is chosen, and the fields are then preloaded
 * with the pair for the next gap. In the gaps between bands the stored pair is used and both
 * indices are incremented, so consecutive prefabs are spawned one after another.
 */
using UnityEngine;

public class Generation_Texture : MonoBehaviour
{
    private Vector3 Move_Coord, Level_Coord;
    private int Random_Int, Level_Border_Int, Level_Back_Int, Chosen_Border_Int, Chosen_Back_Int;
    private GameObject Level_Border, Level_Back;
    public GameObject[] Level_Back_GameObject, Level_Border_GameObject;

    private void Update()
    {
        // Generate moves the marker once per call, so a large jump is caught up one step per
        // frame.
        if (transform.position.y <= Hero_Move.Hero_Coord.y)
            Generate();
    }

    /// <summary>
    /// Chosen_* hold the indices actually instantiated, which lets Generate overwrite the Level_*
    /// fields with the next gap's starting pair right after choosing.
    /// </summary>
    private void Choose(int Border_Int, int Back_Int)
    {
        Chosen_Border_Int = Border_Int;
        Chosen_Back_Int = Back_Int;
    }

    private void Generate()
    {
        // Random.Range(1, 6) gives 1–5, and every value has a case, so both fields are always set
        // before Choose.
        if (Main_Game_Camera.Instance.Level >= 4 && Main_Game_Camera.Instance.Level < 17)
        {
            Random_Int = Random.Range(1, 6);
            switch (Random_Int)
            {
                case 1:
                    Level_Border_Int = 4;
                    Level_Back_Int = 4;
                    break;
                case 2:
                    Level_Border_Int = 5;
                    Level_Back_Int = 5;
                    break;
                case 3:
                    Level_Border_Int = 6;
                    Level_Back_Int = 6;
                    break;
                case 4:
                    Level_Border_Int = 7;
                    Level_Back_Int = 7;
                    break;
                case 5:
                    Level_Border_Int = 8;
                    Level_Back_Int = 5;
                    break;
            }
            Choose(Level_Border_Int, Level_Back_Int);
            // Preloads the pair for Level 17, which falls in no band: the else branch spawns (9,
            // 8) and leaves (10, 9).
            Level_Border_Int = 9;
            Level_Back_Int = 8;
        }
        else if (Main_Game_Camera.Instance.Level >= 18 && Main_Game_Camera.Instance.Level < 39)
        {
            // Random.Range(1, 8) gives 1–7; the borders are 10–16, and the backgrounds cycle
            // through 9–11.
            Random_Int = Random.Range(1, 8);
            switch (Random_Int)
            {
                case 1:
                    Level_Border_Int = 10;
                    Level_Back_Int = 11;
                    break;
                case 2:
                    Level_Border_Int = 11;
                    Level_Back_Int = 9;
                    break;
                case 3:
                    Level_Border_Int = 12;
                    Level_Back_Int = 10;
                    break;
                case 4:
                    Level_Border_Int = 13;
                    Level_Back_Int = 11;
                    break;
                case 5:
                    Level_Border_Int = 14;
                    Level_Back_Int = 9;
                    break;
                case 6:
                    Level_Border_Int = 15;
                    Level_Back_Int = 10;
                    break;
                case 7:
                    Level_Border_Int = 16;
                    Level_Back_Int = 11;
                    break;
            }
            Choose(Level_Border_Int, Level_Back_Int);
            // Preloads the pair for Level 39, which falls in no band: the else branch spawns (17,
            // 12).
            Level_Border_Int = 17;
            Level_Back_Int = 12;
        }
        else if (Main_Game_Camera.Instance.Level >= 40 && Main_Game_Camera.Instance.Level < 74)
        {
            // Random.Range(1, 9) gives 1–8; the borders are 18–25, and the backgrounds cycle
            // through 13–15.
            Random_Int = Random.Range(1, 9);
            switch (Random_Int)
            {
                case 1:
                    Level_Border_Int = 18;
                    Level_Back_Int = 14;
                    break;
                case 2:
                    Level_Border_Int = 19;
                    Level_Back_Int = 15;
                    break;
                case 3:
                    Level_Border_Int = 20;
                    Level_Back_Int = 13;
                    break;
                case 4:
                    Level_Border_Int = 21;
                    Level_Back_Int = 14;
                    break;
                case 5:
                    Level_Border_Int = 22;
                    Level_Back_Int = 15;
                    break;
                case 6:
                    Level_Border_Int = 23;
                    Level_Back_Int = 13;
                    break;
                case 7:
                    Level_Border_Int = 24;
                    Level_Back_Int = 14;
                    break;
                case 8:
                    Level_Border_Int = 25;
                    Level_Back_Int = 15;
                    break;
            }
            Choose(Level_Border_Int, Level_Back_Int);
            // Levels 74 to 78 fall in no band, so the else branch spawns (26, 16), (27, 17), …
            // (30, 20) in turn and leaves (31, 21).
            Level_Border_Int = 26;
            Level_Back_Int = 16;
        }
        else if (Main_Game_Camera.Instance.Level >= 79 && Main_Game_Camera.Instance.Level < 89)
        {
            // Random.Range(1, 6) gives 1–5; the borders are 31–35, and the backgrounds cycle
            // through 21–23.
            Random_Int = Random.Range(1, 6);
            switch (Random_Int)
            {
                case 1:
                    Level_Border_Int = 31;
                    Level_Back_Int = 22;
                    break;
                case 2:
                    Level_Border_Int = 32;
                    Level_Back_Int = 23;
                    break;
                case 3:
                    Level_Border_Int = 33;
                    Level_Back_Int = 21;
                    break;
                case 4:
                    Level_Border_Int = 34;
                    Level_Back_Int = 22;
                    break;
                case 5:
                    Level_Border_Int = 35;
                    Level_Back_Int = 23;
                    break;
            }
            Choose(Level_Border_Int, Level_Back_Int);
            // Levels 89 and 90 fall in no band: the else branch spawns (36, 24), then (37, 25),
            // and leaves (38, 26).
            Level_Border_Int = 36;
            Level_Back_Int = 24;
        }
        else if (Main_Game_Camera.Instance.Level >= 91)
        {
            // From Level 91 on, the border is 38, 39 or 40 and the background is always 26, so
            // Level_Border_GameObject needs at least 41 entries and Level_Back_GameObject at least
            // 27.
            Random_Int = Random.Range(1, 4);
            switch (Random_Int)
            {
                case 1:
                    Level_Border_Int = 38;
                    break;
                case 2:
                    Level_Border_Int = 39;
                    break;
                case 3:
                    Level_Border_Int = 40;
                    break;
            }
            Level_Back_Int = 26;
            Choose(Level_Border_Int, Level_Back_Int);
        }
        else
        {
            // With both fields at their default 0, levels below 4 spawn index pairs (0, 0), (1, 1)
            // and so on, one step per call.
            Choose(Level_Border_Int, Level_Back_Int);
            Level_Border_Int += 1;
            Level_Back_Int += 1;
        }

        Main_Game_Camera.Instance.Level += 1;

        Move_Coord = new Vector3(-15f, transform.position.y + 18.9f, transform.position.z);
        Level_Coord = new Vector3(0f, transform.position.y + 28.35f, transform.position.z);

        // Vector3.Lerp clamps its factor to 1, so the marker jumps to x -15, two rows of 9.45
        // higher, while the scenery goes three rows up at 28.35.
        transform.position = Vector3.Lerp(transform.position, Move_Coord, 2f);
        Instantiate(Level_Border_GameObject[Chosen_Border_Int], Level_Coord, Quaternion.identity);
        Instantiate(Level_Back_GameObject[Chosen_Back_Int], Level_Coord, Quaternion.identity);
    }
}
