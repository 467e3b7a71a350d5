/*
 * Integration tests that play level scenes through the Play helpers. Each test builds a fresh
 * game, saves any choices in PlayerPrefs and enters a level. It then mixes commands (rpm, car
 * position, velocity, crash, step counts) with steps that hold a touch on a screen button. Finally
 * it reads wheel colliders, texts, textures, lights, sounds, the time scale and saved preferences.
 * The helper Level saves level 1 as unlocked before entering, and Rpm sets a speed and takes one
 * step before the caller acts.
 */
using Example;
using UnityEngine;
using Xunit;
using static Tests.Play;

namespace Tests
{
    public class LevelTests
    {
        // Buttons at 1280x720. Speed is rpm x 0.2263 with the wheels' radius of 0.5.
        private static readonly Touch Forward = Finger(100, 350);
        private static readonly Touch Backward = Finger(100, 100);
        private static readonly Touch Brake = Finger(350, 100);
        private static readonly Touch Left = Finger(930, 100);
        private static readonly Touch Right = Finger(1150, 100);

        /// <summary>
        /// Saves level 1 as the highest unlocked before entering, so the tests that read int_level
        /// start from 1; Enter loads the scene and takes its first step.
        /// </summary>
        private static Game Level(string level = "level_01")
        {
            var game = Fresh();
            PlayerPrefs.SetInt("int_level", 1);
            game.Enter(level);
            return game;
        }

        /// <summary>
        /// Sets the rpm through Command and then takes one empty step, so the caller's next step
        /// starts from that speed. For example 300 rpm gives 300 × 0.2263 ≈ 67.9, which the pitch
        /// and gauge checks read as 68.
        /// </summary>
        private static void Rpm(Game game, float rpm)
        {
            game.Command("rpm " + rpm);
            game.Step();
        }

        /// <summary>
        /// Garage rows sit at y = 627 − 105 × (n − 1), so the tap at (55, 312) picks colour 4 and
        /// the tap at (1120, 207) picks engine 5. Engine 5 is marked available and the garage
        /// re-entered before its tile is tapped.
        /// </summary>
        [Fact]
        public void TheCarIsBuiltFromTheGarageAndForwardDrivesIt()
        {
            var game = Fresh();
            game.Enter("menu_garage");
            PlayerPrefs.SetInt("int_available_engine_05", 1);
            game.Enter("menu_garage");
            game.Tap(55, 312);
            game.Tap(1120, 207);
            game.Enter("menu_map");
            game.Tap(270, 540);
            Assert.Equal("level_01", game.Scene);
            Assert.Equal(Colour(220, 30, 30, 0), game.FindMaterial("material_body_object").color);
            Rpm(game, 300);

            // At a speed of 68 the car is in gear 2, so wheel torque is gear 2's factor of 2.22
            // times engine 5's 400.
            game.Step(Forward);

            Assert.Equal(2.22f * 400, game.Wheel("wheelBL").motorTorque);
            Assert.Equal("2", game.Text("text_Car_Gear"));
            Assert.Equal("102", game.Text("text_Car_Speed"));
            Assert.Equal("image_forward_texture_02", game.Texture("Button_Forward"));
            Assert.Equal(1, game.Find("back_Spot_1_Red").GetComponent<Light>().intensity);
            // Engine pitch (1 + 68/159) and the needle angle (250 × 68/215 ≈ 79.07) both grow in
            // proportion to the speed of 68.
            Assert.Equal(1 + 68f / 159, game.Find("car").GetComponent<AudioSource>().pitch);
            Assert.Equal(250 * 68f / 215, GUI.drawn[1].angle, 3);

            // An empty step releases Forward: motor torque drops to 0, a light brake of 50 holds
            // the wheel, and the red back light rises from 1 to 4.
            game.Step();
            Assert.Equal(0, game.Wheel("wheelBL").motorTorque);
            Assert.Equal(50, game.Wheel("wheelBL").brakeTorque);
            Assert.Equal(4, game.Find("back_Spot_1_Red").GetComponent<Light>().intensity);
        }

        [Fact]
        public void EachSavedChoiceBuildsItsCar()
        {
            // Engine torques of choices 1 to 5. Each round saves the same index for colour,
            // design, engine and wheel, so choice n is checked as a whole car; 3.11 is the factor
            // of gear 1.
            int[] torques = { 250, 275, 300, 350, 400 };
            for (int n = 1; n <= 5; n++)
            {
                var game = Fresh();
                foreach (string key in new[] { "int_color", "int_design", "int_engine", "int_wheel" })
                    PlayerPrefs.SetInt(key, n);
                game.Enter("level_01");
                game.Step(Forward);

                Assert.Equal(Bodies[n - 1], game.FindMaterial("material_body_object").color);
                Assert.Equal($"image_design_0{n}_texture", game.FindMaterial("material_body_object").mainTexture.name);
                Assert.Equal(Wheels[n - 1], game.FindMaterial("material_wheel_object").color);
                Assert.Equal(3.11f * torques[n - 1], game.Wheel("wheelBR").motorTorque);
            }
        }

        [Fact]
        public void ForwardTakesTheGearOfTheSpeed()
        {
            var game = Level();
            (float rpm, string gear, float factor)[] bands = { (194, "1", 3.11f), (199, "2", 2.22f), (500, "3", 1.55f), (700, "4", 1), (900, "5", 0.71f) };
            // 194 and 199 rpm give speeds of about 43.9 and 45.0, either side of the change from
            // gear 1 to gear 2. 500, 700 and 900 rpm (about 113, 158 and 204) fall in gears 3 to
            // 5, and torque is the gear factor times engine 1's 250.
            foreach (var band in bands)
            {
                Rpm(game, band.rpm);
                game.Step(Forward);
                Assert.Equal(band.gear, game.Text("text_Car_Gear"));
                Assert.Equal(band.factor * 250, game.Wheel("wheelBR").motorTorque);
            }
        }

        [Fact]
        public void BackwardBrakesThenReversesSlowlyThenFully()
        {
            var game = Level();
            (float rpm, float motor, float brake)[] cases = { (160, 0, 5000), (145, -62.5f, 0), (100, -1250, 0) };
            // Backward at 160 rpm (about 36.2) only brakes, with 5000. At 145 (about 32.8) it
            // reverses at a twentieth of full torque, −62.5 against −1250. At 100 (about 22.6) it
            // reverses with the full −1250.
            foreach (var c in cases)
            {
                Rpm(game, c.rpm);
                game.Step(Backward);
                Assert.Equal(c.motor, game.Wheel("wheelBL").motorTorque);
                Assert.Equal(c.brake, game.Wheel("wheelBL").brakeTorque);
            }
            // The gear text reads R after the last Backward step, whose motor torque is negative.
            Assert.Equal("R", game.Text("text_Car_Gear"));
        }

        [Fact]
        public void BrakeLetsTheRearSlideUntilReleased()
        {
            var game = Level();
            // Holding Brake puts 1000 on both front and rear wheels and cuts the rear wheels' grip
            // (forward stiffness 0.1, sideways 0.05), while the front wheels keep a stiffness of
            // 1.
            game.Step(Brake);
            Assert.Equal(1000, game.Wheel("wheelFL").brakeTorque);
            Assert.Equal(1000, game.Wheel("wheelBR").brakeTorque);
            Assert.Equal(0.1f, game.Wheel("wheelBR").forwardFriction.stiffness);
            Assert.Equal(0.05f, game.Wheel("wheelBL").sidewaysFriction.stiffness);
            Assert.Equal(1, game.Wheel("wheelFL").sidewaysFriction.stiffness);

            // Letting go restores rear grip to 1 and clears the brake torque.
            game.Step();

            Assert.Equal(1, game.Wheel("wheelBR").forwardFriction.stiffness);
            Assert.Equal(1, game.Wheel("wheelBL").sidewaysFriction.stiffness);
            Assert.Equal(0, game.Wheel("wheelFL").brakeTorque);
        }

        [Fact]
        public void SteeringNarrowsWithSpeed()
        {
            var game = Level();
            game.Step(Left);
            Assert.Equal(-12, game.Wheel("wheelFL").steerAngle);
            Assert.Equal(-12, game.Wheel("wheelFR").steerAngle);

            // At 486 rpm (about 110) the full lock of 12 degrees seen at rest narrows to 9.5.
            Rpm(game, 486);
            game.Step(Right);

            Assert.Equal(9.5f, game.Wheel("wheelFR").steerAngle);
        }

        [Fact]
        public void OnlyACrashAbove35MakesASound()
        {
            var game = Level();
            // 154 rpm gives about 34.9 and 159 about 36.0, either side of 35; only the second
            // crash starts the crash sound.
            Rpm(game, 154);
            game.Command("crash");
            Assert.False(game.Played("music_car_crash"));

            Rpm(game, 159);
            game.Command("crash");

            Assert.True(game.Played("music_car_crash"));
        }

        [Fact]
        public void WheelModelsSitOnTheGroundOrHang()
        {
            var game = Level();
            Assert.Equal(0.5f, game.Find("wheelFLTrans").transform.position.y, 3);

            // Lifting the car to y = 3 leaves its wheels off the ground, and the wheel model then
            // sits at 2.8 instead of the 0.5 found at rest.
            game.Command("car 0 3 0");
            game.Step();

            Assert.Equal(2.8f, game.Find("wheelFLTrans").transform.position.y, 3);
        }

        [Fact]
        public void MenuPausesAndResumeReplayAndExitLeaveThePause()
        {
            var game = Level();
            // (60, 650) is the menu button. Once paused, the controller buttons hide, the title
            // and the resume, replay and exit buttons show, and nothing is drawn through GUI.
            game.Tap(60, 650);
            game.Step();
            Assert.Equal(0, Time.timeScale);
            Assert.False(game.Shown("images_controller"));
            Assert.True(game.Shown("image_speed_jumper") && game.Shown("image_resume") && game.Shown("image_replay") && game.Shown("image_exit"));
            Assert.Empty(GUI.drawn);

            // Resume (640, 350), replay (640, 250) and exit (640, 150) each bring the time scale
            // back to 1; replay reloads level_01 with the pause buttons hidden.
            game.Tap(640, 350);
            Assert.Equal(1, Time.timeScale);
            Assert.True(game.Shown("images_controller"));
            Assert.False(game.Shown("image_resume"));

            game.Tap(60, 650);
            game.Tap(640, 250);
            Assert.Equal("level_01", game.Scene);
            Assert.Equal(1, Time.timeScale);
            Assert.False(game.Shown("image_resume"));

            game.Tap(60, 650);
            game.Tap(640, 150);
            Assert.Equal("menu_start", game.Scene);
            Assert.Equal(1, Time.timeScale);

            // At 100 frames a second the finger lifts off Menu in a frame with no physics step.
            game = Start("level_01", frameRate: 100);
            game.Tap(60, 650);
            Assert.Equal(0, Time.timeScale);
        }

        [Fact]
        public void WhilePausedForwardGivesNoTorque()
        {
            var game = Level();
            game.Tap(60, 650);

            // Holding Forward for three steps while paused leaves the motor torque at 0.
            game.Hold(3, new Vector2(100, 350));

            Assert.Equal(0, game.Wheel("wheelBL").motorTorque);
        }

        [Fact]
        public void AJumpIntoTheGoalWinsAndNextGoesOn()
        {
            var game = Level();
            // The position x −150, height 6, z 10 puts the car in the goal in the air. Time slows
            // to a quarter, a +1000 bonus shows, level 2 is saved as unlocked, and the win buttons
            // replace the controller.
            game.Command("car -150 6 10");
            game.Step();
            Assert.Equal(0.25f, Time.timeScale);
            Assert.Equal("+1000", game.Text("text_add_score_jump"));
            Assert.True(game.Shown("text_add_score_jump"));
            Assert.Equal(2, PlayerPrefs.GetInt("int_level"));
            Assert.False(game.Shown("images_controller"));
            Assert.True(game.Shown("image_you_won") && game.Shown("image_next") && game.Shown("image_replay") && game.Shown("image_exit"));

            // Landing at 0.5 restores normal time, saves the bonus into score_stored and hides the
            // bonus text; the total score label shows the new score only one step later.
            game.Command("car -150 0.5 10");
            game.Step();
            Assert.Equal(1, Time.timeScale);
            Assert.Equal(1000, PlayerPrefs.GetInt("score_stored"));
            Assert.False(game.Shown("text_add_score_jump"));
            game.Step();
            Assert.Equal("SCORE: 1000", game.Text("Text_All_Score"));

            // (640, 350) is Next on the win panel and leads to level_02.
            game.Tap(640, 350);

            Assert.Equal("level_02", game.Scene);
        }

        [Fact]
        public void EachLevelScoresItsOwnJump()
        {
            (string level, float height, int bonus)[] jumps = { ("level_01", 6, 1000), ("level_02", 9, 2000), ("level_03", 26, 3000), ("level_04", 56, 4000), ("level_05", 61, 5000), ("level_06", 100, 0) };
            // Heights of 6, 9, 26, 56 and 61 score 1000 to 5000 in levels 1 to 5, while 100 in
            // level_06 gives no bonus and no slow motion. Landing at 0.5 then saves the bonus, or
            // leaves score_stored at 0.
            foreach (var jump in jumps)
            {
                var game = Level(jump.level);
                game.Command($"car 0 {jump.height} 0");
                game.Step();
                Assert.Equal(jump.bonus != 0, game.Shown("text_add_score_jump"));
                Assert.Equal(jump.bonus != 0 ? 0.25f : 1, Time.timeScale);
                if (jump.bonus != 0)
                    Assert.Equal("+" + jump.bonus, game.Text("text_add_score_jump"));

                game.Command("car 0 0.5 0");
                game.Step();

                Assert.Equal(jump.bonus, PlayerPrefs.GetInt("score_stored"));
            }
        }

        [Fact]
        public void ABonusIsSavedOnceHoweverLongTheCarStaysDown()
        {
            var game = Level();
            game.Command("car 0 6 0");
            game.Step();
            game.Command("car 0 0.5 0");

            // Twenty steps on the ground still leave 1000, so the bonus is saved once on landing
            // and not again in each frame the car stays down.
            game.Command("step 20");

            Assert.Equal(1000, PlayerPrefs.GetInt("score_stored"));
        }

        [Fact]
        public void TheGoalBoxOnTheGroundDoesNotWin()
        {
            var game = Level();
            // The goal position at ground height gives no win and keeps the saved level at 1.
            game.Command("car -150 0.5 10");

            game.Step();

            Assert.False(game.Shown("image_you_won"));
            Assert.Equal(1, PlayerPrefs.GetInt("int_level"));
        }

        [Fact]
        public void ReplayingAnEarlierLevelKeepsTheLevelsUnlocked()
        {
            var game = Fresh();
            // With levels up to 4 already unlocked, winning level 1 shows the win panel but leaves
            // int_level at 4; it is not lowered to 2.
            PlayerPrefs.SetInt("int_level", 4);
            game.Enter("level_01");
            game.Command("car -150 6 10");

            game.Step();

            Assert.True(game.Shown("image_you_won"));
            Assert.Equal(4, PlayerPrefs.GetInt("int_level"));
        }

        [Fact]
        public void Level03sLowerBandOnlySlowsTime()
        {
            var game = Level("level_03");
            // A height of 10 in level_03 is below its scoring height of 26. Time still slows, but
            // no bonus shows and landing saves nothing.
            game.Command("car 0 10 0");
            game.Step();
            Assert.Equal(0.25f, Time.timeScale);
            Assert.False(game.Shown("text_add_score_jump"));

            game.Command("car 0 0.5 0");
            game.Step();

            Assert.Equal(0, PlayerPrefs.GetInt("score_stored"));
        }

        [Fact]
        public void TheCameraSwingsRoundWhenTheCarReverses()
        {
            var game = Level();
            // Driving backward at 10 for 100 steps, two seconds at 50 steps a second, swings the
            // camera past z = 2 with a yaw near 180 degrees.
            game.Command("velocity 0 0 -10");

            game.Command("step 100");

            Transform camera = game.Find("camera").transform;
            Assert.True(camera.position.z > 2);
            Assert.InRange(camera.eulerAngles.y, 170, 190);
        }

        [Fact]
        public void TheFieldOfViewWidensWithTheSpeed()
        {
            var game = Level();
            Camera camera = game.Find("camera").GetComponent<Camera>();
            // At 20 the field of view is 60 + 12 × 12 × 6 × 0.02 = 77.28, and at 40 it is 10 + 60
            // + 325 × 6 × 0.02 = 109, so it grows faster than the speed.
            game.Command("velocity 0 0 20");
            game.Step();
            Assert.Equal(60 + 12 * 12 * 6 * 0.02f, camera.fieldOfView, 3);

            game.Command("velocity 0 0 40");
            game.Step();

            Assert.Equal(10 + 60 + 325 * 6 * 0.02f, camera.fieldOfView, 3);
        }

        [Fact]
        public void TheDestroyTimerRemovesItsObjectAfterTenSeconds()
        {
            var game = Level();
            // At 50 steps a second, 490 steps are 9.8 seconds and the timer's object is still
            // there; 20 more reach 10.2 seconds and it is gone.
            game.Command("step 490");
            Assert.NotNull(game.Find("destroy_timer"));

            game.Command("step 20");

            Assert.Null(game.Find("destroy_timer"));
        }

        [Fact]
        public void SlowMotionDelaysTheDestroyTimer()
        {
            var game = Level();
            // Placing the car at height 6 slows time to a quarter, and 500 steps, ten seconds at
            // full speed, then leave the timer's object in place.
            game.Command("car 0 6 0");

            game.Command("step 500");

            Assert.NotNull(game.Find("destroy_timer"));
        }
    }
}
