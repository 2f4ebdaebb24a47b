// The menu scenes (jobs J1 to J6, J20, J21), hosted through the stand-in.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives the menu scene scripts through the test host. Each fact resets the engine or opens a
/// scene, creates scripts with Host.Make and advances frames with Engine.Step. It then sends taps,
/// swipes or key presses and checks the loaded level name, PlayerPrefs, drawn images and selection
/// indexes. PlayerPrefs carry the state that scripts read and write across scenes, so values set
/// before a step choose the branch a script takes. Every fact ends by requiring Engine.Errors to be
/// zero, so an error counted in any frame fails it even if the visible results matched.
/// </summary>
public class MenuTests
{
    [Fact]
    public void MainMenuSetsFirstRunDefaultsDrawsAndKeepsItsMusicUntilALevel()
    {
        // The engine is reset first, because the default checks below expect no values left by an
        // earlier fact.
        Engine.Reset();
        var menu = Host.Make<menu_base_script>();
        var music = Level.Make("menu_music", typeof(menu_music_script), typeof(AudioSource));
        // The second copy below gets the same tag, and that second copy is the one expected to
        // remove itself.
        music.tag = "menu_music_obj";
        Engine.Step();
        // One step must write all six first-run defaults as strings, so sens_value is compared as
        // the text 0.6 and not as a float.
        foreach (var (key, value) in new[] { ("music_enabled", "1"), ("sound_enabled", "1"), ("sens_value", "0.6"), ("last_completed", "0"), ("bomb_count", "0"), ("inapp_enabled", "0") })
            Assert.Equal(value, PlayerPrefs.GetString(key));
        Assert.True(Host.Drew(menu.image));
        Assert.True(music.audio.isPlaying);

        // a second copy (the menu entered again) removes itself; the first one outlives the scene load
        var again = Level.Make("menu_music", typeof(menu_music_script), typeof(AudioSource));
        again.tag = "menu_music_obj";
        // A menu scene is loaded while two tagged copies exist. After one step the newer copy is
        // gone, the older one survives, and the menu script is destroyed with its scene.
        Application.LoadLevel("menu_mission");
        Engine.Step();
        // Destroyed Unity objects compare equal to null, so == null is what detects the removal
        // here.
        Assert.True(again == null);
        Assert.True(music != null && menu == null);

        // a level removes it
        PlayerPrefs.SetString("game_mode", "1");
        PlayerPrefs.SetString("current_helic", "0");
        Level.MakePrefabs();
        Level.Build(1);
        Engine.Step();
        // Building and stepping the level is what removes the music object that survived the menu
        // load.
        Assert.True(music == null);
        Assert.Equal(0, Engine.Errors);
    }

    [Fact]
    public void PlayGoesToTheMissionsOnceADifficultyWasChosenElseToNewGame()
    {
        Engine.Reset();
        // Sound is enabled first, so the tap on Play can be checked to have played the fx1 clip.
        PlayerPrefs.SetString("sound_enabled", "1");
        var play = Host.Make<button_play_script>();
        Engine.Step();
        // A tap at (5, 5) misses the button and loads nothing, so the name stays empty.
        Host.Tap(new Vector2(5, 5));
        Assert.Equal("", Application.loadedLevelName);
        Host.Tap(play);
        Assert.Equal("menu_new_game", Application.loadedLevelName);
        Assert.Contains(Engine.Played, c => c.name == "fx1");

        // In a fresh menu_base scene, the space key plus one step takes Play to the mission list.
        Host.Scene("menu_base");
        play = Host.Make<button_play_script>();
        Engine.Step();
        Engine.Press("space");
        Engine.Step();
        Assert.Equal("menu_mission", Application.loadedLevelName);

        Host.Scene("menu_base");
        var newGame = Host.Make<new_game_script>();
        // Six steps pass before the tap, and the new-game button then leads to menu_new_game.
        Engine.Step(6);
        Host.Tap(newGame);
        Assert.Equal("menu_new_game", Application.loadedLevelName);
        Assert.Equal(0, Engine.Errors);
    }

    [Fact]
    public void LinksOpenTheirStorePagesAndExitQuits()
    {
        Host.Scene("menu_base");
        var links = new MonoBehaviour[] { Host.Make<more_games_script>(), Host.Make<rate_me_script>(), Host.Make<ad_button_script>() };
        var exit = Host.Make<game_exit_script>();
        Engine.Step(6);
        // Each link type exposes a public field named image, which is read by reflection so one
        // check covers all three.
        Assert.All(links, l => Assert.True(Host.Drew((Texture)l.GetType().GetField("image").GetValue(l))));
        foreach (var link in links) Host.Tap(link);
        // The three taps must open three different addresses, each a market: link or a Play store
        // web link.
        Assert.Equal(3, Application.openedUrls.Distinct().Count());
        Assert.All(Application.openedUrls, u => Assert.True(u.StartsWith("market://") || u.StartsWith("https://play.google.com/")));
        // The link taps must not quit. Only the exit button does.
        Assert.False(Application.quitCalled);
        Host.Tap(exit);
        Assert.True(Application.quitCalled);
        Assert.Equal(0, Engine.Errors);
    }

    [Fact]
    public void DifficultyIsChosenAndStartedWithMode3BlockedUntilTheGameIsCompleted()
    {
        Host.Scene("menu_new_game");
        // Progress and money are set here so that the start button's reset of both (to 0 and to
        // empty) can be seen below.
        PlayerPrefs.SetString("last_completed", "4");
        PlayerPrefs.SetString("money", "3000");
        var border = Host.Make<game_mode_border_script>("game_mode_border");
        var mode2 = Host.Make<game_mode2_script>();
        var mode3 = Host.Make<game_mode3_script>();
        var start = Host.Make<game_start_script>();
        var back = Host.Make<back_mode_menu_script>();
        // The one text_drawer_script present after two steps is fetched below with Single, which
        // fails if there is none or more than one.
        Host.Make<difficulty_text_script>();
        var background = Host.Make<back_mode_back_script>();
        Engine.Step(2);
        Assert.True(Host.Drew(background.GetType().GetField("image").GetValue(background) as Texture2D));
        var text = (text_drawer_script)Object.FindObjectsOfType(typeof(text_drawer_script)).Single();
        Assert.Equal("choose difficulty level:", text.text);
        // one character image a letter, a step of char_space_w each (a space too), half a step less after 'i'
        var drawn = Engine.Drawn.Where(d => d.image != null && d.image.name.StartsWith("all_eng_char_img")).ToList();
        // A glyph's image name holds its index into all_eng_char_str after the 16-character prefix
        // all_eng_char_img. Joining the looked-up characters gives the text without its spaces.
        Assert.Equal("choosedifficultylevel:", string.Concat(drawn.Select(d => text.all_eng_char_str[int.Parse(d.image.name.Substring(16))])));
        // Integer division sets the step after 'i': with w = 20 it is 20 - 10 = 10, and with w =
        // 15 it is 15 - 7 = 8.
        int x = (int)text.x, w = text.char_space_w;
        var expected = new System.Collections.Generic.List<float>();
        foreach (char c in text.text)
        {
            // A space draws no glyph but still moves x on by a full step.
            if (c != ' ') expected.Add(x);
            x += c == 'i' ? w - w / 2 : w;
        }
        Assert.Equal(expected, drawn.Select(d => d.rect.x));
        // Every glyph sits on the same row at the drawer's y.
        Assert.All(drawn, d => Assert.Equal((int)text.y, d.rect.y));

        // With last_completed at 4, mode 3 is blocked. Selecting it still moves the border and
        // draws the block image, but start leaves the scene as it is.
        Host.Tap(mode3);
        Assert.Equal("3", border.curr_select);
        Assert.True(Host.Drew(mode3.block));
        Host.Tap(start);
        Assert.Equal("menu_new_game", Application.loadedLevelName);

        Host.Tap(mode2);
        Assert.Equal("2", border.curr_select);
        // The border follows the selection by taking the chosen button's y.
        Assert.Equal(mode2.y, border.my_y);
        Host.Tap(start);
        Assert.Equal("menu_mission", Application.loadedLevelName);
        // Starting saves the mode as a string and clears progress: last_completed goes back to 0
        // and money to empty.
        Assert.Equal("2", PlayerPrefs.GetString("game_mode"));
        Assert.Equal("0", PlayerPrefs.GetString("last_completed"));
        Assert.Equal("", PlayerPrefs.GetString("money"));

        Host.Scene("menu_new_game");
        back = Host.Make<back_mode_menu_script>();
        Engine.Step();
        Host.Tap(back);
        Assert.Equal("menu_base", Application.loadedLevelName);
        Assert.Equal(0, Engine.Errors);
    }

    [Fact]
    public void MissionsAreChosenBySwipeAndKeysAndALockedOneCannotBePlayed()
    {
        Host.Scene("menu_mission", "3");
        // With these progress values, mission 3 is drawn locked and cannot be played below.
        PlayerPrefs.SetString("last_completed", "1");
        PlayerPrefs.SetString("level_clear", "2");
        var selecter = Host.Make<mission_selecter_script>("mission_selecter");
        var menu = Host.Make<menu_mission_script>();
        var left = Host.Make<button_scroll_left_script>();
        var right = Host.Make<button_scroll_right_script>();
        var play = Host.Make<button_menu_helic_script>("button_play");
        var modeText = Host.Make<game_mode_text_script>();
        Engine.Step(6);
        var pointer = (pointer_script)Object.FindObjectsOfType(typeof(pointer_script))[0];
        // The selecter starts on mission 1, and the menu has asked for a banner ad.
        Assert.Equal(1, selecter.current_mission);
        Assert.Contains("LoadBannerAd", AdmobAd.Calls);
        Assert.Equal(new[] { "difficulty:core" }, Object.FindObjectsOfType(typeof(text_drawer_script)).Cast<text_drawer_script>().Select(t => t.text));

        Host.Swipe(600, 560, 100, 8); // 5 px a frame
        // This swipe moves the selection from 1 to 2, and the d key plus a step moves it to 3.
        Assert.Equal(2, selecter.current_mission);
        Engine.Press("d");
        Engine.Step();
        Assert.Equal(3, selecter.current_mission);
        // The pointer is read one step after the selection changed, and by then it matches.
        Engine.Step();
        Assert.Equal(3, pointer.curr_point);
        // Every lock image is drawn at one size, so Distinct reduces the sizes to a single pair.
        var locks = Engine.Drawn.Where(d => d.image == selecter.blocked).Select(d => (d.rect.width, d.rect.height)).Distinct();
        Assert.Equal(new[] { (133f, 80f) }, locks); // a sixth of the 800x480 screen each way
        // Mission 3 is locked, so Play keeps the scene on menu_mission.
        Host.Tap(play);
        Assert.Equal("menu_mission", Application.loadedLevelName);

        // Left taps stop at 0: from 3, two taps reach 1 and two more end on 0, because the last
        // one has no effect.
        Host.Tap(left);
        Host.Tap(left);
        Assert.Equal(1, selecter.current_mission);
        Host.Tap(left);
        Host.Tap(left);
        Assert.Equal(0, selecter.current_mission);
        // At mission 0 this swipe changes nothing.
        Host.Swipe(300, 600, 100);
        Assert.Equal(0, selecter.current_mission);
        // Twelve right taps stop at 9, the last index.
        for (int i = 0; i < 12; i++) Host.Tap(right);
        Assert.Equal(9, selecter.current_mission);

        // Starting from 9, two a presses each followed by two steps, then seven left taps, must
        // land exactly on 0.
        Engine.Press("a");
        Engine.Step(2);
        Engine.Press("a");
        Engine.Step(2);
        for (int i = 0; i < 7; i++) Host.Tap(left);
        Assert.Equal(0, selecter.current_mission);
        // One right tap from 0 selects the open mission 1, and Play stores current_level as "2",
        // one above the index.
        Host.Tap(right);
        Host.Tap(play);
        Assert.Equal("menu_helicopter", Application.loadedLevelName);
        Assert.Equal("2", PlayerPrefs.GetString("current_level"));

        Host.Scene("menu_mission");
        Host.Make<mission_selecter_script>("mission_selecter");
        var back = Host.Make<button_back_script>();
        Engine.Step(6);
        Host.Tap(back);
        Assert.Equal("menu_base", Application.loadedLevelName);
        Assert.Equal(0, Engine.Errors);
    }

    [Fact]
    public void HelicopterIsChosenAndTheMissionStarts()
    {
        Host.Scene("menu_helicopter");
        // This stored level is the one Play starts, which is why scene3 is expected after the
        // wait.
        PlayerPrefs.SetString("current_level", "3");
        var selecter = Host.Make<helicopter_selecter>("helicopter_selecter");
        Host.Make<menu_helicopter_script>();
        var left = Host.Make<button_helic_left_script>();
        var right = Host.Make<button_helic_right_script>();
        var play = Host.Make<button_play_mission_script>("button_play");
        Engine.Step(6);
        var pointer = (pointer_script)Object.FindObjectsOfType(typeof(pointer_script))[0];
        Host.Swipe(600, 560, 100, 8); // 5 px a frame
        Assert.Equal(1, selecter.current_mission);
        Host.Tap(left);
        Assert.Equal(0, selecter.current_mission);
        // Right taps stop at index 2: four taps from 0 end on 2, and the pointer follows.
        for (int i = 0; i < 4; i++) Host.Tap(right);
        Assert.Equal(2, selecter.current_mission);
        Assert.Equal(2, pointer.curr_point);
        Host.Tap(play);
        // The level does not load at the tap, so 250 steps pass before scene3 is expected.
        Engine.Step(250);
        Assert.Equal("scene3", Application.loadedLevelName);
        // The chosen helicopter index is saved as current_helic.
        Assert.Equal("2", PlayerPrefs.GetString("current_helic"));

        Host.Scene("menu_helicopter");
        Host.Make<helicopter_selecter>("helicopter_selecter");
        Host.Make<button_play_mission_script>("button_play");
        var back = Host.Make<button_helicopter_back>();
        Engine.Step(6);
        Host.Tap(back);
        Assert.Equal("menu_mission", Application.loadedLevelName);
        Assert.Equal(0, Engine.Errors);
    }

    [Fact]
    public void RateMeOpensTheStorePageAndGoesBack()
    {
        Host.Scene("rateme_scene");
        var rate = Host.Make<rateme_button_script>("rateme_button");
        var back = Host.Make<back_rateme_script>("back_rateme");
        var background = Host.Make<rateme_back_script>();
        Engine.Step(6);
        Assert.True(Host.Drew(background.text1));
        Host.Tap(rate);
        Assert.Single(Application.openedUrls);
        Assert.StartsWith("market://details?id=", Application.openedUrls[0]);
        Host.Tap(back);
        Assert.Equal("menu_mission", Application.loadedLevelName);

        // the game just completed: back first shows the unlock, then goes to the main menu
        Host.Scene("rateme_scene");
        // With the game marked completed, the first back tap stays in rateme_scene: it removes the
        // rate button and draws the unlock image. Escape plus two steps then loads menu_base.
        PlayerPrefs.SetString("game_completed", "1");
        PlayerPrefs.SetString("last_completed", "10");
        Host.Make<rateme_button_script>("rateme_button");
        back = Host.Make<back_rateme_script>("back_rateme");
        background = Host.Make<rateme_back_script>();
        Engine.Step(6);
        Host.Tap(back);
        Assert.Equal("rateme_scene", Application.loadedLevelName);
        // GameObject.Find only returns active objects, so null means the rate button was removed
        // or hidden.
        Assert.Null(GameObject.Find("rateme_button"));
        Assert.True(Host.Drew(background.unlock_image));
        Engine.Press("escape");
        Engine.Step(2);
        Assert.Equal("menu_base", Application.loadedLevelName);
        Assert.Equal(0, Engine.Errors);
    }

    [Fact]
    public void AdSceneDrawsItsBackgroundAndGoesBackToTheMissions()
    {
        Host.Scene("ad_admob_scene");
        var admob = Host.Make<ad_admob_script>();
        var ad = Host.Make<ad_script>();
        var back = Host.Make<ad_back_script>();
        Engine.Step(6);
        // Both ad scripts must draw their backgrounds within six steps, and back returns to the
        // mission list.
        Assert.True(Host.Drew(admob.back) && Host.Drew(ad.back_image));
        Host.Tap(back);
        Assert.Equal("menu_mission", Application.loadedLevelName);
        Assert.Equal(0, Engine.Errors);
    }
}
