// Stand-in for Torque X (GarageGames.Torque.GUI): controls and styles, drawn as text on the console.
using System;
using System.Collections.Generic;
using System.Text;
using GarageGames.Torque.GUI;
using GarageGames.Torque.MathUtil;
using Microsoft.Xna.Framework;

namespace GarageGames.Torque.GUI
{
    /// <summary>Marks a control as a full screen.</summary>
    public interface IGUIScreen { }

    public enum CustomColor { ColorBase, ColorHL, ColorNA, ColorSEL }

    public enum TextAlignment { JustifyCenter }

    public class CustomColorTable
    {
        private readonly Color[] _colors = new Color[Enum.GetValues(typeof(CustomColor)).Length];

        public Color this[CustomColor index]
        {
            get { return _colors[(int)index]; }
            set { _colors[(int)index] = value; }
        }
    }

    public class GUIStyle { }

    public class GUIBitmapStyle : GUIStyle
    {
        public bool SizeToBitmap { get; set; }
    }

    public class GUITextStyle : GUIStyle
    {
        public string FontType { get; set; }

        public CustomColorTable TextColor { get; } = new CustomColorTable();

        public bool SizeToText { get; set; }

        public TextAlignment Alignment { get; set; }

        public bool PreserveAspectRatio { get; set; }
    }

    public class GUIButtonStyle : GUITextStyle
    {
        public bool Focusable { get; set; }
    }

    public class GUISplashStyle : GUIBitmapStyle
    {
        public string Bitmap { get; set; }

        public float FadeInSec { get; set; } = 1;

        public float FadeWaitSec { get; set; } = 2;

        public float FadeOutSec { get; set; } = 1;
    }

    public class GUIControl
    {
        private readonly List<GUIControl> _children = new List<GUIControl>();
        private GUIControl _folder;
        private Sim.InputMap _inputMap;

        public string Name { get; set; }

        public GUIStyle Style { get; set; }

        public Vector2 Position { get; set; }

        public Vector2 Size { get; set; }

        public bool Visible { get; set; } = true;

        public bool Active { get; set; }

        /// <summary>The parent control; setting it makes this control one of the parent's children.</summary>
        public GUIControl Folder
        {
            get { return _folder; }
            set
            {
                if (_folder != null)
                    _folder._children.Remove(this);
                _folder = value;
                if (_folder != null)
                    _folder._children.Add(this);
            }
        }

        public Sim.InputMap InputMap
        {
            get { return _inputMap ?? (_inputMap = new Sim.InputMap()); }
        }

        protected RectangleF _bounds
        {
            get { return new RectangleF(Position, Size); }
        }

        /// <summary>Draws the visible children; screens update their contents first.</summary>
        public virtual void OnRender(Vector2 offset, RectangleF updateRect)
        {
            foreach (GUIControl child in _children.ToArray())
                if (child.Visible)
                    child.OnRender(offset + child.Position, updateRect);
        }

        internal virtual void _OnFrame(float realSeconds) { }

        internal virtual string _Bitmap { get { return null; } }

        internal virtual string _Line { get { return null; } }

        internal string _Screen()
        {
            StringBuilder text = new StringBuilder("== " + Name + (_Bitmap == null ? "" : " [" + _Bitmap + "]") + Environment.NewLine);
            foreach (GUIControl child in _children)
                if (child.Visible && !string.IsNullOrEmpty(child._Line))
                    text.AppendLine(child._Line);
            return text.ToString();
        }
    }

    public class GUIBitmap : GUIControl
    {
        public string Bitmap { get; set; }

        internal override string _Bitmap { get { return Bitmap; } }
    }

    public class GUISceneview : GUIControl { }

    public class GUIText : GUIControl
    {
        public string Text { get; set; }

        internal override string _Line { get { return string.IsNullOrEmpty(Text) ? null : "   " + Text; } }
    }

    public class GUIButton : GUIControl
    {
        public delegate void SelectedDelegate();

        public GUIButton(int controller) { }

        public string ButtonText { get; set; }

        public SelectedDelegate OnSelectedDelegate { get; set; }

        public bool HasFocus { get; private set; }

        public void OnGainFocus(GUIControl previous) { HasFocus = true; }

        public void OnLoseFocus(GUIControl next) { HasFocus = false; }

        internal override string _Line { get { return (HasFocus ? " > " : "   ") + ButtonText; } }
    }

    /// <summary>
    /// Shows its style's bitmap; while it is the canvas content it counts the style's fade times
    /// and then calls OnFadeFinished once.
    /// </summary>
    public class GUISplash : GUIControl
    {
        public delegate void FadeFinishedDelegate();

        private float _shownSeconds;
        private bool _finished;

        public FadeFinishedDelegate OnFadeFinished { get; set; }

        internal override string _Bitmap { get { return Style is GUISplashStyle ? ((GUISplashStyle)Style).Bitmap : null; } }

        /// <summary>
        /// Unlike Torque X, this stub never changes the bitmap's opacity. It only adds up real time
        /// until the three fade times together have passed, then calls OnFadeFinished.
        /// </summary>
        internal override void _OnFrame(float realSeconds)
        {
            GUISplashStyle style = Style as GUISplashStyle ?? new GUISplashStyle();
            _shownSeconds += realSeconds;
            if (_finished || _shownSeconds < style.FadeInSec + style.FadeWaitSec + style.FadeOutSec)
                return;
            _finished = true;
            if (OnFadeFinished != null)
                OnFadeFinished();
        }
    }
}

namespace GarageGames.Torque.Sim
{
    /// <summary>
    /// The screen. Its content control is the one screen that gets input and is drawn; after a
    /// frame that changed what shows, the screen is printed on the console.
    /// </summary>
    public class GUICanvas : GUIControl
    {
        private string _printed;

        public static GUICanvas Instance { get; internal set; } = new GUICanvas();

        public GUIControl ContentControl { get; private set; }

        public void SetContentControl(GUIControl control)
        {
            ContentControl = control;
        }

        internal void _Frame(float realSeconds)
        {
            if (ContentControl == null)
                return;
            ContentControl._OnFrame(realSeconds);
            ContentControl.OnRender(Vector2.Zero, new RectangleF(Vector2.Zero, ContentControl.Size));
            string screen = ContentControl._Screen();
            if (screen != _printed)
                Console.Write(screen);
            _printed = screen;
        }
    }
}
