/*
 * Checks the start-up sequence by driving a fresh game with simulated time and console input,
 * reading whichever control is the canvas content after each step. Each test calls Play.Start,
 * which resets the game's static state first.
 */
using GarageGames.Torque.GUI;
using GarageGames.Torque.Sim;
using Xunit;

namespace StarterGame2D.Tests
{
    public class StartUpTests
    {
        /// <summary>
        /// Throws an invalid cast if the screen's style is not a GUISplashStyle.
        /// </summary>
        private static string Bitmap(GUIControl screen)
        {
            return ((GUISplashStyle)screen.Style).Bitmap;
        }

        [Fact]
        public void J1_SplashesFollowEachOtherThenTheStartScreenIsShownActive()
        {
            Game game = Play.Start();
            Assert.IsType<GuiSplashScreen>(Play.Screen);
            Assert.Equal("data\\images\\splashStudio", Bitmap(Play.Screen));

            // 3.9 seconds runs 39 frames of 100 ms, and 0.2 more runs 2, so the first splash must
            // still show near 3.9 seconds and be gone by 4.1.
            game.Seconds(3.9);
            Assert.Equal("data\\images\\splashStudio", Bitmap(Play.Screen));
            game.Seconds(0.2);
            Assert.IsType<GuiSplashScreen>(Play.Screen);
            Assert.Equal("data\\images\\MammothSoundEngine", Bitmap(Play.Screen));

            game.Seconds(4.1);
            Assert.IsType<GuiSplashScreen2>(Play.Screen);
            Assert.Equal("data\\images\\SplashGG", Bitmap(Play.Screen));

            game.Seconds(4.1);
            Assert.IsType<GuiStartScreen>(Play.Screen);
            Assert.True(Play.Screen.Active);
            // Play.Start redirected the console into Play.Output, so the screen's log line is read
            // from there.
            Assert.Contains("== GuiStartScreen [data\\images\\PushStart]", Play.Output.ToString());
        }

        [Fact]
        public void J2_StartOnAnyPadMakesItPlayerOneAndOpensTheMenu()
        {
            Game game = Play.Start();
            game.Seconds(12.1);
            // A non-Start button must leave the start screen in place.
            game.Type("pad2 A");
            Assert.IsType<GuiStartScreen>(Play.Screen);

            game.Type("pad2 Start");
            Assert.Equal(2, Game.Instance.Player1ControllerIndex);
            Assert.IsType<GuiMainMenu>(Play.Screen);
        }
    }
}
