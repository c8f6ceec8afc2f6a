using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GarageGames.Torque.Core;
using GarageGames.Torque.T2D;
using GarageGames.Torque.Sim;
using GarageGames.Torque.Materials;


namespace StarterGame2D
{
	[TorqueXmlSchemaType]
	public class T2DFadeoutComponent : TorqueComponent, ITickObject
	{

		#region Expicit Instance Variables

		private float _startOpacity = 1.0f;
		private float _endOpacity = 0.0f;
		private float _fadeSeconds = 1.0f;
		private bool _isFadingOut = false;
		private bool _isFadingIn = false;
		private bool _removeOnFadeout = false;
		private bool _fadeOutOnCreate = false;
		#endregion 

		#region Constructor, Finalizer

		/// <summary>
		/// Standard constructor
		/// </summary>
		public T2DFadeoutComponent()
		{
			// No additional members have been added
		}

		#endregion
		#region Accessors

		public T2DSceneObject SceneObject
		{
			get { return Owner as T2DSceneObject; }
		}
		[TorqueXmlSchemaType(DefaultValue = "1.0")]
		public float StartOpacity
		{
			get { return _startOpacity; }
			set { _startOpacity = value; }
		}
		[TorqueXmlSchemaType(DefaultValue = "0.0")]
		public float EndOpacity
		{
			get { return _endOpacity; }
			set { _endOpacity = value; }
		}
		[TorqueXmlSchemaType(DefaultValue = "1.0")]
		public float FadeSeconds
		{
			get { return _fadeSeconds; }
			set { _fadeSeconds = value; }
		}
		[TorqueXmlSchemaType(DefaultValue = "true")]
		public bool RemoveOnFadeout
		{
			get { return _removeOnFadeout; }
			set { _removeOnFadeout = value; }
		}
		[TorqueXmlSchemaType(DefaultValue = "false")]
		public bool FadeOutOnCreate
		{
			get { return _fadeOutOnCreate; }
			set { _fadeOutOnCreate = value; }
		}
		#endregion

		#region ITickObject Methods

		public virtual void ProcessTick(Move move, float dt)
		{
			if (_isFadingOut)
			{
				// The step per tick is dt / _fadeSeconds, so a full fade from 1 to 0 takes
				// FadeSeconds seconds: with FadeSeconds = 2 and a 16 ms tick it is 0.008 per tick.
				SceneObject.VisibilityLevel -= dt / _fadeSeconds;
				// Only fade-out deletes; fade-in stops at full visibility.
				if (SceneObject.VisibilityLevel <= 0.0f && _removeOnFadeout)
					SceneObject.MarkForDelete = true;
			}
			else if (_isFadingIn)
			{
				SceneObject.VisibilityLevel = Math.Min(SceneObject.VisibilityLevel + dt / _fadeSeconds, 1.0f);
				_isFadingIn = SceneObject.VisibilityLevel < 1.0f;
			}
		}

		public virtual void InterpolateTick(float k)
		{
		}


		#endregion

		#region Torque Component Methods

		public override void CopyTo(TorqueComponent obj)
		{
			base.CopyTo(obj);

			T2DFadeoutComponent otherObj = obj as T2DFadeoutComponent;
			otherObj._startOpacity = _startOpacity;
			otherObj._endOpacity = _endOpacity;
			otherObj._fadeSeconds = _fadeSeconds;
			// Fade state is copied too, so a clone made mid-fade keeps fading.
			otherObj._isFadingOut = _isFadingOut;
			otherObj._isFadingIn = _isFadingIn;
			otherObj._removeOnFadeout = _removeOnFadeout;
			otherObj._fadeOutOnCreate = _fadeOutOnCreate;

		}
		#endregion

		#region Methods

		public void FadeOut()
		{
			// Start and end opacities are stored but not read by ProcessTick; only the flags drive
			// the fade.
			_startOpacity = 1.0f;
			_endOpacity = 0.0f;
			_isFadingIn = false;
			_isFadingOut = true;
		}
		
		public void FadeIn()
		{
			_startOpacity = 0.0f;
			_endOpacity = .1f;
			_isFadingOut = false;
			_isFadingIn = true;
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


			// Check for a material.  You must set material data (of type SimpleMaterialData)
			// on your scene object to use this component.


			SimpleMaterial material = null;

			// The material is found by sprite type; any other owner type leaves it null and fails
			// the assert.
			if (SceneObject is T2DStaticSprite)
				material = (SimpleMaterial)((T2DStaticSprite)SceneObject).Material;
			if (SceneObject is T2DAnimatedSprite)
				material = (SimpleMaterial)((T2DAnimatedSprite)SceneObject)
		.AnimationData.Material;
			if (SceneObject is T2DScroller)
				material = (SimpleMaterial)((T2DScroller)SceneObject).Material;


			Assert.Fatal(material != null, "T2DFadeoutComponent must be attached to a 2D scene object with a material.");

			// Translucent, color-blended rendering is needed for VisibilityLevel changes to show.
			material.IsTranslucent = true;
			material.IsColorBlended = true;

			if (_fadeOutOnCreate)
				FadeOut();

			// Registered last, so no tick runs before the material is set up.
			ProcessList.Instance.AddTickCallback(Owner, this);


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
		/// Register any interfaces exported by T2DFadeoutComponent components
		/// </summary>
		/// <param name="owner">SimObject owner of this component instance</param>
		protected override void _RegisterInterfaces(TorqueObject owner)
		{
			base._RegisterInterfaces(owner);
		}

		#endregion
	}
}
