/*
 * Spawns and respawns the player as a clone of a template object held in Playa. The component acts
 * as a singleton through the static Instance. The first registration stores itself, reads the
 * template's starting hit points and spawns the first clone, and any later registration returns
 * false. When a death is reported through the static DeadPlayer, a restart is scheduled two
 * seconds of game time later. ScheduledRestart then spawns a fresh clone and resets the shared
 * health level.
 */
using System;
using System.Collections.Generic;
using GarageGames.Torque.Core;
using GarageGames.Torque;
using Microsoft.Xna.Framework;
using GarageGames.Torque.Sim;
using GarageGames.Torque.Util;
using Microsoft.Xna.Framework.Input;
using GarageGames.Torque.MathUtil;
using GarageGames.Torque.T2D;


namespace StarterGame2D
{
    [TorqueXmlSchemaType]
    public class gp_PlayerComponent : TorqueComponent, ITickObject
    {
        #region Expicit Instance Variables

        /// <summary>
        /// Set by the first successful _OnRegister and never cleared here. DeadPlayer reads it, so
        /// a component must already be registered before DeadPlayer is called.
        /// </summary>
        private static gp_PlayerComponent _instance;
        /// <summary>
        /// Template that each spawn clones. It must be set before registration, because _OnRegister
        /// reads its gp_TakesDamage component.
        /// </summary>
        private T2DSceneObject _player;
        private T2DSceneObject _thePlayer;
        /// <summary>
        /// Guards DeadPlayer, so several death reports before the restart schedule only one
        /// respawn.
        /// </summary>
        private bool _restartPending = false;
        /// <summary>
        /// Hit points of the template at registration, restored on each spawn so a respawned player
        /// starts with full health.
        /// </summary>
        private int _startHP; 
        #endregion 

        #region Constructor, Finalizer

        /// <summary>
        /// Standard constructor
        /// </summary>
        public gp_PlayerComponent()
        {
            // No additional members have been added
        }
        public T2DSceneObject SceneObject
        {
            get { return Owner as T2DSceneObject; }
        }
        public static gp_PlayerComponent Instance
        {
            get { return _instance; }
        }

        #endregion

 

        #region Accessors
        
        public T2DSceneObject Playa
        {
            get { return _player; }
            set { _player = value; }
        }


    #endregion

        #region ITickObject Methods
        public virtual void ProcessTick(Move move, float dt)
        {
        }

        public virtual void InterpolateTick(float k)
        {
        }


        #endregion

 

        #region Torque Component Methods

        public override void CopyTo(TorqueComponent obj)
        {
            gp_PlayerComponent otherObj = (gp_PlayerComponent)obj;
            // Copies the template reference rather than a clone, so every copy spawns from the
            // same template.
            otherObj.Playa = Playa;

            base.CopyTo(obj);
        }


        #endregion

        #region Methods
 
       
        public void ScheduledRestart(
object sender,
ScheduledEventArguments scheduleEventArguments)
        {
            _restartPending = false;
            spawnPlayer();
        }
        public void spawnPlayer()
        {
            _thePlayer = _player.Clone() as T2DSceneObject;

            TorqueObjectDatabase.Instance.Register(_thePlayer);
            // Hit points are reset on the template's gp_TakesDamage and then published to
            // Game.Instance.HealthLevel. For example, a template that had 5 hit points at
            // registration gives HealthLevel 5 after every spawn.
            gp_TakesDamage TDcomp = _player.Components
 .FindComponent<gp_TakesDamage>();
            TDcomp.HitPoints = _startHP;
            Game.Instance.HealthLevel = TDcomp.HitPoints;
         }
        public static void DeadPlayer(T2DSceneObject dead)
        {
            if (!_instance._restartPending)
            {
                // Schedules 2000 ms on the game-time schedule. ScheduledRestart clears the flag
                // before spawning, so the next death can schedule again.
                Game.Instance.Engine.GameTimeSchedule.Schedule(2000, _instance.ScheduledRestart);

                _instance._restartPending = true;
            }
        }

        #endregion 
    #region Component Instantiation and Network Methods



 
        /// <summary>
        /// Install state for this component
        /// </summary>
        /// <param name="owner">SimObject owner of this component instance</param>
        /// <returns>True if successful</returns>

        protected override bool _OnRegister(TorqueObject owner)
        {
            // Base level installation
            if (!base._OnRegister(owner) || !(owner is T2DSceneObject))
                return false;

            if (_instance != null)
            {
                // Duplicates are not allowed
                return false;
            }
            
            _instance = this;
            _startHP = _player.Components.FindComponent<gp_TakesDamage>().HitPoints;
            spawnPlayer();


            return true;
        }


        /// <summary>
        /// Prepares this component instance for destruction
        /// </summary>
        protected override void _OnUnregister()
        {
            // There is nothing special we need to do here so let the base class handle it
            base._OnUnregister();
        }

        /// <summary>
        /// Register any interfaces exported by gp_PlayerComponent components
        /// </summary>
        /// <param name="owner">SimObject owner of this component instance</param>
        protected override void _RegisterInterfaces(TorqueObject owner)
        {
            base._RegisterInterfaces(owner);
        }

        #endregion
    }
}
