#region Using Statements

using System;
using GarageGames.Torque.Core;
using GarageGames.Torque.MathUtil;
using GarageGames.Torque.SceneGraph;
using GarageGames.Torque.T2D;
using GarageGames.Torque.XNA;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

#endregion

namespace StarterGame2D
{
    // Some defines for our component - The component requires a T2DPhysicsComponent
    // attached to the scene object that we attach to.
    [TorqueXmlSchemaDependency( Type = typeof( GarageGames.Torque.T2D.T2DPhysicsComponent ) )]
    [TorqueXmlSchemaType]    // Allow the component to be saved out to XML by specifying this tag!
    public class ai_RandomVelocity : TorqueComponent
    {
    /// <summary>
    /// Sets heading, speed and spin once, when the owner registers. Changing the ranges afterwards
    /// does not affect an object that is already registered.
    /// </summary>
    private T2DSceneObject _sceneObject = null;   
    
    private float _minAngle = 0.0f;
    
    private float _maxAngle;
    
    private float _minSpeed;
    
    private float _maxSpeed;
    
    private float _minRotationSpeed;
    
    private float _maxRotationSpeed;
    
    /// <summary>
    /// Gets the SceneObject that this component is attached to.
    /// </summary>
    public T2DSceneObject SceneObject
    {
        get { return Owner as T2DSceneObject; }
    }
    
    [TorqueXmlSchemaType(DefaultValue="0")]
    public float MinAngle
    {
        get { return _minAngle; }
        set { _minAngle = value; }
    }
    
    [TorqueXmlSchemaType(DefaultValue="360")]
    public float MaxAngle
    {
        get { return _maxAngle; }
        set { _maxAngle = value; }
    }
    
    [TorqueXmlSchemaType(DefaultValue="10")]
    public float MinSpeed
    {
        get { return _minSpeed; }
        set { _minSpeed = value; }
    }
    
    [TorqueXmlSchemaType(DefaultValue="25")]
    public float MaxSpeed
    {
        get { return _maxSpeed; }
        set { _maxSpeed = value; }
    }

    [TorqueXmlSchemaType(DefaultValue="-90")]
    public float MinRotationSpeed
    {
        get { return _minRotationSpeed; }
        set { _minRotationSpeed = value; }
    }

    [TorqueXmlSchemaType(DefaultValue="90")]
    public float MaxRotationSpeed
    {
        get { return _maxRotationSpeed; }
        set { _maxRotationSpeed = value; }
    }

    /// <summary>
    /// Clone our data
    /// </summary>
    /// <param name="obj">destination object</param>
    public override void CopyTo( TorqueComponent obj )
    {
        base.CopyTo( obj );
        ai_RandomVelocity randomVelocity = obj as ai_RandomVelocity;
        // Copying the ranges lets each clone draw its own values when it registers.
        randomVelocity.MinAngle = MinAngle;
        randomVelocity.MaxAngle = MaxAngle;
        randomVelocity.MinSpeed = MinSpeed;
        randomVelocity.MaxSpeed = MaxSpeed;
        randomVelocity.MinRotationSpeed = MinRotationSpeed;
        randomVelocity.MaxRotationSpeed = MaxRotationSpeed;
    }
    
    // Called when the component is registered
    protected override bool _OnRegister( TorqueObject owner )
    {
        if( !base._OnRegister(owner) || !( owner is T2DSceneObject ) )
            return false;

        // Pull out the scene object for use later
        _sceneObject = (T2DSceneObject)owner;
 
        // One draw in [0, 1) drives heading, speed and spin together, so they rise and fall as
        // one. With the defaults, 0.25 gives heading 90, speed 13.75 and spin -45, and 0.5 gives
        // 180, 17.5 and 0. The top of each range is never quite reached.
        float randVal = (float)miscDelegates.statRand.NextDouble();
 
        // The object faces the way it travels, because the velocity below is derived from this
        // rotation. If a minimum exceeds its maximum, the result still lies between the two.
        _sceneObject.Rotation = randVal * (_maxAngle - _minAngle) + _minAngle;
 
        Vector2 velVec = T2DVectorUtil.VectorFromAngle( _sceneObject.Rotation );
 
        float speed = randVal * (_maxSpeed - _minSpeed) + _minSpeed;
 
        // Update the physics velocities on the object.
        _sceneObject.Physics.VelocityX = velVec.X * speed;
        // Physics must be present on the owner, which is why the schema declares a dependency on
        // T2DPhysicsComponent.
        _sceneObject.Physics.VelocityY = velVec.Y * speed;
 
        _sceneObject.Physics.AngularVelocity = randVal * (_maxRotationSpeed - _minRotationSpeed) + _minRotationSpeed;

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
    }
}
