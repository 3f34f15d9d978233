// Stand-in for XNA Framework 4.0 on Windows Phone 7.1: only the members the app calls. Nothing is
// rendered or heard: draws and sounds are recorded for the phone (PhoneDevice) to tell.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using Microsoft.Phone;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework
{
    public struct Vector2
    {
        public float X;
        public float Y;

        public Vector2(float x, float y)
        {
            X = x;
            Y = y;
        }

        public static Vector2 Zero
        {
            get { return new Vector2(0, 0); }
        }
    }

    public struct Color
    {
        private readonly uint rgb;

        private Color(uint rgb)
        {
            this.rgb = rgb;
        }

        public static Color White
        {
            get { return new Color(0xFFFFFF); }
        }

        public static Color CornflowerBlue
        {
            get { return new Color(0x6495ED); }
        }
    }

    public class GameTimerEventArgs : EventArgs
    {
    }

    // Every started timer gets FrameAction, Update and Draw once in each of the phone's frames.
    public class GameTimer
    {
        internal static readonly List<GameTimer> Started = new List<GameTimer>();

        public TimeSpan UpdateInterval { get; set; }

        public event EventHandler<EventArgs> FrameAction;

        public event EventHandler<GameTimerEventArgs> Update;

        public event EventHandler<GameTimerEventArgs> Draw;

        public void Start()
        {
            if (!Started.Contains(this))
                Started.Add(this);
        }

        public void Stop()
        {
            Started.Remove(this);
        }

        internal static void RunFrame()
        {
            foreach (GameTimer timer in Started.ToArray())
            {
                if (!Started.Contains(timer))
                    continue;
                timer.FrameAction?.Invoke(timer, EventArgs.Empty);
                timer.Update?.Invoke(timer, new GameTimerEventArgs());
                if (Started.Contains(timer))
                    timer.Draw?.Invoke(timer, new GameTimerEventArgs());
            }
        }
    }

    public static class FrameworkDispatcher
    {
        // The real one pumps XNA's audio events; the stand-in has none to pump.
        public static void Update()
        {
        }
    }

    public class SharedGraphicsDeviceManager : IGraphicsDeviceService
    {
        public static SharedGraphicsDeviceManager Current { get; private set; }

        public GraphicsDevice GraphicsDevice { get; } = new GraphicsDevice();

        public SharedGraphicsDeviceManager()
        {
            Current = this;
        }
    }
}

namespace Microsoft.Xna.Framework.Graphics
{
    public interface IGraphicsDeviceService
    {
        GraphicsDevice GraphicsDevice { get; }
    }

    public class Texture2D
    {
        internal readonly string Name;

        public int Width { get; }

        public int Height { get; }

        internal Texture2D(string name, int width, int height)
        {
            Name = name;
            Width = width;
            Height = height;
        }
    }

    public class GraphicsDevice
    {
        // The sprites drawn since the last Clear, that is in the last frame.
        internal readonly List<string> Sprites = new List<string>();

        public void Clear(Color color)
        {
            Sprites.Clear();
        }

        public void SetSharingMode(bool enabled)
        {
        }
    }

    public class SpriteBatch : IDisposable
    {
        private readonly GraphicsDevice device;

        public SpriteBatch(GraphicsDevice graphicsDevice)
        {
            device = graphicsDevice;
        }

        public void Begin()
        {
        }

        public void Draw(Texture2D texture, Vector2 position, Color color)
        {
            device.Sprites.Add(FormattableString.Invariant($"sprite {texture.Name} {position.X},{position.Y}"));
        }

        public void End()
        {
        }

        // Holds no device resources, so there is nothing to release.
        public void Dispose()
        {
        }
    }

    // Renders nothing: its texture, named "ui", stands for the page's Silverlight elements.
    public class UIElementRenderer : IDisposable
    {
        public Texture2D Texture { get; private set; }

        public UIElementRenderer(UIElement rootElement, int textureWidth, int textureHeight)
        {
            Texture = new Texture2D("ui", textureWidth, textureHeight);
        }

        public void Render()
        {
        }

        public void Dispose()
        {
            Texture = null;
        }
    }
}

namespace Microsoft.Xna.Framework.Audio
{
    public class SoundEffect
    {
        private readonly string name;

        internal SoundEffect(string name)
        {
            this.name = name;
        }

        public void Play()
        {
            PhoneDevice.Events.Add("sound " + name);
        }
    }
}

namespace Microsoft.Xna.Framework.Content
{
    // Loads <root>/<name>.png as a Texture2D and <root>/<name>.wav as a SoundEffect from beside
    // the app; a missing file throws.
    public class ContentManager
    {
        private readonly IServiceProvider serviceProvider;
        private readonly string rootDirectory;

        public ContentManager(IServiceProvider serviceProvider, string rootDirectory)
        {
            this.serviceProvider = serviceProvider;
            this.rootDirectory = rootDirectory;
        }

        public T Load<T>(string assetName)
        {
            bool sound = typeof(T) == typeof(SoundEffect);
            byte[] data = File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, rootDirectory, assetName + (sound ? ".wav" : ".png")));
            if (sound)
                return (T)(object)new SoundEffect(assetName);
            // A texture belongs to the graphics device that the app's services hand over.
            serviceProvider.GetService(typeof(IGraphicsDeviceService));
            // A PNG's width and height stand at bytes 16 and 20 of its header.
            return (T)(object)new Texture2D(assetName, BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(20)));
        }
    }
}

namespace Microsoft.Xna.Framework.Input.Touch
{
    [Flags]
    public enum GestureType
    {
        None = 0,
        Tap = 1,
        DoubleTap = 2,
        Hold = 4,
        FreeDrag = 8
    }

    public struct GestureSample
    {
        public GestureType GestureType { get; }

        public Vector2 Position { get; }

        internal GestureSample(GestureType gestureType, Vector2 position)
        {
            GestureType = gestureType;
            Position = position;
        }
    }

    public static class TouchPanel
    {
        internal static readonly Queue<GestureSample> Gestures = new Queue<GestureSample>();

        public static GestureType EnabledGestures { get; set; }

        public static bool IsGestureAvailable
        {
            get { return Gestures.Count > 0; }
        }

        public static GestureSample ReadGesture()
        {
            return Gestures.Dequeue();
        }
    }
}

// Named only by the app's using directives; a namespace exists in a library only through a type.
namespace Microsoft.Xna.Framework.GamerServices
{
    internal static class NamespaceOnly
    {
    }
}
