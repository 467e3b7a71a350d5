/*
 * Integration tests for the start menu, garage, reward screen and level map. Each builds a fresh
 * game through the Play helpers at 1280×720 or 800×480. It then taps screen points or holds a
 * finger for one step. Finally it checks the loaded scene, button textures, GUI insets, shown
 * objects, sounds and the PlayerPrefs keys the menus save. Several tests repeat a tap at 100
 * frames a second, where some frames have no physics step, and check that the tap still takes
 * effect.
 */
using Example;
using UnityEngine;
using Xunit;
using static Tests.Play;

namespace Tests
{
    public class MenuTests
    {
        [Fact]
        public void FreshStartShowsNoScoreAndPlayOpensTheGarage()
        {
            // A fresh install shows a stored score of 0. The Play button spans x 390–890 and y
            // 308–408, so the tap at (640, 350) lands inside it.
            var game = Start("menu_start");
            Assert.Equal("SCORE: 0", game.Text("Text_All_Score"));
            Assert.Equal(new Rect(390, 308, 500, 100), game.Inset("image_play"));

            game.Tap(640, 350);

            Assert.Equal("menu_garage", game.Scene);

            // At 100 frames a second every other frame has no physics step; the tap ends in one.
            game = Start("menu_start", frameRate: 100);
            game.Tap(640, 350);
            Assert.Equal("menu_garage", game.Scene);
        }

        [Fact]
        public void AboutAndCloseSwapThePanelsAndExitQuits()
        {
            var game = Fresh();
            // A saved score of 1500 is shown once the start menu has been entered.
            PlayerPrefs.SetInt("score_stored", 1500);
            game.Enter("menu_start");
            Assert.Equal("SCORE: 1500", game.Text("Text_All_Score"));

            // Holding a finger on About for one step shows its pressed texture, image_about_2. The
            // full tap then restores image_about_1, plays the click, and swaps the title buttons
            // for the about text and Close.
            game.Step(Finger(640, 250));
            Assert.Equal("image_about_2", game.Texture("image_about"));
            game.Tap(640, 250);
            Assert.Equal("image_about_1", game.Texture("image_about"));
            Assert.True(game.Played("music_click"));
            Assert.True(game.Shown("image_about_text") && game.Shown("image_close"));
            Assert.False(game.Shown("image_speed_jumper") || game.Shown("image_play") || game.Shown("image_about") || game.Shown("image_exit"));

            // (1220, 660) is Close, which brings the title buttons back; (640, 150) is Exit, which
            // sets the application to quit.
            game.Tap(1220, 660);
            Assert.False(game.Shown("image_about_text") || game.Shown("image_close"));
            Assert.True(game.Shown("image_speed_jumper") && game.Shown("image_play") && game.Shown("image_about") && game.Shown("image_exit"));

            game.Tap(640, 150);
            Assert.True(Application.quitting);
        }

        [Fact]
        public void PlayUnderTheAboutTextLoadsNothing()
        {
            var game = Start("menu_start");
            game.Tap(640, 250);

            // With the about text open the Play button is hidden, so a tap at its position loads
            // no scene.
            game.Tap(640, 350);

            Assert.Equal("menu_start", game.Scene);
        }

        [Fact]
        public void StartMenuScalesWithANarrowScreen()
        {
            // At 800×480 the insets are not a plain scale of the 1280×720 ones: Play is 400×80 at
            // (200, 205), not 312.5 wide, so the centre tap at (400, 240) still hits it.
            var game = Start("menu_start", 800, 480);
            Assert.Equal(new Rect(0, 320, 800, 160), game.Inset("image_speed_jumper"));
            Assert.Equal(new Rect(200, 205, 400, 80), game.Inset("image_play"));
            Assert.Equal(new Rect(0, 107, 800, 266), game.Inset("image_about_text"));
            Assert.Equal(new Rect(690, 370, 100, 100), game.Inset("image_close"));

            game.Tap(400, 240);

            Assert.Equal("menu_garage", game.Scene);
        }

        [Fact]
        public void GarageSavesAndPaintsTheChoicesAndLeadsOn()
        {
            // Entering the garage on a fresh install saves defaults: engine 1 is chosen, and
            // unlock flags such as wheel 5's are written as 0. The chosen colour tile takes its _2
            // texture.
            var game = Start("menu_garage");
            Assert.Equal(1, PlayerPrefs.GetInt("int_engine"));
            Assert.True(PlayerPrefs.HasKey("int_available_wheel_05"));
            Assert.Equal(0, PlayerPrefs.GetInt("int_available_wheel_05"));
            Assert.Equal(Colour(240, 160, 0, 0), game.FindMaterial("material_body_object").color);
            Assert.Equal("image_design_01_texture", game.FindMaterial("material_body_object").mainTexture.name);
            Assert.Equal(Colour(255, 0, 0, 255), game.FindMaterial("material_wheel_object").color);
            Assert.Equal("image_color_01_2", game.Texture("image_color_01"));

            // Rows sit at y = 627 − 105 × (n − 1), so y 312 is row 4 and x 55 is the colour
            // column; the previous choice goes back to its _1 texture.
            game.Tap(55, 312);

            Assert.Equal(4, PlayerPrefs.GetInt("int_color"));
            Assert.True(game.Played("music_click"));
            Assert.Equal(Colour(220, 30, 30, 0), game.FindMaterial("material_body_object").color);
            Assert.Equal("image_color_04_2", game.Texture("image_color_04"));
            Assert.Equal("image_color_01_1", game.Texture("image_color_01"));

            // (640, 600) opens the reward screen, (640, 150) the map and (640, 50) the start menu,
            // with the garage re-entered between them.
            game.Tap(640, 600);
            Assert.Equal("menu_video", game.Scene);
            game.Enter("menu_garage");
            game.Tap(640, 150);
            Assert.Equal("menu_map", game.Scene);
            game.Enter("menu_garage");
            game.Tap(640, 50);
            Assert.Equal("menu_start", game.Scene);

            // The colour tap is repeated at 100 frames a second and still saves choice 4.
            game = Start("menu_garage", frameRate: 100);
            game.Tap(55, 312);
            Assert.Equal(4, PlayerPrefs.GetInt("int_color"));
        }

        [Fact]
        public void ALockedEngineIsRefusedUntilTheRewardScreenUnlocksIt()
        {
            var game = Start("menu_garage");
            // (1120, 522) is engine 2, row 2 of the engine column. While it is locked, holding
            // shows _4, and releasing shows _3 and keeps engine 1.
            game.Step(Finger(1120, 522));
            Assert.Equal("image_engine_02_4", game.Texture("image_engine_02"));
            game.Tap(1120, 522);
            Assert.Equal("image_engine_02_3", game.Texture("image_engine_02"));
            Assert.Equal(1, PlayerPrefs.GetInt("int_engine"));

            // A visit to the reward screen unlocks engine 2 first, so back in the garage the same
            // tap selects it and marks it _2.
            game.Tap(640, 600);
            game.Step();
            game.Tap(640, 50);
            Assert.Equal("menu_garage", game.Scene);
            game.Step();
            game.Tap(1120, 522);

            Assert.Equal(2, PlayerPrefs.GetInt("int_engine"));
            Assert.Equal("image_engine_02_2", game.Texture("image_engine_02"));
        }

        [Fact]
        public void EachGarageRowPaintsWhatItsChoiceGives()
        {
            // Engines and wheels 2 to 5 are unlocked before entering, so every tile accepts its
            // tap.
            var game = Fresh();
            foreach (string part in new[] { "engine", "wheel" })
                for (int n = 2; n <= 5; n++)
                    PlayerPrefs.SetInt($"int_available_{part}_0{n}", 1);
            game.Enter("menu_garage");
            Material body = game.FindMaterial("material_body_object");
            Material wheel = game.FindMaterial("material_wheel_object");

            // Counting down from 5 moves every choice away from the one before and ends on the
            // defaults. x 55, 160, 1120 and 1225 are the colour, design, engine and wheel columns.
            for (int n = 5; n >= 1; n--)
            {
                float y = 627 - 105 * (n - 1);
                game.Tap(55, y);
                game.Tap(160, y);
                game.Tap(1120, y);
                game.Tap(1225, y);

                Assert.Equal(Bodies[n - 1], body.color);
                Assert.Equal($"image_design_0{n}_texture", body.mainTexture.name);
                Assert.Equal(Wheels[n - 1], wheel.color);
                Assert.Equal(n, PlayerPrefs.GetInt("int_engine"));
                Assert.Equal($"image_engine_0{n}_2", game.Texture($"image_engine_0{n}"));
            }
        }

        [Fact]
        public void GarageScalesWithANarrowScreen()
        {
            // At 800×480 colour 1 sits at (5, 364) and wheel 5 at (715, 24), and the tap at (400,
            // 120) reaches the map.
            var game = Start("menu_garage", 800, 480);
            Assert.Equal(new Rect(5, 364, 80, 80), game.Inset("image_color_01"));
            Assert.Equal(new Rect(715, 24, 80, 80), game.Inset("image_wheel_05"));
            Assert.Equal(new Rect(200, 280, 400, 200), game.Inset("image_watch_video"));

            game.Tap(400, 120);

            Assert.Equal("menu_map", game.Scene);
        }

        [Fact]
        public void RewardScreenUnlocksAPartAndLeadsBackToTheGarage()
        {
            var game = Fresh();
            PlayerPrefs.SetInt("score_stored", 700);
            // Entering the reward screen with nothing unlocked marks engine 2 available and shows
            // the saved score and the thank-you image; (640, 50) returns to the garage.
            game.Enter("menu_video");
            Assert.Equal(1, PlayerPrefs.GetInt("int_available_engine_02"));
            Assert.Equal("SCORE: 700", game.Text("Text_All_Score"));
            Assert.True(game.Shown("image_thank_you"));

            game.Tap(640, 50);

            Assert.Equal("menu_garage", game.Scene);

            game = Start("menu_video", frameRate: 100);
            game.Tap(640, 50);
            Assert.Equal("menu_garage", game.Scene);
        }

        [Fact]
        public void NineRewardVisitsUnlockInOrderThenKeepThemAll()
        {
            // Each visit unlocks the next part in this order, alternating engine and wheel from 2
            // to 5. Load alone, without a step, already writes the flag, and part ≤ visit checks
            // that nothing beyond that visit's part is unlocked.
            string[] order = { "engine_02", "wheel_02", "engine_03", "wheel_03", "engine_04", "wheel_04", "engine_05", "wheel_05" };
            var game = Fresh();
            for (int visit = 0; visit < order.Length; visit++)
            {
                game.Load("menu_video");
                for (int part = 0; part < order.Length; part++)
                    Assert.Equal(part <= visit ? 1 : 0, PlayerPrefs.GetInt("int_available_" + order[part]));
            }

            // A ninth visit, with all eight parts unlocked, leaves every flag at 1.
            game.Load("menu_video");

            foreach (string part in order)
                Assert.Equal(1, PlayerPrefs.GetInt("int_available_" + part));
        }

        [Fact]
        public void MapOpensTheFirstLevelAndKeepsTheOthersLocked()
        {
            // A fresh map saves level 1 as unlocked and shows its tile as _3. (640, 540) is tile
            // 2, still locked: it shows _2 while held, shows _1 after release and loads nothing.
            var game = Start("menu_map");
            Assert.Equal(1, PlayerPrefs.GetInt("int_level"));
            Assert.Equal("image_map_01_3", game.Texture("image_map_01"));

            game.Step(Finger(640, 540));
            Assert.Equal("image_map_02_2", game.Texture("image_map_02"));
            game.Tap(640, 540);
            Assert.Equal("image_map_02_1", game.Texture("image_map_02"));
            Assert.Equal("menu_map", game.Scene);

            // (270, 540) is tile 1 and loads level_01; (640, 50) leads back to the garage.
            game.Tap(270, 540);
            Assert.Equal("level_01", game.Scene);
            game.Enter("menu_map");
            game.Tap(640, 50);
            Assert.Equal("menu_garage", game.Scene);

            game = Start("menu_map", frameRate: 100);
            game.Tap(270, 540);
            Assert.Equal("level_01", game.Scene);
        }

        [Fact]
        public void TheSavedLevelOpensTheTilesUpToIt()
        {
            var game = Fresh();
            // With level 3 saved, tile 3 at (1010, 540) opens, while (270, 260), the first tile of
            // the second row, stays locked.
            PlayerPrefs.SetInt("int_level", 3);
            game.Enter("menu_map");
            Assert.Equal("image_map_03_3", game.Texture("image_map_03"));

            game.Tap(270, 260);
            Assert.Equal("menu_map", game.Scene);
            game.Tap(1010, 540);
            Assert.Equal("level_03", game.Scene);
        }

        [Fact]
        public void MapScalesWithANarrowScreen()
        {
            // At 800×480 the tiles are 160 square, with map 1 at (80, 280) and map 6 at (560, 80);
            // the tap at (160, 360) is map 1's centre.
            var game = Start("menu_map", 800, 480);
            Assert.Equal(new Rect(80, 280, 160, 160), game.Inset("image_map_01"));
            Assert.Equal(new Rect(560, 80, 160, 160), game.Inset("image_map_06"));
            Assert.Equal(new Rect(200, 0, 400, 80), game.Inset("image_back"));

            game.Tap(160, 360);

            Assert.Equal("level_01", game.Scene);
        }
    }
}
