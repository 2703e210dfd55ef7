// The host's part: the scene "Game", the flight up the shaft. Its panels hang from the camera, as a screen-space canvas would.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static void Game()
    {
        // Main_Game_Camera is the object most references below are wired into, as inspector fields
        // would be.
        var camera = Camera("Main Camera");
        var game = camera.AddComponent<Main_Game_Camera>();
        camera.AddComponent<Camera_Move>();

        // The hero, 5 below Hero_Coord; each collider hangs from the sprite it belongs to.
        var hero = Object<Hero_Move>("Hero", 0f, -5f).gameObject;
        // Both hero sprites start inactive and at the hero's own point, as children of the hero.
        game.Robot_SpriteRenderer = Object<SpriteRenderer>("Robot", 0f, -5f, hero, false);
        game.Robby_SpriteRenderer = Object<SpriteRenderer>("Robby", 0f, -5f, hero, false);
        // These read gameObject from the renderers, so they must follow the renderers' creation.
        game.Robot_GameObject = game.Robot_SpriteRenderer.gameObject;
        game.Robby_GameObject = game.Robby_SpriteRenderer.gameObject;
        // Eco_Robot is at index 0 here, while the Start scene's Heroes list puts it last.
        game.Robot_Sprite = Sprites("Eco_Robot", "Robot_Blue", "Robot_Green", "Robot_Purple", "Robot_Red");
        // Each flame is an inactive Fire with a SpriteRenderer, 0.8 below the hero, with ten
        // frames named from the flame, e.g. Fire_Robot_0 to Fire_Robot_9.
        var fires = new[] { "Fire_Robot", "Fire_Robby", "Eco_Fire_Robot", "Eco_Fire_Robby" }.Select(name =>
        {
            var fire = Button<Fire, SpriteRenderer>(name, 0f, -5.8f, hero, false);
            fire.Fire_Sprite = Sprites(name + "_", 10);
            return fire.gameObject;
        }).ToArray();
        // The indices follow the order of the names array above.
        game.Fire_Robot_GameObject = fires[0];
        game.Fire_Robby_GameObject = fires[1];
        game.Eco_Fire_Robot_GameObject = fires[2];
        game.Eco_Fire_Robby_GameObject = fires[3];
        // Each body is placed under its sprite so it shares that sprite's parent chain.
        game.Collider_Robot_GameObject = Body("Collider_Robot", game.Robot_GameObject);
        game.Collider_Robby_GameObject = Body("Collider_Robby", game.Robby_GameObject);
        Object<Hero_Limit>("Hero_Limit", 0f, -0.55f);

        // Doors close to -3.69 and 3.69; 7.4 wide, they leave no gap there.
        var platforms = Object<Generation_Platforms>("Generation_Platforms", 17f, 11.1f);
        platforms.Platform_L_GameObject = Prefab<Platforms>("Platform_L", 7.4f, "Left");
        platforms.Platform_R_GameObject = Prefab<Platforms>("Platform_R", 7.4f, "Right");
        // Coins get a 1 by 1 collider; the platforms' 7.4 width gives them a 7.4 by 1 collider.
        platforms.Coin_1_GameObject = Prefab<Coins>("Coin_1", 1f);
        platforms.Coin_2_GameObject = Prefab<Coins>("Coin_2", 1f);
        platforms.Coin_Gold_GameObject = Prefab<Coins_Gold>("Coin_Gold", 1f);
        var textures = Object<Generation_Texture>("Generation_Texture", -15f, -9.45f);
        // Creates Border_0 to Border_40 and Back_0 to Back_26; width 0 gives these no collider.
        textures.Level_Border_GameObject = Enumerable.Range(0, 41).Select(i => Prefab<Texture_Move>("Border_" + i, 0f)).ToArray();
        textures.Level_Back_GameObject = Enumerable.Range(0, 27).Select(i => Prefab<Texture_Move>("Back_" + i, 0f)).ToArray();

        // The canvas and the panels below are children of the camera, so they move with it.
        var canvas = Object("Main_Canvas", 0f, 0f, camera);
        game.Score_Text = Object<Text>("Score", 0f, 8f, canvas);
        // Black uses its own Image as background; both Home buttons below are wired to it.
        var black = Button<Anim_Black_Game, Image>("Black", 0f, 0f, camera);
        black.Background_Image = black.GetComponent<Image>();

        // Pause and Lose start inactive; each knows the main canvas and has its own score text 3
        // above centre.
        var pause = Object<Pause>("Pause", 0f, 0f, camera, false);
        game.Pause_GameObject = pause.gameObject;
        pause.Main_Canvas_GameObject = canvas;
        pause.Score_Text = Object<Text>("Pause_Score", 0f, 3f, pause.gameObject);
        Button<Play_Button, SpriteRenderer>("Play", 0f, 0f, pause.gameObject).Pause_GameObject = pause.gameObject;
        // Index 0 is Volume_Off and index 1 is Volume_On.
        Button<Volume_Button, SpriteRenderer>("Volume", -2f, -3f, pause.gameObject).Button_Sprite = Sprites("Volume_Off", "Volume_On");
        Button<Home_Button, SpriteRenderer>("Home", 2f, -3f, pause.gameObject).Black_GameObject = black.gameObject;

        var lose = Object<Lose>("Lose", 0f, 0f, camera, false);
        game.Lose_GameObject = lose.gameObject;
        lose.Main_Canvas_GameObject = canvas;
        lose.Score_Text = Object<Text>("Lose_Score", 0f, 3f, lose.gameObject);
        // New_Record starts inactive and is shared by the game camera and the Lose panel.
        game.New_Record_Text = Object<Text>("New_Record", 0f, 4.5f, lose.gameObject, false);
        lose.New_Record_GameObject = game.New_Record_Text.gameObject;
        // The price text sits 0.5 left of centre and both icons share the point 0.5 right, both
        // active.
        var reheal = Button<ReHeal_Button, SpriteRenderer>("ReHeal", 0f, 0f, lose.gameObject);
        lose.ReHeal_Price_Text = Object<Text>("ReHeal_Price", -0.5f, 0f, lose.gameObject);
        lose.ReHeal_Icon_Single_GameObject = Object<Image>("ReHeal_Single", 0.5f, 0f, lose.gameObject).gameObject;
        lose.ReHeal_Icon_Duo_GameObject = Object<Image>("ReHeal_Duo", 0.5f, 0f, lose.gameObject).gameObject;
        Button<Reload_Button, SpriteRenderer>("Reload", -2f, -3f, lose.gameObject);
        Button<Home_Button, SpriteRenderer>("Home", 2f, -3f, lose.gameObject).Black_GameObject = black.gameObject;

        var timer = Object<Timer>("Timer", 0f, 0f, camera, false);
        timer.Counter_Text = Object<Text>("Counter", 0f, 0f, timer.gameObject);
        timer.Main_Canvas_GameObject = canvas;
        // ReHeal is wired only here, after the Timer exists.
        reheal.Lose_GameObject = lose.gameObject;
        reheal.Timer_GameObject = timer.gameObject;

        // The tutorial: a question, then Train_1 to Train_3.
        var train = game.Train_GameObject = Object("Train", 0f, 0f, camera, false);
        game.Train_0_Text = Object<Text>("Train_0", 0f, 2f, train);
        game.Train_1_Text = Object<Text>("Train_1", 0f, 2f, train, false);
        game.Train_2_Text = Object<Text>("Train_2", 0f, 2f, train, false);
        game.Train_3_Text = Object<Text>("Train_3", 0f, 2f, train, false);
        // Train_1 gets both hero renderers, the four flame renderers in the fires array's order,
        // and both bodies.
        var train_1 = game.Train_1_Text.gameObject.AddComponent<Train_1>();
        train_1.Hero_SpriteRenderer_1 = game.Robot_SpriteRenderer;
        train_1.Hero_SpriteRenderer_2 = game.Robby_SpriteRenderer;
        train_1.Fire_SpriteRenderer_1 = fires[0].GetComponent<SpriteRenderer>();
        train_1.Fire_SpriteRenderer_2 = fires[1].GetComponent<SpriteRenderer>();
        train_1.Fire_SpriteRenderer_3 = fires[2].GetComponent<SpriteRenderer>();
        train_1.Fire_SpriteRenderer_4 = fires[3].GetComponent<SpriteRenderer>();
        train_1.Collider_1 = game.Collider_Robot_GameObject;
        train_1.Collider_2 = game.Collider_Robby_GameObject;
        var train_2 = game.Train_2_Text.gameObject.AddComponent<Train_2>();
        // Aim is a child of Train_2, so it is shown only with that step.
        train_2.Aim_GameObject = Object<SpriteRenderer>("Aim", 0f, 0f, train_2.gameObject).gameObject;
        train_2.Train3_GameObject = game.Train_3_Text.gameObject;
        var train_3 = game.Train_3_Text.gameObject.AddComponent<Train_3>();
        train_3.Train_GameObject = train;
        train_3.Score_GameObject = game.Score_Text.gameObject;
        train_3.Collider_1 = game.Collider_Robot_GameObject;
        train_3.Collider_2 = game.Collider_Robby_GameObject;
        // Train_2_Help hangs directly under Train and starts active.
        Object<Train_2_Help>("Train_2_Help", 0f, 0f, train).Train2_GameObject = train_2.gameObject;
        // Yes leads to Train_1 and knows its own question; No leads to the whole Train and leaves
        // This_Train_GameObject unset.
        var yes = Button<Train_0_Button, Text>("Yes", -2f, 0f, game.Train_0_Text.gameObject);
        yes.Train_GameObject = game.Train_1_Text.gameObject;
        yes.This_Train_GameObject = game.Train_0_Text.gameObject;
        var no = Button<Train_0_Button, Text>("No", 2f, 0f, game.Train_0_Text.gameObject);
        no.Train_GameObject = train;
        // Both buttons use their own Text as title and share the score text.
        foreach (var button in new[] { yes, no })
        {
            button.Title_Text = button.GetComponent<Text>();
            button.Score_GameObject = game.Score_Text.gameObject;
        }
        game.Train_0_Yes_Text = yes.Title_Text;
        game.Train_0_No_Text = no.Title_Text;
    }

    static GameObject Body(string name, GameObject parent)
    {
        // The body starts inactive at (0, -5); its collider gets no size here.
        var body = Object(name, 0f, -5f, parent, false);
        body.AddComponent<Collider2D>();
        body.AddComponent<Rigidbody2D>();
        return body;
    }

    // A prefab with its sprite, its script and, where width is given, a collider that high 1.
    static GameObject Prefab<T>(string name, float width, string tag = "Untagged") where T : MonoBehaviour, new()
    {
        var prefab = Engine.Prefab(name);
        prefab.tag = tag;
        prefab.AddComponent<SpriteRenderer>().sprite = new Sprite(name);
        prefab.AddComponent<T>();
        if (width > 0f)
            prefab.AddComponent<Collider2D>().size = new Vector2(width, 1f);
        return prefab;
    }
}
