/*
 * Drives the main menu, buy screen and thank-you screen through the Play helpers. Each test
 * reaches the main menu or starts the game, types keys or pad buttons into the Game, and then
 * checks the shown screen type, the menu's button texts and focus, the music, exit requests and
 * lines written to Play.Output. Trial or full version is chosen through Guide's bought flag and
 * SimulateTrialMode, and purchase rights through gamers signed in on Gamer.SignedInGamers.
 */
using System.Collections;
using System.Linq;
using System.Reflection;
using GarageGames.Torque.GUI;
using GarageGames.Torque.Sim;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Xunit;

namespace StarterGame2D.Tests
{
    public class MenuTests
    {
        /// <summary>
        /// Reads the private _buttons list of GuiMainMenu by reflection, so the result keeps the
        /// menu's own button order; a control of another type makes GetValue throw.
        /// </summary>
        private static GUIButton[] Buttons(GUIControl menu)
        {
            ArrayList buttons = (ArrayList)typeof(GuiMainMenu).GetField("_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(menu);
            return buttons.Cast<GUIButton>().ToArray();
        }

        private static string Focused(GUIControl menu)
        {
            // Single throws unless exactly one button has focus, so this also checks that focus is
            // never on two buttons or none.
            return Buttons(menu).Single(b => b.HasFocus).ButtonText;
        }

        private static void MarkBought()
        {
            Guide.MarkGameBought();
            Guide.SimulateTrialMode = false;
        }

        [Fact]
        public void J3_TrialMenuListsItsButtonsMovesFocusAndSendsLockedLevelsToTheBuyScreen()
        {
            Game game = Play.ToMenu();
            GuiMainMenu menu = (GuiMainMenu)Play.Screen;
            Assert.Equal(new[] { "Level 1: Locus", "Level 2: Cordon - Full Version", "Level 3: Gyre - Full Version",
                "Level 4: Corona - Full Version", "Buy Now", "Exit" }, Buttons(menu).Select(b => b.ButtonText));
            Assert.True(menu.openingMusic.IsPlaying);

            // From Level 1, Down, Down, Up goes to Level 2, then Level 3, then back to Level 2.
            game.Type("Down");
            game.Type("Down");
            game.Type("Up");
            Assert.Equal("Level 2: Cordon - Full Version", Focused(menu));
            game.Type("Enter");
            Assert.IsType<GuiBuyScreen>(Play.Screen);
            Assert.False(menu.openingMusic.IsPlaying);

            // Reloading the menu after the buy screen checks that the way back to the main menu
            // still works.
            Game.Instance.LoadMainMenu();
            Assert.IsType<GuiMainMenu>(Play.Screen);
        }

        [Fact]
        public void J3_FocusStopsAtBothEndsOfTheList()
        {
            Game game = Play.ToMenu();
            GUIControl menu = Play.Screen;
            game.Type("Up");
            Assert.Equal("Level 1: Locus", Focused(menu));
            // Six buttons need only five Downs to reach Exit, so the extra Downs check that focus
            // stays on the last button.
            for (int i = 0; i < 7; i++)
                game.Type("Down");
            Assert.Equal("Exit", Focused(menu));
        }

        [Fact]
        public void J4_FullVersionMenuLoadsEachLevel()
        {
            Game game = Play.ToMenu();
            string[] screens = { "GuiPlayLevel2", "GuiPlayLevel3", "GuiPlayLevel4" };
            string[] scenes = { "OrangeLevel2", "WhiteLevel2", "BlackLevel2" };
            for (int level = 0; level < 3; level++)
            {
                // Each menu sets SimulateTrialMode again, so the test marks the game bought before each.
                MarkBought();
                Game.Instance.LoadMainMenu();
                Assert.Equal(new[] { "Level 1: Locus", "Level 2: Cordon", "Level 3: Gyre", "Level 4: Corona", "Exit" },
                    Buttons(Play.Screen).Select(b => b.ButtonText));
                // The loop runs level + 1 times: at level 0 a single Down reaches "Level 2:
                // Cordon", which matches screens[0], GuiPlayLevel2.
                for (int down = 0; down <= level; down++)
                    game.Type("Down");
                game.Type("Enter");
                Assert.Equal(screens[level], Play.Screen.GetType().Name);
                // The check passes only if the level reported the named scene file as not loaded
                // in Play.Output.
                Assert.Contains("Scene data\\levels\\" + scenes[level] + ".txscene not loaded", Play.Output.ToString());
            }
        }

        [Fact]
        public void J18_BuyScreenReturnsToTheMenuAsksForSignInOrMarketplaceAndThanksOnPurchase()
        {
            Game game = Play.ToMenu(1);
            // Four Downs move from "Level 1: Locus" to "Buy Now", the fifth of the trial buttons.
            for (int i = 0; i < 4; i++)
                game.Type("Down");
            game.Type("Enter");
            Assert.IsType<GuiBuyScreen>(Play.Screen);

            // A press from pad 0 leaves the buy screen open, while the same button from pad 1
            // returns to the menu.
            game.Type("pad0 A");
            Assert.IsType<GuiBuyScreen>(Play.Screen);
            game.Type("pad1 A");
            Assert.IsType<GuiMainMenu>(Play.Screen);

            // Five Downs reach Exit, which in the trial version opens the buy screen again.
            for (int i = 0; i < 5; i++)
                game.Type("Down");
            game.Type("Enter");
            Assert.IsType<GuiBuyScreen>(Play.Screen);
            // With no gamer signed in, X asks only for sign-in and never opens the marketplace.
            game.Type("pad1 X");
            Assert.Contains("Guide: sign-in asked for", Play.Output.ToString());
            Assert.DoesNotContain("marketplace", Play.Output.ToString());

            // The flags are both true because the CanBuyGame test shows that each of them is
            // needed for a purchase.
            Gamer.SignedInGamers.SignIn(PlayerIndex.Two, true, true);
            game.Type("pad1 X");
            Assert.Contains("Guide: marketplace asked for player Two", Play.Output.ToString());
            Assert.IsType<GuiBuyScreen>(Play.Screen);

            MarkBought();
            // A single frame after marking the game bought is enough for the buy screen to switch
            // to the thank-you screen.
            game.RunOneFrame();
            Assert.IsType<GuiThankScreen>(Play.Screen);
        }

        [Fact]
        public void J18_CanBuyGameRefusesWithoutAGamerLiveOrPurchaseRights()
        {
            Play.Start();
            GuiBuyScreen buy = new GuiBuyScreen();
            // The three SignIn calls each leave out one requirement in turn; only the last, with
            // both flags true, makes CanBuyGame succeed.
            Assert.False(buy.CanBuyGame(PlayerIndex.One));
            Gamer.SignedInGamers.SignIn(PlayerIndex.One, false, true);
            Assert.False(buy.CanBuyGame(PlayerIndex.One));
            Gamer.SignedInGamers.SignIn(PlayerIndex.One, true, false);
            Assert.False(buy.CanBuyGame(PlayerIndex.One));
            Gamer.SignedInGamers.SignIn(PlayerIndex.One, true, true);
            Assert.True(buy.CanBuyGame(PlayerIndex.One));
        }

        [Fact]
        public void J19_ThankYouScreenOpensTheMenuOnAcceptAEnterOrEscape()
        {
            Game game = Play.ToMenu(3);
            foreach (string accept in new[] { "pad3 A", "A", "Enter", "Escape" })
            {
                // Each accept input gets a fresh thank-you screen, and a pad 0 A press is checked
                // first to leave that screen open.
                GUICanvas.Instance.SetContentControl(new GuiThankScreen());
                game.Type("pad0 A");
                Assert.IsType<GuiThankScreen>(Play.Screen);
                game.Type(accept);
                Assert.IsType<GuiMainMenu>(Play.Screen);
            }
        }

        [Fact]
        public void J20_ExitOpensTheBuyScreenInTrialWhoseBQuitsAndQuitsTheFullVersion()
        {
            Game game = Play.ToMenu();
            // Five Downs reach Exit in the six-button trial list, where it opens the buy screen
            // instead of quitting.
            for (int i = 0; i < 5; i++)
                game.Type("Down");
            game.Type("Enter");
            Assert.IsType<GuiBuyScreen>(Play.Screen);
            Assert.False(game.ExitRequested);
            game.Type("pad0 B");
            Assert.True(game.ExitRequested);

            game = Play.ToMenu();
            MarkBought();
            Game.Instance.LoadMainMenu();
            // The menu has set SimulateTrialMode again; only a test may clear it.
            Guide.SimulateTrialMode = false;
            // The full-version list has five buttons, so four Downs reach Exit, and Enter then
            // requests the exit directly.
            for (int i = 0; i < 4; i++)
                game.Type("Down");
            game.Type("Enter");
            Assert.True(game.ExitRequested);
        }
    }
}
