/*
 * Plays the Game scene through the Play helpers and checks the outcome against scene objects,
 * their texts and positions, and saved PlayerPrefs values. Most tests load "Game" with key=value
 * settings, then drive it by frames, taps, touches, keys and application messages given to Do.
 * They assert what is shown, scores, balances and spacing. Static fields of Main_Game_Camera are
 * read and set directly between steps, so a test can start a crash at a chosen revive price.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class Game_Scene_Tests : Play
{
    [Fact]
    public void The_game_shows_the_selected_hero_in_the_saved_language()
    {
        // The Ukr setting must give the New_Record label its Ukrainian text. Volume=0 must reach
        // AudioListener.volume before any Do step.
        Load("Game", "Start_Level=3", "Hero_Selected=Robot_Red", "Language=Ukr", "Volume=0");
        Assert.Equal("Robot_Red", Find("Robot").GetComponent<SpriteRenderer>().sprite.name);
        Assert.True(Shown("Fire_Robot") && Shown("Collider_Robot"));
        Assert.False(Shown("Robby") || Shown("Eco_Fire_Robot"));
        Assert.Equal("НОВИЙ РЕКОРД", Text("New_Record"));
        Assert.Equal(0f, AudioListener.volume);

        // A second load with Eco_Robot checks the swap the other way: Eco_Fire_Robot is shown
        // instead of Fire_Robot.
        Load("Game", "Start_Level=3", "Hero_Selected=Eco_Robot");
        Assert.Equal("Eco_Robot", Find("Robot").GetComponent<SpriteRenderer>().sprite.name);
        Assert.True(Shown("Eco_Fire_Robot"));
        Assert.False(Shown("Fire_Robot"));
    }

    [Fact]
    public void The_tutorial_shows_the_hero_the_coin_and_the_doors()
    {
        // Start_Level=2 opens the tutorial. After 10 frames the hero rests at exactly y = -5 on
        // Train_0.
        Load("Game", "Start_Level=2");
        Do("frames 10");
        Assert.True(Shown("Train_0"));
        Assert.Equal(-5f, Position("Hero").y);

        Do("tap Yes");
        Assert.True(Shown("Train_1"));
        Assert.False(Shown("Train_0") || Shown("Collider_Robot"));

        Do("tap Train_1");
        Frames_Until(() => Shown("Train_2"));
        // The lowest Coin_1 clone is the coin the Aim marker must sit on, compared on exact x and
        // y.
        var coin = Engine.Objects.Where(o => o.name == "Coin_1(Clone)").OrderBy(o => o.transform.position.y).First();
        Assert.Equal(coin.transform.position.x, Position("Aim").x);
        Assert.Equal(coin.transform.position.y, Position("Aim").y);

        Do("tap Train_2");
        Assert.True(Shown("Train_3"));
        Do("tap Train_3");
        Assert.True(Shown("Collider_Robot") && Shown("Score"));
        Assert.False(Shown("Train"));
        // Finishing Train_3 stores Start_Level 3, the value the other tests load to begin past the
        // tutorial.
        Assert.Equal(3, PlayerPrefs.GetInt("Start_Level"));
    }

    [Fact]
    public void No_skips_the_tutorial()
    {
        // Tapping No also ends the tutorial at level 0. Within 10 frames the hero must already
        // climb above -5, and Start_Level is saved as 3.
        Load("Game", "Start_Level=0");
        Do("tap No", "frames 10");

        Assert.False(Shown("Train"));
        Assert.True(Shown("Score"));
        Assert.True(Position("Hero").y > -5f);
        Assert.Equal(3, PlayerPrefs.GetInt("Start_Level"));
    }

    [Fact]
    public void The_hero_flies_through_doors_within_its_limit()
    {
        Load("Game", "Start_Level=3");
        // The first touch brings x into 1.4–1.6 in two frames. After the climb to y 4, a second
        // touch settles x at 3.5 to two decimals, not further.
        Do("touch 5 0", "frames 2");
        Assert.InRange(Position("Hero").x, 1.4f, 1.6f);
        Frames_Until(() => Position("Hero").y >= 4f);
        Do("touch 5 0", "frames 5");
        Assert.Equal(3.5f, Position("Hero").x, 2);

        // The fire sprite is kept from before the doors so the assertion below can check that
        // three passes replaced it.
        var fire = Find("Fire_Robot").GetComponent<SpriteRenderer>().sprite;
        for (int door = 1; door <= 3; door++)
            Pass_Door();
        Do("frames 1");

        Assert.Equal("3", Text("Score"));
        Assert.NotSame(fire, Find("Fire_Robot").GetComponent<SpriteRenderer>().sprite);
        // Precision 0 rounds both sides to whole numbers, so the camera must stay about 5 above
        // the hero.
        Assert.Equal(Position("Hero").y + 5f, Position("Main Camera").y, 0);
        // Platform_L clones must be 9.45 apart and Border_ objects 18.9, twice that. No platform
        // may remain more than 5.5 below the hero.
        Assert.All(Gaps("Platform_L(Clone)"), gap => Assert.Equal(9.45f, gap, 2));
        Assert.All(Gaps("Border_"), gap => Assert.Equal(18.9f, gap, 2));
        Assert.DoesNotContain(Engine.Objects, o => o.name.StartsWith("Platform") && o.transform.position.y < Position("Hero").y - 5.5f);
    }

    static float[] Gaps(string name)
    {
        // The y values are sorted and neighbours are subtracted, so ys 1, 10.45, 19.9 give gaps
        // 9.45 and 9.45. Fewer than two matches fail the test.
        var ys = Engine.Objects.Where(o => o.name.StartsWith(name)).Select(o => o.transform.position.y).OrderBy(y => y).ToArray();
        Assert.True(ys.Length > 1);
        return ys.Zip(ys.Skip(1), (a, b) => b - a).ToArray();
    }

    [Fact]
    public void Energy_opens_the_next_door_and_gold_counts()
    {
        Load("Game", "Start_Level=3");
        // One coin adds 1 to Main_Balance. Five frames later, the single Platform_L clone at
        // exactly y 11.1 must have slid left past -3.69. Single throws unless there is exactly
        // one.
        Take_Coin();
        Assert.Equal(1, PlayerPrefs.GetInt("Main_Balance"));
        Do("frames 5");
        Assert.True(Engine.Objects.Single(o => o.name == "Platform_L(Clone)" && o.transform.position.y == 11.1f).transform.position.x < -3.69f);

        // The gold prefab is taken from Generation_Platforms and placed 2 above the hero, giving
        // 30 frames to reach it.
        var gold = Find("Generation_Platforms").GetComponent<Generation_Platforms>().Coin_Gold_GameObject;
        Object.Instantiate(gold, Position("Hero") + new Vector3(0f, 2f, 0f), Quaternion.identity);
        Do("frames 30");
        Assert.Equal(1, PlayerPrefs.GetInt("Gold_Balance"));
    }

    [Fact]
    public void A_closed_door_loses_with_a_new_record()
    {
        // One door then a crash scores 1, which beats the empty record. The first revive costs 1.
        Load("Game", "Start_Level=3");
        Pass_Door();
        Crash();

        Assert.Equal(("1", "1"), (Text("Lose_Score"), Text("ReHeal_Price")));
        Assert.True(Shown("New_Record") && Shown("ReHeal_Single"));
        Assert.False(Shown("Score"));
        Assert.Equal(1, PlayerPrefs.GetInt("Best_Score"));
    }

    [Fact]
    public void A_crash_below_the_record_is_no_new_record()
    {
        // With Best_Score=5, a score of 0 shows no New_Record and leaves 5 saved.
        Load("Game", "Start_Level=3", "Best_Score=5");
        Crash();

        Assert.Equal("0", Text("Lose_Score"));
        Assert.False(Shown("New_Record"));
        Assert.Equal(5, PlayerPrefs.GetInt("Best_Score"));
    }

    [Fact]
    public void Gold_revives_after_a_countdown_at_a_doubling_price()
    {
        // Gold 2 pays the first revive of 1, leaving 1. After the 3-2-1 countdown and the Timer
        // hiding, the hero rises again.
        Load("Game", "Start_Level=3", "Gold_Balance=2");
        Crash();
        Do("tap ReHeal", "frames 1");
        Assert.Equal(1, PlayerPrefs.GetInt("Gold_Balance"));
        Assert.False(Shown("Lose"));
        foreach (var count in new[] { "3", "2", "1" })
            Frames_Until(() => Text("Counter") == count, 61);
        Frames_Until(() => !Shown("Timer"), 61);
        var y = Position("Hero").y;
        Do("frames 5");
        Assert.True(Position("Hero").y > y);

        // The second price is 2, more than the 1 gold left, so tapping ReHeal keeps Lose shown and
        // the balance unchanged.
        Crash();
        Assert.Equal("2", Text("ReHeal_Price"));
        Do("tap ReHeal", "frames 1");
        Assert.True(Shown("Lose"));
        Assert.Equal(1, PlayerPrefs.GetInt("Gold_Balance"));
    }

    [Fact]
    public void The_revive_price_stops_doubling_at_64()
    {
        Load("Game", "Start_Level=3", "Gold_Balance=100");
        // Setting the static price to 64 before the crash shows ReHeal_Duo. Paying leaves 100 - 64
        // = 36, and the price stays 64 instead of 128.
        Main_Game_Camera.ReHeal_Int = 64;
        Crash();
        Assert.True(Shown("ReHeal_Duo"));
        Assert.False(Shown("ReHeal_Single"));

        Do("tap ReHeal");
        Assert.Equal(36, PlayerPrefs.GetInt("Gold_Balance"));
        Assert.Equal(64, Main_Game_Camera.ReHeal_Int);
    }

    [Fact]
    public void Reload_starts_again_and_home_shows_the_record()
    {
        Load("Game", "Start_Level=3");
        Pass_Door();
        Crash();
        // Reload must restart Game with the static Score back to 0. Home then reaches Start, whose
        // Record_Value shows the 1 from the passed door.
        Do("tap Reload", "frames 1");
        Assert.Equal("Game", SceneManager.GetActiveScene().name);
        Assert.False(Shown("Lose"));
        Assert.Equal(0, Main_Game_Camera.Score);

        Crash();
        Do("tap Home");
        Frames_Until(() => SceneManager.GetActiveScene().name == "Start", 30);
        Assert.Equal("1", Text("Record_Value"));
    }

    [Fact]
    public void Pause_stands_everything_until_play()
    {
        Load("Game", "Start_Level=3");
        // Escape opens Pause with score 0. Ten frames leave the hero's y unchanged, and tapping
        // Volume saves 0 and silences AudioListener.
        Do("frames 5", "key escape");
        Assert.True(Shown("Pause"));
        Assert.Equal("0", Text("Pause_Score"));
        var y = Position("Hero").y;
        Do("frames 10", "tap Volume");
        Assert.Equal(y, Position("Hero").y);
        Assert.Equal((0, 0f), (PlayerPrefs.GetInt("Volume"), AudioListener.volume));

        // Escape again resumes the climb. The pause message also opens Pause, and tapping Play
        // closes it.
        Do("key escape", "frames 5");
        Assert.False(Shown("Pause"));
        Assert.True(Position("Hero").y > y);

        Do("pause");
        Assert.True(Shown("Pause"));
        Do("tap Play");
        Assert.False(Shown("Pause"));
    }

    [Fact]
    public void The_game_is_saved_when_left_and_found_at_the_next_start()
    {
        var file = Path.GetTempFileName();
        try
        {
            // From here every PlayerPrefs Set writes to the temp file. The second Load re-reads it
            // as a fresh start before Start is built.
            PlayerPrefs.Load(file);
            Load("Game", "Start_Level=3", "Language=Spn", "Volume=0");
            Pass_Door();
            Do("pause", "tap Home");
            Frames_Until(() => SceneManager.GetActiveScene().name == "Start", 30);

            PlayerPrefs.Load(file);
            Engine.Load("Start");
            Do("frames 1");
            // The Spn setting must give the Record label its Spanish text. Record and balance must
            // come back from the file.
            Assert.Equal(("1", "UN REGISTRO", "1"), (Text("Record_Value"), Text("Record"), Text("Main_Balance")));
            Assert.Equal(0, PlayerPrefs.GetInt("Volume"));
        }
        finally
        {
            // A null path clears the values and stops further writes, so later tests start empty
            // and don't touch the deleted file.
            PlayerPrefs.Load(null);
            File.Delete(file);
        }
    }

    [Fact]
    public void Quitting_keeps_the_best_score()
    {
        Load("Game", "Start_Level=3");
        Pass_Door();
        // Sending quit right after one door must already leave Best_Score saved as 1.
        Do("quit");
        Assert.Equal(1, PlayerPrefs.GetInt("Best_Score"));
    }
}
