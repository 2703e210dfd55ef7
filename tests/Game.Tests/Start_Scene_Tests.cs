/*
 * Drives the Start scene through the Play helpers. Each test loads the scene over chosen prefs,
 * then types taps, swipes, keys and frame steps, and checks PlayerPrefs, shown objects, texts,
 * positions and colors. The tests cover first launch, the menu and its sub-menus, sound, language,
 * buying heroes with blue coins or gold, the store packs, balance formatting, the idle animation
 * and the purchaser. Load clears PlayerPrefs first, so each test starts from only the prefs it
 * passes.
 */
using CompleteProject;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class Start_Scene_Tests : Play
{
    [Fact]
    public void First_launch_asks_the_language()
    {
        // With no prefs the scene asks for the language first. Choosing Rus stores it, translates
        // the texts and sets Start_Level to 1, which brings up the sound question.
        Load("Start");
        Assert.True(Shown("Start_Language"));

        Do("tap Rus");

        Assert.Equal(("Rus", 1), (PlayerPrefs.GetString("Language"), PlayerPrefs.GetInt("Start_Level")));
        Assert.Equal(("РЕКОРД", "НАЖМИ ЧТОБЫ НАЧАТЬ", "ЗВУК"), (Text("Record"), Text("Tap_To_Play"), Text("Start_Volume_Text")));
        Assert.True(Shown("Start_Volume"));
        Assert.False(Shown("Start_Language"));
    }

    [Fact]
    public void First_launch_asks_the_sound()
    {
        // Start_Level 1 with a language already set goes straight to the sound question. Sound_Off
        // stores Volume 0, sets Start_Level to 2 and mutes the listener.
        Load("Start", "Start_Level=1", "Language=Eng");
        Assert.True(Shown("Start_Volume"));

        Do("tap Sound_Off", "frames 12");

        Assert.Equal((0, 2), (PlayerPrefs.GetInt("Volume"), PlayerPrefs.GetInt("Start_Level")));
        Assert.False(Shown("Start_Volume"));
        Assert.Equal(0f, AudioListener.volume);
    }

    [Fact]
    public void A_tap_after_the_fade_in_plays()
    {
        // Start_Level 3 skips both first-launch questions. The first tap plus 12 frames only ends
        // the fade in, so Black is hidden and Loaded is set. Only the second tap starts the game.
        Load("Start", "Start_Level=3");
        Do("tap Main_Button", "frames 12");
        Assert.False(Shown("Black"));
        Assert.True(Main_Camera.Instance.Loaded);

        Do("tap Main_Button", "frames 1");
        Assert.True(Shown("Black"));
        Assert.False(Shown("Main_Canvas"));

        // Frames_Until fails the test unless the Game scene is active within 30 single frames.
        Frames_Until(() => SceneManager.GetActiveScene().name == "Game", 30);
    }

    [Fact]
    public void The_menu_opens_by_swipe_or_bottom_tap_and_closes_three_ways()
    {
        // Open_Menu taps Main_Button 8 units below its center, which is the bottom tap that opens
        // the menu. The open menu then rests at y -10.
        Open_Menu();
        Assert.True(Shown("Menu_Canvas"));
        Assert.Equal(-10f, Position("Menu").y, 2);
        Assert.False(Shown("Swipe_Icon"));

        // Each closing way is tried in turn. The swipe at the end of every pass reopens the menu,
        // so the next way starts from an open menu.
        foreach (var close in new[] { "tap Close_Menu", "key escape", "swipe Shop 0 -1" })
        {
            Do(close, "frames 1");
            // One frame after closing, Close_Menu is still mostly opaque, so the close is
            // animated. Four frames later the menu has sunk to -12.4 or lower and the swipe hint
            // is back.
            Assert.True(Find("Close_Menu").GetComponent<Image>().color.a > 0.3f);
            Do("frames 4");
            Assert.False(Shown("Menu_Canvas"));
            Assert.True(Position("Menu").y <= -12.4f);
            Assert.True(Shown("Swipe_Icon"));
            Do("swipe Main_Button 0 2.5 0 0", "frames 10");
            Assert.True(Shown("Menu_Canvas"));
        }
    }

    [Fact]
    public void Sub_menus_open_close_and_escape_closes_the_deepest_first()
    {
        Open_Menu();
        Do("tap Heroes", "frames 10");
        // The generic check counts only an active Heroes carrying a Sub_Menu, so another active
        // object of that name does not make it true.
        Assert.True(Shown<Sub_Menu>("Heroes"));
        Do("tap Heroes", "frames 10");
        Assert.False(Shown<Sub_Menu>("Heroes"));

        // A second tap on Heroes closes it, so it is tapped again before Robots. Escape then
        // closes only the deepest level, leaving the menu open until the next escape.
        Do("tap Heroes", "frames 10", "tap Robots", "frames 10");
        Assert.True(Shown<Sub_Sub_Menu>("Robots"));
        Do("key escape", "frames 10");
        Assert.False(Shown<Sub_Sub_Menu>("Robots"));
        Assert.True(Shown("Menu_Canvas"));
        Do("key escape", "frames 5");
        Assert.False(Shown("Menu_Canvas"));
    }

    [Fact]
    public void The_menu_volume_flips_the_sound()
    {
        Open_Menu();
        // Starting with sound on, the first tap turns it off and the second turns it back on. Each
        // time the pref, the sprite and the listener volume must agree.
        foreach (var (volume, sprite) in new[] { (0, "Volume_Off"), (1, "Volume_On") })
        {
            Do("tap Volume");
            Assert.Equal(volume, PlayerPrefs.GetInt("Volume"));
            Assert.Equal(sprite, Find("Volume").GetComponent<Image>().sprite.name);
            Assert.Equal(volume, AudioListener.volume);
        }
    }

    [Fact]
    public void A_new_language_translates_and_closes_the_menu_the_chosen_one_does_nothing()
    {
        // Tapping Eng, the language already chosen, leaves the Language sub-menu and the menu
        // open. Only a different choice, Spn, is stored, retranslates the texts and closes the
        // menu.
        Open_Menu("Language=Eng");
        Do("tap Language", "frames 10", "tap Eng", "frames 5");
        Assert.Equal("Language", Main_Camera.Instance.Sub_Menu_Opened);
        Assert.True(Shown("Menu_Canvas"));

        Do("tap Spn", "frames 10");
        Assert.Equal("Spn", PlayerPrefs.GetString("Language"));
        Assert.Equal(("UN REGISTRO", "TOQUE PARA JUGAR"), (Text("Record"), Text("Tap_To_Play")));
        Assert.False(Shown("Menu_Canvas"));
    }

    [Fact]
    public void A_hero_is_bought_for_coins_selected_and_unaffordable_ones_are_grey()
    {
        // With 2500 blue coins Robot_Red is grey, and a tap on it opens no popup. Robot_Green
        // shows 1K plus padding and a blue coin.
        Open_Menu("Main_Balance=2500");
        Do("tap Heroes", "frames 10", "tap Robots", "frames 10");
        Assert.Equal(Color.grey, Find("Robot_Red").GetComponent<Image>().color);
        Do("tap Robot_Red");
        Assert.False(Shown("Purchase"));

        Do("tap Robot_Green");
        Assert.Equal("1K    ", Text("Purchase_Price"));
        Assert.True(Shown("Coin_Blue"));
        // Tapping the popup itself dismisses it without charging. Buy charges 1000, leaving 1500,
        // adds Robot_Green after Robot_Blue (listed with no prefs set) and selects it.
        Do("tap Purchase");
        Assert.False(Shown("Purchase"));
        Assert.Equal(2500, PlayerPrefs.GetInt("Main_Balance"));

        Do("tap Robot_Green", "tap Buy", "frames 1");
        Assert.False(Shown("Purchase"));
        Assert.Equal((1500, "Robot_Blue, Robot_Green", "Robot_Green"),
            (PlayerPrefs.GetInt("Main_Balance"), PlayerPrefs.GetString("Heroes_Bought"), PlayerPrefs.GetString("Hero_Selected")));

        // Tapping a hero already owned selects it and closes the menu.
        Do("tap Robot_Blue", "frames 10");
        Assert.Equal("Robot_Blue", PlayerPrefs.GetString("Hero_Selected"));
        Assert.False(Shown("Menu_Canvas"));
    }

    [Fact]
    public void Eco_robot_costs_gold_and_escape_closes_its_popup()
    {
        // Eco_Robot is priced 10 in gold with the gold icon. Escape closes only that popup,
        // leaving Robots open and the gold untouched.
        Open_Menu("Gold_Balance=10");
        Do("tap Heroes", "frames 10", "tap Robots", "frames 10", "tap Eco_Robot");
        Assert.Equal("10    ", Text("Purchase_Price"));
        Assert.True(Shown("Coin_Gold"));
        Assert.False(Shown("Coin_Blue"));

        Do("key escape");
        Assert.False(Shown("Purchase"));
        Assert.True(Shown<Sub_Sub_Menu>("Robots"));
        Assert.Equal(10, PlayerPrefs.GetInt("Gold_Balance"));
    }

    [Fact]
    public void The_shop_shows_the_store_prices_and_the_store_declines()
    {
        Open_Menu();
        Do("tap Shop", "frames 10", "tap Store", "frames 10");
        // Each pack button must hold exactly one Text child, and its text must equal the price
        // UnityPurchasing.Prices gives for that id.
        foreach (var pack in new[] { "gold_40", "gold_260", "blue_2000", "blue_7600", "gold_inf", "start_kit" })
            Assert.Equal(UnityPurchasing.Prices[pack], Child_Text(pack));

        // The store declines this payment. The failure only reaches the log, and Main_Balance
        // stays 0.
        var log = Output(() => Do("tap blue_2000", "frames 1"));

        Assert.Contains("OnPurchaseFailed: FAIL. Product: 'blue_2000', PurchaseFailureReason: PaymentDeclined", log);
        Assert.Equal(0, PlayerPrefs.GetInt("Main_Balance"));
    }

    [Fact]
    public void Paid_packs_fill_the_balances_and_grey_their_buttons()
    {
        Open_Menu();
        Do("tap Shop", "frames 10", "tap Store", "frames 10");
        var purchaser = Find("Purchaser").GetComponent<Purchaser>();
        foreach (var pack in new[] { "blue_2000", "start_kit", "gold_inf" })
            purchaser.ProcessPurchase(new PurchaseEventArgs(new Product(pack, ProductType.Consumable, "")));
        Do("frames 1");

        Assert.Equal((9600, 1, 1), (PlayerPrefs.GetInt("Main_Balance"), PlayerPrefs.GetInt("Start_Kit"), PlayerPrefs.GetInt("Inf_Gold")));
        foreach (var pack in new[] { "gold_40", "gold_260", "gold_inf", "start_kit" })
            Assert.Equal(Color.grey, Find(pack).GetComponent<Image>().color);
        Assert.Equal(Color.white, Find("blue_7600").GetComponent<Image>().color);
        Assert.DoesNotContain("Purchasing product", Output(() => Do("tap gold_40", "frames 1")));
    }

    [Fact]
    public void Balances_are_short_and_full_while_swiped()
    {
        // 1500 shows as 1K and 2500000 as 2M until Balances is swiped, which shows full numbers.
        // Setting Inf_Gold shows ∞ for gold one frame later, and the blue balance returns to its
        // short form.
        Load("Start", "Start_Level=3", "Main_Balance=1500", "Gold_Balance=2500000");
        Do("frames 1");
        Assert.Equal(("1K", "2M"), (Text("Main_Balance"), Text("Gold_Balance")));

        Do("swipe Balances 1 0");
        Assert.Equal(("1500", "2500000"), (Text("Main_Balance"), Text("Gold_Balance")));

        PlayerPrefs.SetInt("Inf_Gold", 1);
        Do("frames 1");
        Assert.Equal(("1K", "∞"), (Text("Main_Balance"), Text("Gold_Balance")));
    }

    [Fact]
    public void The_start_screen_moves()
    {
        // After 130 idle frames the tap hint has faded, the article has dropped and the arm has
        // moved with the robot following it. Stars have spawned and balances sit at 11.5. Opening
        // the menu lowers them to 10.
        Load("Start", "Start_Level=3");
        Do("frames 130");

        Assert.True(Find("Tap_To_Play").GetComponent<Text>().color.a < 0.3f);
        Assert.True(Position("Article").y < 6f);
        Assert.NotEqual(0f, Position("Arm").x);
        Assert.Equal(Position("Arm").x, Position("Robot").x, 3);
        Assert.True(Shown("Stars(Clone)"));
        Assert.NotEqual("Swipe_0", Find("Swipe_Icon").GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal(11.5f, Position("Balances").y, 2);

        Do("tap Main_Button 0 -8", "frames 10");
        Assert.Equal(10f, Position("Balances").y, 2);
        Frames_Until(() => !Shown("Stars"), 9000);
    }

    [Fact]
    public void Purchaser_asks_for_gold_and_restores_only_on_apple()
    {
        // RestorePurchases refuses on LinuxPlayer and proceeds on IPhonePlayer. The platform is
        // shared static state, so the finally block resets it for later tests.
        Load("Start", "Start_Level=3");
        Do("frames 1");
        var purchaser = Find("Purchaser").GetComponent<Purchaser>();

        var log = Output(() =>
        {
            purchaser.BuyGold40();
            purchaser.BuyGold260();
            purchaser.RestorePurchases();
        });
        Assert.Contains("Purchasing product asychronously: 'gold_40'", log);
        Assert.Contains("Purchasing product asychronously: 'gold_260'", log);
        Assert.Contains("RestorePurchases FAIL. Not supported on this platform. Current = LinuxPlayer", log);

        Application.platform = RuntimePlatform.IPhonePlayer;
        try
        {
            Assert.Contains("RestorePurchases continuing: True", Output(purchaser.RestorePurchases));
        }
        finally
        {
            Application.platform = RuntimePlatform.LinuxPlayer;
        }
    }
}
