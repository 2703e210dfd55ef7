// The host's part: the scene "Start", the title screen and its menus.
using System.Collections.Generic;
using CompleteProject;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// The index sets the x position i * 2 - 3, giving -3, -1, 1 and 3, both for the start screen's
    /// buttons and for the Language sub menu.
    /// </summary>
    static readonly string[] Languages = { "Eng", "Rus", "Ukr", "Spn" };
    /// <summary>
    /// Parallel to Hero_Prices: index i of one belongs to index i of the other.
    /// </summary>
    static readonly string[] Heroes = { "Robot_Blue", "Robot_Green", "Robot_Purple", "Robot_Red", "Eco_Robot" };
    // Thousands of coins; gold for Eco_Robot.
    static readonly int[] Hero_Prices = { 0, 1, 2, 5, 10 };
    /// <summary>
    /// These match the product IDs priced in Register and added by Purchaser.
    /// </summary>
    static readonly string[] Packs = { "gold_40", "gold_260", "blue_2000", "blue_7600", "gold_inf", "start_kit" };

    static void Start()
    {
        var camera = Camera("Main Camera");
        var main = camera.AddComponent<Main_Camera>();

        var canvas = Object("Main_Canvas", 0f, 0f);
        main.Record_Text = Object<Text>("Record", 0f, 3f, canvas);
        main.Record_Value_Text = Object<Text>("Record_Value", 0f, 2f, canvas);
        main.Tap_To_Play_Text = Object<Text>("Tap_To_Play", 0f, -2f, canvas);
        main.Tap_To_Play_Text.gameObject.AddComponent<Anim_Tap_To_Play>().Tap_To_Play_Text = main.Tap_To_Play_Text;
        // The swipe icon is top-level, with ten frames Swipe_0 to Swipe_9.
        var swipe = Button<Anim_Swipe_Icon, SpriteRenderer>("Swipe_Icon", 0f, -8.5f, null);
        swipe.Swipe_Sprite = Sprites("Swipe_", 10);

        Object<Anim_Article>("Article", 0f, 6f);
        // Arm's Hero is a separate robot sprite at (0, -5), not part of the canvas.
        Object<Anim_Arm>("Arm", 0f, -3f).Hero = Object<SpriteRenderer>("Robot", 0f, -5f).gameObject;
        // The Stars prefab gets a renderer and Anim_Stars; only Cheker at (-3, 20) is given it,
        // while the scene's own Stars at 4.6 gets no Stars_GameObject.
        var stars = Engine.Prefab("Stars");
        stars.AddComponent<SpriteRenderer>();
        stars.AddComponent<Anim_Stars>();
        Button<Anim_Stars, SpriteRenderer>("Stars", 0f, 4.6f, null);
        Object<Anim_Stars>("Cheker", -3f, 20f).Stars_GameObject = stars;

        var black = Button<Anim_Black, Image>("Black", 0f, 0f, null);
        black.Background_Image = black.GetComponent<Image>();
        black.Main_Canvas_GameObject = canvas;
        black.Swipe_Icon_GameObject = swipe.gameObject;
        Object<Main_Button>("Main_Button", 0f, 0f).Black_GameObject = black.gameObject;

        // Balances sits at 11.5, with the main balance 2 left and gold 2 right.
        var balances = Object<Balances>("Balances", 0f, 11.5f);
        balances.gameObject.AddComponent<Anim_Balances>();
        balances.Main_Balance_Text = Object<Text>("Main_Balance", -2f, 11.5f, balances.gameObject);
        balances.Gold_Balance_Text = Object<Text>("Gold_Balance", 2f, 11.5f, balances.gameObject);

        // The language and volume choices start inactive.
        main.Start_Language_GameObject = Object("Start_Language", 0f, 0f, null, false);
        for (int i = 0; i < Languages.Length; i++)
            Button<Start_Language_Button, Image>(Languages[i], i * 2f - 3f, 0f, main.Start_Language_GameObject);
        main.Start_Volume_GameObject = Object("Start_Volume", 0f, 0f, null, false);
        main.Start_Volume_Text = Object<Text>("Start_Volume_Text", 0f, 2f, main.Start_Volume_GameObject);
        // Both sound buttons share one script; their tags "1" and "0" are all that sets them
        // apart.
        Button<Start_Volume_Button, Image>("Sound_On", -2f, 0f, main.Start_Volume_GameObject).gameObject.tag = "1";
        Button<Start_Volume_Button, Image>("Sound_Off", 2f, 0f, main.Start_Volume_GameObject).gameObject.tag = "0";

        // Menu_Canvas starts inactive and holds the close button, the menu at -13 and every sub
        // menu at -26.87.
        var menu_Canvas = main.Menu_Canvas_GameObject = Object("Menu_Canvas", 0f, 0f, null, false);
        var close = Button<Close_Menu_Button, Image>("Close_Menu", 0f, 0f, menu_Canvas);
        var menu = Object<Menu>("Menu", 0f, -13f, menu_Canvas);
        menu.Swipe_Icon_GameObject = swipe.gameObject;
        var sub_Menus = new Dictionary<string, GameObject>();
        // Each button's x uses sub_Menus.Count after the insertion, i.e. 1, 2 and 3, giving -3, -1
        // and 1; Volume at 3 continues the row.
        foreach (var name in new[] { "Heroes", "Shop", "Language" })
        {
            sub_Menus[name] = Object<Sub_Menu>(name, 0f, -26.87f, menu_Canvas, false).gameObject;
            Button<Menu_Button, Image>(name, sub_Menus.Count * 2f - 5f, -13f, menu.gameObject).Sub_Menu_GameObject = sub_Menus[name];
        }
        Button<Menu_Volume, Image>("Volume", 3f, -13f, menu.gameObject).Volume_Sprite = Sprites("Volume_Off", "Volume_On");

        // One inactive Purchase panel serves the close button, the Buy button and every hero
        // button.
        var purchase = Object<Purchase_Close>("Purchase", 0f, 0f, menu_Canvas, false).gameObject;
        close.Purchase_GameObject = purchase;
        main.Purchase_Title_Text = Object<Text>("Purchase_Title", 0f, 3f, purchase);
        var buy = Button<Purchase_Button, Image>("Buy", 0f, -2f, purchase);
        buy.Purchase_GameObject = purchase;
        // Four sprites with Eco_Robot first; Robot_Blue, price 0, has none.
        buy.Hero_Sprite = Sprites("Eco_Robot", "Robot_Green", "Robot_Purple", "Robot_Red");
        buy.Hero_Image = Object<Image>("Purchase_Hero", 0f, 0.5f, purchase);
        buy.Price_Text = Object<Text>("Purchase_Price", -0.5f, -2f, buy.gameObject);
        // Both coin images share the point (1, -2).
        buy.Coin_1_Image = Object<Image>("Coin_Gold", 1f, -2f, buy.gameObject);
        buy.Coin_2_Image = Object<Image>("Coin_Blue", 1f, -2f, buy.gameObject);
        buy.Coin_Gold_GameObject = buy.Coin_1_Image.gameObject;
        buy.Coin_Blue_GameObject = buy.Coin_2_Image.gameObject;

        var robots = Sub_Sub_Menu("Heroes", "Robots");
        for (int i = 0; i < Heroes.Length; i++)
        {
            // Hero buttons sit at x = -4, -2, 0, 2 and 4; the price goes 0.3 left and the coin 0.4
            // right of the button, and an inactive Gal 0.5 right and 0.57 higher.
            var hero = Button<Menu_Choice_Hero_Button, Image>(Heroes[i], i * 2f - 4f, -26.87f, robots);
            hero.Price_Int = Hero_Prices[i];
            hero.Purchase_GameObject = purchase;
            hero.Price_Text = Object<Text>("Price", i * 2f - 4.3f, -27.6f, hero.gameObject);
            // The labels read 0K, 1K, 2K, 5K and 10, as Eco_Robot's price carries no K.
            hero.Price_Text.text = Hero_Prices[i] + (Heroes[i].Contains("Eco") ? "" : "K");
            hero.Price_GameObject = hero.Price_Text.gameObject;
            hero.Coin_Image = Object<Image>("Coin", i * 2f - 3.6f, -27.6f, hero.gameObject);
            hero.Coin_GameObject = hero.Coin_Image.gameObject;
            hero.Gal_GameObject = Object("Gal", i * 2f - 3.5f, -26.3f, hero.gameObject, false);
        }

        var store = Sub_Sub_Menu("Shop", "Store");
        for (int i = 0; i < Packs.Length; i++)
        {
            // Three columns at x -3, 0 and 3, rows at -26.87 and -28.87; for example, i = 4 gives
            // column 1 (x 0) in row 1 (y -28.87), its price 0.73 lower.
            var pack = Button<IAP_Button, Image>(Packs[i], i % 3 * 3f - 3f, -26.87f - i / 3 * 2f, store);
            pack.Price_Text = Object<Text>("Price", i % 3 * 3f - 3f, -27.6f - i / 3 * 2f, pack.gameObject);
        }

        for (int i = 0; i < Languages.Length; i++)
            Button<Sub_Menu_Language_Button, Image>(Languages[i], i * 2f - 3f, -26.87f, sub_Menus["Language"]);

        Object<Purchaser>("Purchaser", 0f, 0f);

        // A Sub_Menu_Button in the sub menu, and the Sub_Sub_Menu of the same name that it opens.
        GameObject Sub_Sub_Menu(string sub_Menu, string name)
        {
            // Reads sub_Menus, so it can run only after the loop above has filled it; here Heroes
            // and Shop get one each and Language none.
            var sub_Sub_Menu = Object<Sub_Sub_Menu>(name, 0f, -26.87f, menu_Canvas, false).gameObject;
            Button<Sub_Menu_Button, Image>(name, 0f, -26.87f, sub_Menus[sub_Menu]).Sub_Sub_Menu_GameObject = sub_Sub_Menu;
            return sub_Sub_Menu;
        }
    }
}
