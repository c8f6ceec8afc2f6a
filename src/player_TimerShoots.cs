#region Using Statements

using System;

using GarageGames.Torque.Core;
using GarageGames.Torque.Sim;
using GarageGames.Torque.SceneGraph;
using GarageGames.Torque.T2D;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace StarterGame2D
{
    // This exposes the class to SimObjectLoader via reflection
    [TorqueXmlSchemaType]
    public class player_TimerShoots : TorqueComponent, ITickObject
    {
    
    /// <summary>
    /// Fires clones of the Projectile template from the owner's position and heading every FireRate
    /// seconds of tick time. A volley is one shot, or a fan of three or five.
    /// </summary>
    private bool _enabled = true;
    
    private T2DSceneObject _sceneObject = null;
    
    private  T2DSceneObject _projectile = null;
    
    private T2DSceneCamera _mainCamera=null;
    
    private  float _fireRate;    
    
    private int _projectileCount;
    
    Vector3 listenPos = Vector3.Zero;
    
    private float _projectileSpeed;
        
    private float _currentTime;

    /// <summary>
    /// Gets the SceneObject that this component is attached to.
    /// </summary>
    public T2DSceneObject SceneObject
    {
        get { return Owner as T2DSceneObject; }
    }
    
     /// <summary>
    /// Gets and sets the sceneobject that this component is attached to
    /// </summary>
    public T2DSceneObject Projectile
    {
        get { return _projectile; }
        set { _projectile = value; }
    }
    
    /// <summary>
    /// Seconds of accumulated tick time between volleys.
    /// </summary>
    [TorqueXmlSchemaType(DefaultValue = "2")]
    public float  FireRate
    {
        get { return _fireRate; }
        set { _fireRate = value; }
    }
    
    /// <summary>
    /// Only 3 and 5 add side shots. Any other value fires a single shot.
    /// </summary>
    [TorqueXmlSchemaType(DefaultValue = "1")]
    public int ProjectileCount
    {
        get { return _projectileCount; }
        set { _projectileCount = value; }
    }
    
    [TorqueXmlSchemaType(DefaultValue="120")]
    public float  ProjectileSpeed
    {
        get { return _projectileSpeed; }
        set { _projectileSpeed = value; }
    }
    
    [TorqueXmlSchemaType(DefaultValue = "true")]
    public bool Enabled
    {
        get { return _enabled; }
        set { _enabled = value; }
    }


    #region ITickObject Methods

    /// <summary>
    /// The function that is called to advance the time on this object
    /// </summary>
    /// <param name="move">The move that was processed this tick</param>
    /// <param name="dt">Delta tick in seconds</param>
    public virtual void ProcessTick( Move move, float dt )
    {
        if( !_enabled )
        {
            return;
        }
        // The check is strict and _fire resets the timer to zero, dropping any overshoot. With
        // FireRate 2 and dt 0.5, a volley comes every 2.5 seconds. The reset happens only when a
        // template is set, so with none the check passes and _fire is called every tick.
        _currentTime += dt;
        if ( _currentTime > _fireRate)
        {
            _fire();
        }
    }
    
    /// <summary>
    /// This function is used to smooth out the interpolation between two
    /// ticks.  This is needed since Torque does not assume that your
    /// Tick and frames are lock stepped.
    /// </summary>
    /// <param name="k">The fraction (between 0 and 1) of current tick time</param>
    public virtual void InterpolateTick(float k)
    {
    }
    
    #endregion

    /// <summary>
    /// Clone our data
    /// </summary>
    /// <param name="obj">destination object</param>
    public override void CopyTo( TorqueComponent obj )
    {
        base.CopyTo( obj );
        player_TimerShoots weapon = obj as player_TimerShoots;
        // The template reference is shared between copies. The owner, camera and timer are not
        // copied; _OnRegister sets them again.
        weapon.Projectile = Projectile;
        weapon.FireRate = FireRate;
        weapon.ProjectileCount = ProjectileCount;
        weapon.ProjectileSpeed = ProjectileSpeed;
        weapon.Enabled = Enabled;
    }
    
    // Called when the component is registered
    protected override bool _OnRegister( TorqueObject owner )
    {
        if( !base._OnRegister(owner) || !( owner is T2DSceneObject ) )
            return false;

        // Pull out the scene object for use later
        _sceneObject = (T2DSceneObject)owner;

        // Get a reference to the game's camera
        _mainCamera = TorqueObjectDatabase.Instance.FindObject<T2DSceneCamera>("Camera");
    
        // Initialize our current time to zero
        _currentTime = 0f;
        
        // Without this callback ProcessTick never runs and nothing is fired.
        ProcessList.Instance.AddTickCallback( Owner, this );

        return true;
    }

    /// <summary>
    /// Not needed for these tutorials
    /// </summary>
    protected override void _OnUnregister()
    {
        base._OnUnregister();   
    }

    protected override void _RegisterInterfaces( TorqueObject owner )
    {
        base._RegisterInterfaces( owner );
    }
    
    /// <summary>
    /// Fire a projectile
    /// </summary>
    private void _fire()
    {
 
        if ( _projectile != null )
        {
            // Create clone
            T2DSceneObject sceneObject = _projectile.Clone() as T2DSceneObject;
            // The template must carry a T2DWorldLimitComponent, since limit is dereferenced below.
            T2DWorldLimitComponent limit = sceneObject.Components.FindComponent<T2DWorldLimitComponent>();
            sceneObject.Rotation = _sceneObject.Rotation;
            sceneObject.Position = _sceneObject.Position;
            // The shot's movement limits are the bounds of the object named "Camera" as they are
            // at the moment of firing, not at registration.
            limit.MoveLimitMin = _mainCamera.SceneMin;
            limit.MoveLimitMax = _mainCamera.SceneMax;
            sceneObject.Physics.Velocity = T2DVectorUtil.VectorFromAngle( _sceneObject.Rotation ) * _projectileSpeed;        
            //  register our clone
            TorqueObjectDatabase.Instance.Register( sceneObject );
            // Side shots are cloned from the centre shot after it is registered, so they inherit
            // its position, rotation and limits. Only their velocity is turned, so their sprites
            // keep the owner's rotation.
            switch (_projectileCount)
            {
                // Three shots at -5, 0 and +5 from the owner's rotation, a spread of 10.
                case 3:
                    T2DSceneObject sceneObject1 = sceneObject.Clone() as T2DSceneObject;
                    sceneObject1.Physics.Velocity = T2DVectorUtil.VectorFromAngle(_sceneObject.Rotation+5.0f) * _projectileSpeed;
                    TorqueObjectDatabase.Instance.Register(sceneObject1);
                    T2DSceneObject sceneObject2 = sceneObject.Clone() as T2DSceneObject;
                    sceneObject2.Physics.Velocity = T2DVectorUtil.VectorFromAngle(_sceneObject.Rotation-5.0f) * _projectileSpeed;
                    TorqueObjectDatabase.Instance.Register(sceneObject2);
                    break;
                // Offsets of 3.5 and 7.0 space the five shots evenly, 3.5 apart, across a spread
                // of 14.
                case 5:
                    T2DSceneObject sceneObject3 = sceneObject.Clone() as T2DSceneObject;
                    sceneObject3.Physics.Velocity = T2DVectorUtil.VectorFromAngle(_sceneObject.Rotation+3.5f) * _projectileSpeed;
                    TorqueObjectDatabase.Instance.Register(sceneObject3);
                    T2DSceneObject sceneObject4 = sceneObject.Clone() as T2DSceneObject;
                    sceneObject4.Physics.Velocity = T2DVectorUtil.VectorFromAngle(_sceneObject.Rotation+7.0f) * _projectileSpeed;
                    TorqueObjectDatabase.Instance.Register(sceneObject4);                    
                    T2DSceneObject sceneObject5 = sceneObject.Clone() as T2DSceneObject;
                    sceneObject5.Physics.Velocity = T2DVectorUtil.VectorFromAngle(_sceneObject.Rotation-3.5f) * _projectileSpeed;
                    TorqueObjectDatabase.Instance.Register(sceneObject5);
                    T2DSceneObject sceneObject6 = sceneObject.Clone() as T2DSceneObject;
                    sceneObject6.Physics.Velocity = T2DVectorUtil.VectorFromAngle(_sceneObject.Rotation-7.0f) * _projectileSpeed;
                    TorqueObjectDatabase.Instance.Register(sceneObject6);
                    break;
            }
            // set current time back to zero.         
            _currentTime = 0f;
        }
    }
    }

}
