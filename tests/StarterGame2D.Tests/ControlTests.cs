/*
 * End-to-end checks of the ship control components. Each test starts the game, either through the
 * menu or straight into a bare scene. It then feeds input in InputManager's console line format
 * ('Enter', 'D', 'pad0 LeftThumb x y', 'pad0 Start') or through PostEvent. Finally it asserts the
 * ship's velocity, rotation, bullets, rumble and pause state, and the screen shown. Ship and
 * Visible look objects up by name on every call, so they see whatever the scene holds at that
 * moment. Tests that use Register type on the pad with the same index they pass to it.
 */
using System.Linq;
using TorqueComponent = GarageGames.Torque.Core.TorqueComponent;
using GarageGames.Torque.Sim;
using GarageGames.Torque.T2D;
using GarageGames.Torque.XNA;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace StarterGame2D.Tests
{
    public class ControlTests
    {
        /// <summary>
        /// Looked up by name on each access, so it gives null once the ship is gone rather than a
        /// stale reference.
        /// </summary>
        private static T2DSceneObject Ship
        {
            get { return TestScene.Find<T2DSceneObject>("Ship"); }
        }

        private static bool Visible(string name)
        {
            return TestScene.Find<T2DSceneObject>(name).Visible;
        }

        /// <summary>A ship with the given controls on player 1's pad, with the camera, outside any level.</summary>
        private static Game Register(int player, TorqueComponent controls)
        {
            Game game = Play.Start();
            // Chooses which pad drives the ship; the tests then type on that pad number, so
            // Register(2, ...) pairs with 'pad2 ...' lines.
            Game.Instance.Player1ControllerIndex = player;
            TestScene.Register(new T2DSceneCamera { Name = "Camera", Size = new Vector2(100, 75) });
            TestScene.Register(TestScene.Ship(controls));
            return game;
        }

        [Fact]
        public void J8_DualStickShipMovesAimsFiresRumblesPausesResumesAndGoesBack()
        {
            // AttachCamera makes the camera follow the ship, which the camera-position assert
            // below checks.
            in_DualStickControls controls = TestScene.DualStick();
            controls.AttachCamera = true;
            TestScene.Hold(TestScene.Locus, TestScene.LocusOverlays, new string[0], () => TestScene.Ship(controls));
            Game game = Play.ToMenu();
            // Enter picks the first menu entry, which starts the level held above; the asserts
            // below run in it.
            game.Type("Enter");

            // A stick of 0.04 on each axis is expected to leave the ship at rest.
            game.Type("pad0 LeftThumb 0.04 -0.04");
            Assert.Equal(Vector2.Zero, Ship.Physics.Velocity);
            // Expected velocity is the stick times 20 with Y flipped: (0.5, 1) gives (10, -20), so
            // pushing up moves toward negative Y.
            game.Type("pad0 LeftThumb 0.5 1");
            Assert.Equal(new Vector2(10, -20), Ship.Physics.Velocity);
            Assert.True(Ship.Position.Y < 0);
            game.Type("pad0 LeftThumb 0 0");
            // With AttachCamera set, the camera is expected to sit on the ship once the stick is
            // released.
            Assert.Equal(Ship.Position, TestScene.Find<T2DSceneCamera>("Camera").Position);

            // Aiming right (X 1) turns the ship to 90 degrees and fires along +X at 50 units/s.
            // Two bullets come in 1.2 s, and none more in the next second once the stick is
            // centred.
            game.Type("pad0 RightThumb 1 0");
            game.Seconds(1.2);
            Assert.Equal(90, Ship.Rotation, 3);
            Assert.Equal(2, TestScene.OfType("Bullet").Count);
            Assert.Equal(50, TestScene.OfType("Bullet")[0].Physics.Velocity.X, 3);
            Assert.Equal(0, TestScene.OfType("Bullet")[0].Physics.Velocity.Y, 3);
            game.Type("pad0 RightThumb 0 0");
            game.Seconds(1);
            Assert.Equal(2, TestScene.OfType("Bullet").Count);

            // A rumble of 0.5 is expected to drive the left motor at 0.5 and the right at half of
            // it, 0.25. It drops to 0.46 after one frame; GetVibration reports the last motors set
            // for pad 0.
            controls.Rumble = 0.5f;
            game.RunOneFrame();
            Assert.Equal(new Vector2(0.5f, 0.25f), InputManager.Instance.GetVibration(0));
            Assert.Equal(0.46f, controls.Rumble, 4);

            // Back during play stays on the play screen. Start then pauses: time scale 0, music
            // paused, the GStartTest overlays shown and the level timeline frozen.
            game.Type("pad0 Back");
            Assert.IsType<GuiPlay>(Play.Screen);
            Cue music = in_DualStickControls.locusIsPlaying;
            game.Type("pad0 Start");
            Assert.Equal(0, TorqueEngineComponent.Instance.GameTimeScale);
            Assert.True(music.IsPaused);
            Assert.True(Visible("GStartTest") && Visible("GStartTest1") && Visible("GStartTest2"));
            float clock = LevelID.TimeLineTime;
            game.Seconds(1);
            Assert.Equal(clock, LevelID.TimeLineTime);
            // A second Start resumes: time scale 1, music playing, overlays hidden and the
            // timeline running again.
            game.Type("pad0 Start");
            Assert.Equal(1, TorqueEngineComponent.Instance.GameTimeScale);
            Assert.False(music.IsPaused || Visible("GStartTest"));
            game.Seconds(1);
            Assert.True(LevelID.TimeLineTime > clock);

            // Start pauses, and Back while paused leaves to the main menu. That resets score and
            // health to 0, stops the music and zeroes pad 0's vibration.
            Game.Instance.PlayerScore = 30;
            game.Type("pad0 Start");
            game.Type("pad0 Back");
            Assert.IsType<GuiMainMenu>(Play.Screen);
            Assert.Equal(0, Game.Instance.PlayerScore);
            Assert.Equal(0, Game.Instance.HealthLevel);
            Assert.False(music.IsPlaying);
            Assert.Equal(Vector2.Zero, InputManager.Instance.GetVibration(0));
        }

        [Fact]
        public void J9_ShooterControlsMoveFireRunTheirTimelinePauseAndGoBack()
        {
            in_ShooterControls controls = new in_ShooterControls
            {
                Forward = Keys.W, Left = Keys.A, Back = Keys.S, Right = Keys.D, FireKey = Keys.Space,
                Acceleration = 20, Shoots = true, Projectile = TestScene.Bullet(), FireRate = 1, ProjectileSpeed = 50
            };
            TestScene.Hold(TestScene.Locus, TestScene.LocusOverlays, TestScene.Numbered("S", 21), () => TestScene.Ship(controls));
            Game game = Play.ToMenu();
            game.Type("Enter");

            // 'D' is a keyboard press whose release InputManager queues for the next frame. Once
            // both have landed, the ship has moved right but its velocity is back to zero.
            game.Type("D");
            Assert.True(Ship.Position.X > 0);
            Assert.Equal(Vector2.Zero, Ship.Physics.Velocity);
            // One axis event, not a press, so nothing releases it. A Y of 1 with Acceleration 20
            // is expected to give (0, -20).
            InputManager.Instance.PostEvent(0, (int)XGamePadDevice.GamePadObjects.LeftThumbY, 1);
            game.RunOneFrame();
            Assert.Equal(new Vector2(0, -20), Ship.Physics.Velocity);
            // The keyboard fire key and pad A each fire once, hence two bullets.
            game.Type("Space");
            game.Type("pad0 A");
            Assert.Equal(2, TestScene.OfType("Bullet").Count);

            // Timeline checks at cumulative times since the level began: 5.5 s, 245.5 s, 270.5 s
            // and finally 295.5 s, when GreenWin shows.
            game.Seconds(5.5);
            Assert.True(TestScene.On("S1") && TestScene.On("S5"));
            game.Seconds(240);
            Assert.False(TestScene.On("S11") || TestScene.On("S12"));
            game.Seconds(25);
            Assert.True(TestScene.On("S9") && TestScene.On("S10"));
            game.Seconds(25);
            Assert.True(Visible("GreenWin"));
            // Two Starts pause and resume, leaving the time scale at 1; a third Start pauses again
            // so that Back can leave.
            game.Type("pad0 Start");
            game.Type("pad0 Start");
            Assert.Equal(1, TorqueEngineComponent.Instance.GameTimeScale);

            game.Type("pad0 Start");
            Assert.Equal(0, TorqueEngineComponent.Instance.GameTimeScale);
            Assert.True(Visible("GStartTest"));
            game.Type("pad0 Back");
            Assert.IsType<GuiMainMenu>(Play.Screen);
            Assert.False(in_ShooterControls.locusIsPlaying.IsPlaying);
        }

        [Fact]
        public void J9_AsteroidsControlsTurnThrustFireAndGoBackOnPlayerOnesPad()
        {
            in_AsteroidsControls controls = new in_AsteroidsControls { Acceleration = 20, TurnSpeed = 50, Projectile = TestScene.Bullet(), FireRate = 1, ProjectileSpeed = 50 };
            // Player 1's pad here is pad1. X 1 turns at TurnSpeed, 50 degrees/s, so the ship is
            // past 40 degrees after 1 s. Y 1 thrusts along the new heading, giving positive X
            // velocity and a speed above 15.
            Game game = Register(1, controls);
            game.Type("pad1 LeftThumb 1 1");
            game.Seconds(1);
            Assert.Equal(50, Ship.Physics.AngularVelocity);
            Assert.True(Ship.Rotation > 40);
            Assert.True(Ship.Physics.Velocity.X > 0 && Ship.Physics.Velocity.Length() > 15);

            // Single asserts that pad A fires exactly one bullet; Back then leaves to the menu and
            // resets the score.
            game.Type("pad1 A");
            Assert.Single(TestScene.OfType("Bullet"));
            Game.Instance.PlayerScore = 5;
            game.Type("pad1 Back");
            Assert.IsType<GuiMainMenu>(Play.Screen);
            Assert.Equal(0, Game.Instance.PlayerScore);
        }

        [Fact]
        public void J9_TankControlsDriveAlongTheHeadingTurnFireAndLeaveOnEscape()
        {
            in_TankControls controls = new in_TankControls
            {
                Forward = Keys.W, Left = Keys.A, Back = Keys.S, Right = Keys.D, FireKey = Keys.Space,
                Acceleration = 20, TurnSpeed = 50, Shoots = true, Projectile = TestScene.Bullet(), FireRate = 1, ProjectileSpeed = 50
            };
            Game game = Register(2, controls);
            // Heading 90 points along +X, so W is expected to drive the tank right with Y
            // unchanged.
            Ship.Rotation = 90;
            game.Type("W");
            Assert.True(Ship.Position.X > 0);
            Assert.Equal(0, Ship.Position.Y, 4);
            // Full left on the stick (X -1) gives minus TurnSpeed, -50.
            game.Type("pad2 LeftThumb -1 0");
            Assert.Equal(-50, Ship.Physics.AngularVelocity);

            // Pad A and the Space fire key both fire, hence two bullets.
            game.Type("pad2 A");
            game.Type("Space");
            Assert.Equal(2, TestScene.OfType("Bullet").Count);
            // Escape's press opens the menu; its release would then reach the menu's own Escape.
            InputManager.Instance.PostEvent(4, (int)Keys.Escape, 1);
            game.RunOneFrame();
            Assert.IsType<GuiMainMenu>(Play.Screen);
        }

        [Fact]
        public void J9_AlignToMovementFacesAndMovesWithTheStickFiresAndLeaves()
        {
            in_AlignToMovement controls = new in_AlignToMovement
            {
                Forward = Keys.W, Left = Keys.A, Back = Keys.S, Right = Keys.D, FireKey = Keys.Space,
                Acceleration = 20, Shoots = true, Projectile = TestScene.Bullet(), FireRate = 1, ProjectileSpeed = 50
            };
            Game game = Register(1, controls);
            // The ship turns to the stick's direction (X 1 is heading 90) and moves along it at
            // Acceleration 20.
            game.Type("pad1 LeftThumb 1 0");
            Assert.Equal(90, Ship.Rotation, 3);
            Assert.Equal(new Vector2(20, 0), Ship.Physics.Velocity);
            // A stick of 0.01 is expected to stop the ship but keep its last facing.
            game.Type("pad1 LeftThumb 0.01 0");
            Assert.Equal(Vector2.Zero, Ship.Physics.Velocity);
            Assert.Equal(90, Ship.Rotation, 3);

            // The bullet flies along the kept heading of 90, so all of its speed of 50 is on X.
            game.Type("pad1 A");
            Assert.Equal(50, TestScene.OfType("Bullet").Single().Physics.Velocity.X, 3);
            game.Type("pad1 Back");
            Assert.IsType<GuiMainMenu>(Play.Screen);
        }
    }
}
