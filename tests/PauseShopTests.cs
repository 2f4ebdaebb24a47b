// Pause, options and the shops (jobs J16 to J19), within a level set up as the example does it.
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// Checks the in-level pause, options and shop screens on a level built by Host.Level(1). The
/// buttons these screens spawn are found by their (Clone) names through the Find helper. Pausing
/// stops time and disables gg, the enemy controller and the joystick, and the ways out must restore
/// them. Options must change PlayerPrefs and the live gg_script fields together. A collision with
/// the zeppelin opens the shop, whose purchases and in-app screen read and write gg.money. A pack
/// id assigned to pause_controller.buy_id is credited on the next step.
/// </summary>
public class PauseShopTests
{
    /// <summary>
    /// Returns null when no active object has the name, because ?. stops before GetComponent.
    /// </summary>
    static T Find<T>(string name) where T : Component => GameObject.Find(name)?.GetComponent<T>();

    static void TapPause()
    {
        // The pause button is looked up on every call, and one step follows so the pause has taken
        // effect before the caller checks it.
        Host.Tap(Find<button_pause_script>("button_pause"));
        Engine.Step();
    }

    [Fact]
    public void PausePausesEveryObjectAndContinueOrExitLeavesIt()
    {
        var gg = Host.Level(1);
        var controller = Find<enemy_controller1_script>("1enemy_controller1");
        TapPause();
        Assert.Equal(0f, Time.timeScale);
        Assert.False(gg.enabled);
        Assert.False(controller.enabled);
        Assert.False(Find<joy_script>("joy").enabled);
        Assert.False(GameObject.Find("1gg_creater").audio.isPlaying);
        var buttons = new[] { "pause_continue(Clone)", "pause_options(Clone)", "pause_exit(Clone)", "pause_back(Clone)" };
        Assert.All(buttons, b => Assert.NotNull(GameObject.Find(b)));
        // Forty steps pass before a pause button is tapped, here and in the options fact.
        Engine.Step(40);

        Host.Tap(Find<pause_continue_script>("pause_continue(Clone)"));
        // After continue and sixty steps, time runs again, gg and the controller are enabled, all
        // four pause buttons are gone and the pause counter is 0.
        Engine.Step(60);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(gg.enabled && controller.enabled);
        Assert.All(buttons, b => Assert.Null(GameObject.Find(b)));
        Assert.Equal(0, Find<button_pause_script>("button_pause").pause);

        // Escape pauses again without leaving scene1. Exit then loads the mission menu and sets
        // timeScale back to 1, which matters because Time.timeScale is global and would stay at 0
        // after the load.
        Engine.Press("escape");
        Engine.Step(2);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal("scene1", Application.loadedLevelName);
        Engine.Step(40);
        Host.Tap(Find<pause_exit_script>("pause_exit(Clone)"));
        Assert.Equal("menu_mission", Application.loadedLevelName);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0, Engine.Errors);
    }

    [Fact]
    public void OptionsToggleMusicAndSoundSetTheJoysticksSensitivityAndPlayResumes()
    {
        var gg = Host.Level(1);
        TapPause();
        Engine.Step(40);
        Host.Tap(Find<pause_options_script>("pause_options(Clone)"));
        Engine.Step(60);
        // Options replace the pause screen, so its back button is gone.
        Assert.Null(GameObject.Find("pause_back(Clone)"));

        var music = Find<options_music_script>("options_music(Clone)");
        Host.Tap(music);
        // Each toggle writes both the PlayerPrefs string and the matching gg field, and turning
        // music back on plays mus_on.
        Assert.Equal(("0", 0), (PlayerPrefs.GetString("music_enabled"), gg.music_enabled));
        Host.Tap(music);
        Assert.Equal(("1", 1), (PlayerPrefs.GetString("music_enabled"), gg.music_enabled));
        Assert.Contains(Engine.Played, c => c.name == "mus_on");
        Host.Tap(Find<options_sound_script>("options_sound(Clone)"));
        Assert.Equal(("0", 0), (PlayerPrefs.GetString("sound_enabled"), gg.sound_enabled));

        var slider = Find<sens_slider_script>("sens_slider(Clone)");
        // The touch is aimed at the vertical middle of the slider's mask. Screen.height - y
        // converts that to touch space, where y counts up from the bottom.
        float y = slider.mask_y + slider.mask_height / 2;
        Engine.Touch(slider.x + slider.width / 2, Screen.height - y, TouchPhase.Began);
        Engine.Step();
        // Dragging from the middle to max_x must bring the joystick's slide_value into the range
        // 0.85 to 1.
        Engine.Touch(slider.max_x, Screen.height - y, TouchPhase.Moved);
        Engine.Step();
        Assert.InRange(Find<joy_script>("joy").slide_value, 0.85f, 1f);

        Host.Tap(Find<options_play_script>("options_play(Clone)"));
        Engine.Step(60);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(gg.enabled);
        // The value is stored as text and parsed with the invariant culture, so a decimal point is
        // expected whatever the machine's locale.
        Assert.InRange(float.Parse(PlayerPrefs.GetString("sens_value"), System.Globalization.CultureInfo.InvariantCulture), 0.85f, 1f);
        Assert.Null(GameObject.Find("options_back(Clone)"));
        Assert.Equal(0, Find<button_pause_script>("button_pause").pause);
        Engine.Step(20);
        // Twenty more steps pass before the level music is expected to play again.
        Assert.True(GameObject.Find("1gg_creater").audio.isPlaying);
        Assert.Equal(0, Engine.Errors);
    }

    /// <summary>The zeppelin comes and the helicopter meets it.</summary>
    static shop_script OpenShop(gg_script gg)
    {
        // The zeppelin is placed 100 units ahead of gg on z. The meeting is then sent as an
        // OnCollisionEnter message carrying gg's object, instead of being left to physics.
        var zeppelin = (GameObject)Object.Instantiate(Level.Prefab("zeppelin"), gg.transform.position + new Vector3(0, 0, 100), Quaternion.identity);
        Engine.Step(2);
        zeppelin.SendMessage("OnCollisionEnter", new Collision(gg.gameObject));
        Engine.Step(2);
        // The result is null if the collision did not open a shop.
        return Find<shop_script>("shop(Clone)");
    }

    [Fact]
    public void TheZeppelinsShopSellsUpgradesFor1000UpToLevel4AndExitResumes()
    {
        var gg = Host.Level(1);
        gg.activate_fire = 0;
        var shop = OpenShop(gg);
        Assert.NotNull(shop);
        Assert.Equal(0f, Time.timeScale);
        Assert.False(gg.enabled);
        Assert.Contains(Object.FindObjectsOfType(typeof(text_drawer_script)).Cast<text_drawer_script>(), t => t.text == "1000 $*");

        var border = Find<button_border_script>("button_border(Clone)");
        Assert.DoesNotContain(border.sound_select, Engine.Played); // nothing is selected yet
        var buy = Find<button_buy_script>("button_buy(Clone)");
        // 3500 pays for three upgrades at 1000 each and leaves 500.
        gg.money = 3500;
        // Each button tap moves the border to its item, so the last item selected is reload.
        foreach (var (button, select) in new (string, string)[] { ("button_cannon(Clone)", "cannon"), ("button_rocket(Clone)", "rocket"), ("button_life(Clone)", "life"), ("button_bomb(Clone)", "bomb"), ("button_reload(Clone)", "reload") })
        {
            Host.Tap(GameObject.Find(button).GetComponent<MonoBehaviour>());
            Assert.Equal(select, border.curr_select);
        }
        // The selection sound is only heard once an item has been chosen.
        Assert.Contains(border.sound_select, Engine.Played);
        Host.Tap(buy);
        Host.Tap(buy);
        Host.Tap(buy);
        Assert.Equal((4, 500), (gg.reload_level, gg.money)); // 1 -> 4, then no more
        Host.Tap(buy);
        Assert.Equal((4, 500), (gg.reload_level, gg.money));

        // too little money: nothing bought, and the in-app screen stays closed while inapp_enabled is "0"
        Host.Tap(Find<button_cannon_script>("button_cannon(Clone)"));
        Host.Tap(buy);
        // Cannon stays at level 1 and the 500 is kept.
        Assert.Equal((1, 500), (gg.weapon_level, gg.money));
        Assert.Null(GameObject.Find("button_inapp1(Clone)"));
        Host.Tap(Find<button_inapp_script>("button_inapp(Clone)"));
        Assert.Null(GameObject.Find("button_inapp1(Clone)"));

        // Exit plus one step destroys the shop, resumes time and gg, and removes the zeppelin as
        // well.
        Host.Tap(Find<button_exit_script>("button_exit(Clone)"));
        Engine.Step();
        Assert.True(shop == null);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(gg.enabled);
        Assert.Null(GameObject.Find("zeppelin(Clone)"));
        Assert.Equal(0, Engine.Errors);
    }

    [Fact]
    public void InAppPacksAreChosenExitBackToTheShopAndAConfirmedPackIsCredited()
    {
        var gg = Host.Level(1);
        gg.activate_fire = 0;
        OpenShop(gg);

        // behind the inapp_enabled check, set by this test: the in-app button opens the screen
        PlayerPrefs.SetString("inapp_enabled", "1");
        Host.Tap(Find<button_inapp_script>("button_inapp(Clone)"));
        Engine.Step();
        var border = Find<inapp_border_script>("inapp_border(Clone)");
        // The in-app screen opens with the first pack selected and no selection sound played.
        // Tapping the third pack selects it.
        Assert.Equal("inapp1", border.curr_select);
        Assert.DoesNotContain(border.sound_select, Engine.Played);
        Host.Tap(Find<button_inapp3_script>("button_inapp3(Clone)"));
        Assert.Equal("inapp3", border.curr_select);
        // One text shows gg's current money with the $* suffix.
        Assert.Contains(Object.FindObjectsOfType(typeof(text_drawer_script)).Cast<text_drawer_script>(), t => t.text == gg.money + " $*");

        // Exit plus two steps removes the pack buttons but keeps the shop, and leaves a single
        // text drawer.
        Host.Tap(Find<inapp_exit_script>("inapp_exit(Clone)"));
        Engine.Step(2);
        Assert.Null(GameObject.Find("button_inapp3(Clone)"));
        Assert.NotNull(GameObject.Find("shop(Clone)"));
        Assert.Single(Object.FindObjectsOfType(typeof(text_drawer_script)));

        // the store's confirmation of a pack, as only this test's call gives it
        int money = gg.money;
        // Assigning the pack id is the confirmation. On the next step 15000 is added to gg.money,
        // the new total is saved as its string, and sound_inapp is played.
        Find<pause_controller>("pause_controller").buy_id = "com.fenririo.shootnscroll3d.15000_points";
        Engine.Step();
        Assert.Equal(money + 15000, gg.money);
        Assert.Equal((money + 15000).ToString(), PlayerPrefs.GetString("money"));
        Assert.Contains(Engine.Played, c => c.name == "sound_inapp");
        Assert.Equal(0, Engine.Errors);
    }
}
