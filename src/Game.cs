/*
 * Starts the game and holds state that components share. Main creates the Game object, stores it
 * in a static field and runs it. BeginRun then fixes the engine time step, adds the gamer services
 * component, registers the sound group from the wave bank and sound bank files, and shows the
 * first splash screen. Each OnFinished handler, and LoadMainMenu, replaces the GUI canvas content
 * with another screen, ending at the start screen or the main menu. Score, health level,
 * controller index, volumes and the sound group live on this instance and are reached through
 * Game.Instance.
 */
using System;

using GarageGames.Torque.XNA;
using GarageGames.Torque.Util;
using GarageGames.Torque.MathUtil;
using GarageGames.Torque.Core;
using GarageGames.Torque.T2D;
using GarageGames.Torque.T3D;
using GarageGames.Torque.Sim;
using GarageGames.Torque.SceneGraph;
using GarageGames.Torque.Platform;
using GarageGames.Torque.GameUtil;
using GarageGames.Torque.GUI;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Storage;

using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;

namespace StarterGame2D
{
    public class Game : TorqueGame
    {
        public WaveBank GameWaveBank;
        public SoundBank GameSoundBank;
        public SoundGroup SoundGroup;
        public float SFXVol = 0.5f;
        public float MusicVol = 0.5f;
        float _totalTime;

        private static Game _myGame;

        /// <summary>
        /// Returns the object created in Main, and is null until Main has run. The damage
        /// components read the shared health level and sound group through it.
        /// </summary>
        public static Game Instance { get { return _myGame; } }
        private int _player1ControllerIndex;
        public int Player1ControllerIndex { get => _player1ControllerIndex; set => _player1ControllerIndex = value; }

        private int _PlayerScore;
        public int PlayerScore { get => _PlayerScore; set => _PlayerScore = value; }

        private int _HealthLevel;
        public int HealthLevel { get => _HealthLevel; set => _HealthLevel = value; }


        public static void Main()
        {
            // Assigned before Run starts the game loop, because BeginRun reads Instance.Engine and
            // needs the instance to exist by then.
            _myGame = new Game();
            _myGame.Run();
        }

        /// <summary>
        /// This function is invoked when the splashscreen is finished
        /// </summary>
        public void OnFinishedLoadSplashStudio()
        {
            GuiSplashScreen splash = new GuiSplashScreen("data\\images\\MammothSoundEngine");
            GUICanvas.Instance.SetContentControl(splash);
        }

        /// <summary>
        /// /This function is invoked when the GG splashscreen is finished
        /// </summary>
        public void OnFinishedLoadSplashGarageGames()
        {
            GuiSplashScreen2 splash = new GuiSplashScreen2("data\\images\\SplashGG");
            GUICanvas.Instance.SetContentControl(splash);
        }


       
        /// <summary>
        /// /This function is invoked when the second splash page is finished
        /// </summary>
        public void OnFinishedLoadSplashLastPage()
        {
            GuiStartScreen _Menu = new GuiStartScreen();
            GUICanvas.Instance.SetContentControl(_Menu);
            _Menu.Active = true;
        }

        public void LoadMainMenu()
        {
            GuiMainMenu _Menu = new GuiMainMenu();
            GUICanvas.Instance.SetContentControl(_Menu);
        }

        public void ScreenFade()
        {
            
           
        }
        

        protected override void BeginRun()
        {
            base.BeginRun();

            SetEngineTimeStepTo60FPS();

            Components.Add( new Microsoft.Xna.Framework.GamerServices.GamerServicesComponent(this));

            // The returned group is kept in SoundGroup. gp_TakesDamagePlayerCorona later plays its
            // destruction sound from it by cue name.
            SoundGroup = SoundManager.Instance.RegisterSoundGroup("Sounds", "data/sfx/Wave Bank.xwb", "data/sfx/Sound Bank.xsb");
            AudioCategory catSFX = Instance.Engine.SFXDevice.GetCategory("SFX");
            AudioCategory catMusic = Instance.Engine.SFXDevice.GetCategory("Music");

          
            // Shown first. The OnFinished handlers above each set a different screen as the canvas
            // content.
            GuiSplashScreen splash = new GuiSplashScreen("data\\images\\splashStudio");
            GUICanvas.Instance.SetContentControl(splash);
        }

        /// <summary>
        /// Turns off tick interpolation and fixes the game loop step at a TimeSpan of 16
        /// milliseconds. Being static, it reaches the game through TorqueEngineComponent.Instance
        /// rather than through this object.
        /// </summary>
        public static void SetEngineTimeStepTo60FPS()
        {
            ProcessList.Instance.UseInterpolation = false;
            TorqueEngineComponent.Instance.Game.IsFixedTimeStep = true;
            TorqueEngineComponent.Instance.Game.TargetElapsedTime = new System.TimeSpan(0, 0, 0, 0, 16); // 60Hz
        }
    }
}
