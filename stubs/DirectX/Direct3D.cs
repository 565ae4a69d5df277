// Stand-in for Managed DirectX 1.1 Direct3D and Direct3DX (namespace Microsoft.DirectX.Direct3D):
// a renderer that is Windows-only and that no registry serves, so it is not rebuilt. This plain
// stand-in holds only the members the project's code calls: a device (and its swap chains,
// surfaces, buffers, meshes, lines) can be created and set up, and every drawing call does nothing.
// The one adapter it reports is the primary screen in X8R8G8B8 with hardware vertex processing,
// 16/24-bit depth buffers and no multisampling. Meshes made from primitives keep the vertices that
// span their shape, so bounding volumes come out right; files (meshes, textures) are not loaded.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.DirectX.Direct3D
{
    public enum DeviceType { Hardware = 1, Reference = 2, Software = 3 }
    [Flags] public enum CreateFlags { FpuPreserve = 0x2, MultiThreaded = 0x4, PureDevice = 0x10, SoftwareVertexProcessing = 0x20, HardwareVertexProcessing = 0x40, MixedVertexProcessing = 0x80 }
    public enum Format { Unknown = 0, A8R8G8B8 = 21, X8R8G8B8 = 22, R5G6B5 = 23, X1R5G5B5 = 24, A1R5G5B5 = 25, A2R10G10B10 = 35 }
    public enum DepthFormat { Unknown = 0, D24S8 = 75, D24X8 = 77, D16 = 80 }
    public enum MultiSampleType { None = 0, NonMaskable = 1, TwoSamples = 2, FourSamples = 4 }
    public enum SwapEffect { Discard = 1, Flip = 2, Copy = 3 }
    public enum PresentInterval { Default = 0, One = 1, Immediate = unchecked((int)0x80000000) }
    public enum BackBufferType { Mono = 0 }
    [Flags] public enum ClearFlags { Target = 1, ZBuffer = 2, Stencil = 4 }
    public enum LightType { Point = 1, Spot = 2, Directional = 3 }
    public enum FillMode { Point = 1, WireFrame = 2, Solid = 3 }
    public enum Blend { SourceAlpha = 5, InvSourceAlpha = 6 }
    public enum Compare { Equal = 3 }
    public enum StencilOperation { Keep = 1, Increment = 7 }
    public enum RenderStates { ZEnable = 7, FillMode = 8, Lighting = 137 }
    [Flags] public enum Usage { None = 0, DepthStencil = 2, WriteOnly = 8, SoftwareProcessing = 0x10 }
    public enum Pool { Default = 0, Managed = 1 }
    public enum ResourceType { Surface = 1 }
    [Flags] public enum VertexFormats { None = 0, Position = 0x2, Transformed = 0x4, Diffuse = 0x40 }
    public enum PrimitiveType { LineStrip = 3 }
    [Flags] public enum LockFlags { None = 0 }
    [Flags] public enum MeshFlags { Managed = 0x220 }

    public class GraphicsException : Exception
    {
        public GraphicsException() { }
        public GraphicsException(string message) : base(message) { }
    }
    public class DeviceLostException : GraphicsException { }
    public class DeviceNotResetException : GraphicsException { }
    public class DriverInternalErrorException : GraphicsException { }
    public class InvalidCallException : GraphicsException { }
    public class NotFoundException : GraphicsException { public NotFoundException(string message) : base(message) { } }

    public struct DisplayMode
    {
        public int Width, Height;
        public Format Format;
    }

    public class AdapterInformation
    {
        public int Adapter { get { return 0; } }
        public DisplayMode CurrentDisplayMode
        {
            get
            {
                // With no primary screen this reports 1024 by 768; Managed DirectX reads the
                // adapter's actual display mode instead.
                Rectangle r = Screen.PrimaryScreen != null ? Screen.PrimaryScreen.Bounds : new Rectangle(0, 0, 1024, 768);
                return new DisplayMode { Width = r.Width, Height = r.Height, Format = Format.X8R8G8B8 };
            }
        }
        /// <summary>
        /// Only the current mode is listed here, whereas Managed DirectX enumerates every display
        /// mode the adapter supports.
        /// </summary>
        public IEnumerable<DisplayMode> SupportedDisplayModes { get { return new[] { CurrentDisplayMode }; } }
    }

    public class AdapterListCollection : IEnumerable<AdapterInformation>
    {
        readonly AdapterInformation[] list = { new AdapterInformation() };
        public AdapterInformation Default { get { return list[0]; } }
        public IEnumerator<AdapterInformation> GetEnumerator() { return ((IEnumerable<AdapterInformation>)list).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    public class DeviceCaps { public bool SupportsHardwareTransformAndLight { get { return true; } } }
    public class Caps { public DeviceCaps DeviceCaps { get { return new DeviceCaps(); } } }

    public static class Manager
    {
        public static readonly AdapterListCollection Adapters = new AdapterListCollection();

        public static bool CheckDeviceType(int adapter, DeviceType type, Format adapterFormat, Format backBufferFormat, bool windowed)
        {
            return adapter == 0 && type == DeviceType.Hardware && adapterFormat == Format.X8R8G8B8
                && (backBufferFormat == Format.X8R8G8B8 || backBufferFormat == Format.A8R8G8B8);
        }
        /// <summary>
        /// adapter, adapterFormat, usage and resourceType are ignored here, and D24X8 is always
        /// refused; Managed DirectX asks the driver about the exact combination passed in.
        /// </summary>
        public static bool CheckDeviceFormat(int adapter, DeviceType type, Format adapterFormat, Usage usage, ResourceType resourceType, DepthFormat checkFormat)
        {
            return type == DeviceType.Hardware && (checkFormat == DepthFormat.D16 || checkFormat == DepthFormat.D24S8);
        }
        public static bool CheckDepthStencilMatch(int adapter, DeviceType type, Format adapterFormat, Format renderTargetFormat, DepthFormat depthStencilFormat)
        {
            return type == DeviceType.Hardware;
        }
        public static bool CheckDeviceMultiSampleType(int adapter, DeviceType type, Format surfaceFormat, bool windowed, MultiSampleType multiSampleType, out int result, out int qualityLevels)
        {
            result = 0;
            qualityLevels = multiSampleType == MultiSampleType.None ? 1 : 0;
            return multiSampleType == MultiSampleType.None;
        }
        public static Caps GetDeviceCaps(int adapter, DeviceType type) { return new Caps(); }
    }

    public class PresentParameters : ICloneable
    {
        public bool Windowed { get; set; }
        public SwapEffect SwapEffect { get; set; }
        public bool EnableAutoDepthStencil { get; set; }
        public DepthFormat AutoDepthStencilFormat { get; set; }
        public Format BackBufferFormat { get; set; }
        public int BackBufferWidth { get; set; }
        public int BackBufferHeight { get; set; }
        public MultiSampleType MultiSample { get; set; }
        public PresentInterval PresentationInterval { get; set; }
        public Control DeviceWindow { get; set; }
        public IntPtr DeviceWindowHandle { get; set; }
        public object Clone() { return MemberwiseClone(); }
    }

    public struct Viewport
    {
        public int X, Y, Width, Height;
        public float MinZ, MaxZ;
    }

    public struct ColorValue
    {
        public float Red, Green, Blue, Alpha;
        internal static ColorValue FromColor(Color c) { return new ColorValue { Red = c.R / 255f, Green = c.G / 255f, Blue = c.B / 255f, Alpha = c.A / 255f }; }
        internal Color ToColor()
        {
            Func<float, int> b = v => (int)Math.Round(Math.Max(0f, Math.Min(1f, v)) * 255);
            return Color.FromArgb(b(Alpha), b(Red), b(Green), b(Blue));
        }
    }

    public struct Material
    {
        public ColorValue DiffuseColor, AmbientColor, SpecularColor, EmissiveColor;
        public float SpecularSharpness;
        public Color Diffuse { get { return DiffuseColor.ToColor(); } set { DiffuseColor = ColorValue.FromColor(value); } }
        public Color Ambient { get { return AmbientColor.ToColor(); } set { AmbientColor = ColorValue.FromColor(value); } }
        public Color Specular { get { return SpecularColor.ToColor(); } set { SpecularColor = ColorValue.FromColor(value); } }
        public Color Emissive { get { return EmissiveColor.ToColor(); } set { EmissiveColor = ColorValue.FromColor(value); } }
    }

    public struct ExtendedMaterial
    {
        public Material Material3D { get; set; }
        public string TextureFilename { get; set; }
    }

    public class Light
    {
        public LightType Type { get; set; }
        public Color Diffuse { get; set; }
        public Color Specular { get; set; }
        public Vector3 Direction { get; set; }
        public float XDirection { get { return Direction.X; } }
        public float YDirection { get { return Direction.Y; } }
        public float ZDirection { get { return Direction.Z; } }
        public Vector3 Position { get; set; }
        public float XPosition { get { return Position.X; } }
        public float YPosition { get { return Position.Y; } }
        public float ZPosition { get { return Position.Z; } }
        public bool Enabled { get; set; }
        /// <summary>
        /// Update stores nothing here; in Managed DirectX it sends the light's current settings to
        /// the device, so changes to a light reach the device only after it is called.
        /// </summary>
        public void Update() { }
    }

    public class LightsCollection
    {
        readonly Dictionary<int, Light> lights = new Dictionary<int, Light>();
        public Light this[int index]
        {
            get { Light l; if (!lights.TryGetValue(index, out l)) lights[index] = l = new Light(); return l; }
        }
    }

    public class Transforms
    {
        public Matrix World = Matrix.Identity, View = Matrix.Identity, Projection = Matrix.Identity;
    }

    public class RenderStateManager
    {
        public Color Ambient { get; set; }
        public FillMode FillMode { get; set; }
        public bool ZBufferEnable { get; set; }
        public bool StencilEnable { get; set; }
        public bool AlphaBlendEnable { get; set; }
        public Compare StencilFunction { get; set; }
        public int ReferenceStencil { get; set; }
        public int StencilMask { get; set; }
        public int StencilWriteMask { get; set; }
        public StencilOperation StencilZBufferFail { get; set; }
        public StencilOperation StencilFail { get; set; }
        public StencilOperation StencilPass { get; set; }
        public Blend SourceBlend { get; set; }
        public Blend DestinationBlend { get; set; }
    }

    /// <summary>A resource that only knows whether it has been disposed.</summary>
    public abstract class Resource : IDisposable
    {
        public bool Disposed { get; private set; }
        public virtual void Dispose() { Disposed = true; }
    }

    public class Surface : Resource { }
    public class BaseTexture : Resource { }
    public class Texture : BaseTexture { }

    public static class TextureLoader
    {
        public static Texture FromFile(Device device, string srcFile)
        {
            if (!System.IO.File.Exists(srcFile)) throw new NotFoundException(srcFile);
            return new Texture();
        }
    }

    public class SwapChain : Resource
    {
        public SwapChain(Device device, PresentParameters presentationParameters) { }
        public Surface GetBackBuffer(int backBuffer, BackBufferType type) { return new Surface(); }
        public void Present() { }
        public void Present(Rectangle sourceRectangle, Control overrideWindow, bool sourceRectangleIsClientCoordinates) { }
    }

    public class Device : IDisposable
    {
        readonly PresentParameters presentParams;
        SwapChain swapChain;

        /// <summary>
        /// The adapter, device type and behavior flags are ignored and creation never fails here,
        /// whereas Managed DirectX throws when the device cannot be created with them.
        /// </summary>
        public Device(int adapter, DeviceType deviceType, Control renderWindow, CreateFlags behaviorFlags, params PresentParameters[] presentationParameters)
        {
            presentParams = (PresentParameters)presentationParameters[0].Clone();
            // A windowed device with no back buffer size takes the window's client size.
            if (presentParams.BackBufferWidth == 0) presentParams.BackBufferWidth = renderWindow.ClientSize.Width;
            if (presentParams.BackBufferHeight == 0) presentParams.BackBufferHeight = renderWindow.ClientSize.Height;
            presentParams.DeviceWindow = renderWindow;
            Transform = new Transforms();
            Lights = new LightsCollection();
            RenderState = new RenderStateManager();
        }

        public event EventHandler DeviceReset;
        /// <summary>
        /// DeviceResizing is never raised here; a Managed DirectX device raises it when its window
        /// is resized and then resets itself unless a handler cancels.
        /// </summary>
        public event CancelEventHandler DeviceResizing;

        public PresentParameters PresentationParameters { get { return presentParams; } }
        public Transforms Transform { get; private set; }
        public LightsCollection Lights { get; private set; }
        public RenderStateManager RenderState { get; private set; }
        public Viewport Viewport { get; set; }
        public Material Material { get; set; }
        public VertexFormats VertexFormat { get; set; }
        /// <summary>
        /// A new Surface is returned on every call here, not the device's own depth buffer.
        /// </summary>
        public Surface DepthStencilSurface { get { return new Surface(); } }
        public bool Disposed { get; private set; }

        public SwapChain GetSwapChain(int swapChain)
        {
            if (this.swapChain == null || this.swapChain.Disposed) this.swapChain = new SwapChain(this, presentParams);
            return this.swapChain;
        }

        /// <summary>
        /// Only the back buffer width and height are taken from the new parameters here; a real
        /// Reset applies every presentation parameter passed in.
        /// </summary>
        public void Reset(params PresentParameters[] presentationParameters)
        {
            PresentParameters p = presentationParameters[0];
            presentParams.BackBufferWidth = p.BackBufferWidth;
            presentParams.BackBufferHeight = p.BackBufferHeight;
            DeviceReset?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Never throws here, so a lost device is never reported; Managed DirectX throws
        /// DeviceLostException or DeviceNotResetException when the device is lost.
        /// </summary>
        public void TestCooperativeLevel() { }
        public void SetRenderTarget(int renderTargetIndex, Surface renderTarget) { }
        public void Clear(ClearFlags flags, Color color, float zdepth, int stencil) { }
        public void BeginScene() { }
        public void EndScene() { }
        public void SetRenderState(RenderStates state, float value) { }
        public void SetTexture(int stage, BaseTexture texture) { }
        public void SetStreamSource(int streamNumber, VertexBuffer streamData, int offsetInBytes) { }
        public void DrawPrimitives(PrimitiveType primitiveType, int startVertex, int primitiveCount) { }
        public void DrawUserPrimitives(PrimitiveType primitiveType, int primitiveCount, object vertexStreamZeroData) { }
        public void Dispose() { Disposed = true; }
    }

    public class VertexBuffer : Resource
    {
        internal Vector3[] Positions = new Vector3[0];
        public VertexBuffer(Type typeVertexType, int numVerts, Device device, Usage usage, VertexFormats vertexFormat, Pool pool) { }
        internal VertexBuffer(Vector3[] positions) { Positions = positions; }
        /// <summary>
        /// SetData keeps nothing here, and Lock on a buffer made with the public constructor gives
        /// an empty position list whatever numVerts was; in Managed DirectX, Lock exposes the data
        /// written.
        /// </summary>
        public void SetData(object stream, int lockAtOffset, LockFlags flags) { }
        public GraphicsStream Lock(int offsetToLock, int sizeToLock, LockFlags flags) { return new GraphicsStream(Positions); }
        public void Unlock() { }
    }

    public class Mesh : Resource
    {
        readonly Vector3[] positions;
        Mesh(params Vector3[] positions) { this.positions = positions; }

        /// <summary>
        /// Counts only the spanning points kept here (8 for Box, 6 for Sphere), not the full vertex
        /// count Direct3DX generates from slices, stacks, sides or rings.
        /// </summary>
        public int NumberVertices { get { return positions.Length; } }
        public int NumberAttributes { get { return 1; } }
        /// <summary>
        /// Always Position alone here; the Direct3DX shape meshes also carry normals.
        /// </summary>
        public VertexFormats VertexFormat { get { return VertexFormats.Position; } }
        public VertexBuffer VertexBuffer { get { return new VertexBuffer(positions); } }
        public void DrawSubset(int attributeID) { }

        public static Mesh FromFile(string filename, MeshFlags options, Device device, out ExtendedMaterial[] materials)
        {
            // X files are not read by this stand-in.
            throw new NotFoundException(filename);
        }
        public static Mesh Box(Device device, float width, float height, float depth)
        {
            List<Vector3> v = new List<Vector3>();
            foreach (float x in new[] { -width / 2, width / 2 })
                foreach (float y in new[] { -height / 2, height / 2 })
                    foreach (float z in new[] { -depth / 2, depth / 2 }) v.Add(new Vector3(x, y, z));
            return new Mesh(v.ToArray());
        }
        public static Mesh Sphere(Device device, float radius, int slices, int stacks)
        {
            return new Mesh(new Vector3(radius, 0, 0), new Vector3(-radius, 0, 0), new Vector3(0, radius, 0),
                new Vector3(0, -radius, 0), new Vector3(0, 0, radius), new Vector3(0, 0, -radius));
        }
        public static Mesh Cylinder(Device device, float radius1, float radius2, float length, int slices, int stacks)
        {
            float z = length / 2;
            return new Mesh(new Vector3(radius1, 0, -z), new Vector3(-radius1, 0, -z), new Vector3(0, radius1, -z), new Vector3(0, -radius1, -z),
                new Vector3(radius2, 0, z), new Vector3(-radius2, 0, z), new Vector3(0, radius2, z), new Vector3(0, -radius2, z));
        }
        public static Mesh Torus(Device device, float innerRadius, float outerRadius, int sides, int rings)
        {
            float r = innerRadius + outerRadius;
            return new Mesh(new Vector3(r, 0, 0), new Vector3(-r, 0, 0), new Vector3(0, r, 0), new Vector3(0, -r, 0),
                new Vector3(outerRadius, 0, innerRadius), new Vector3(outerRadius, 0, -innerRadius));
        }
        /// <summary>
        /// Teapot and TextFromFont give a mesh with no vertices here, so their bounding box and
        /// sphere collapse to the origin with radius 0, unlike Direct3DX, which builds the full
        /// geometry.
        /// </summary>
        public static Mesh Teapot(Device device) { return new Mesh(); }
        public static Mesh TextFromFont(Device device, Font font, string text, float deviation, float extrusion) { return new Mesh(); }
    }

    public static class Geometry
    {
        /// <summary>
        /// vertexFormat is ignored here and positions are read straight from the stream's list,
        /// where Direct3DX steps through the raw vertex bytes by the format's stride.
        /// </summary>
        public static void ComputeBoundingBox(GraphicsStream pointsFvf, int numVertices, VertexFormats vertexFormat, out Vector3 min, out Vector3 max)
        {
            min = max = new Vector3();
            for (int i = 0; i < numVertices; i++)
            {
                Vector3 p = pointsFvf.Positions[i];
                if (i == 0) { min = max = p; continue; }
                min = new Vector3(Math.Min(min.X, p.X), Math.Min(min.Y, p.Y), Math.Min(min.Z, p.Z));
                max = new Vector3(Math.Max(max.X, p.X), Math.Max(max.Y, p.Y), Math.Max(max.Z, p.Z));
            }
        }

        /// <summary>The sphere about the vertices' centroid that holds them all; returns its radius.</summary>
        public static float ComputeBoundingSphere(GraphicsStream pointsFvf, int numVertices, VertexFormats vertexFormat, out Vector3 center)
        {
            center = new Vector3();
            if (numVertices == 0) return 0;
            for (int i = 0; i < numVertices; i++) center = Vector3.Add(center, pointsFvf.Positions[i]);
            center = new Vector3(center.X / numVertices, center.Y / numVertices, center.Z / numVertices);
            float r2 = 0;
            for (int i = 0; i < numVertices; i++) r2 = Math.Max(r2, Vector3.LengthSq(Vector3.Subtract(pointsFvf.Positions[i], center)));
            return (float)Math.Sqrt(r2);
        }
    }

    public class Line : IDisposable
    {
        public Line(Device device) { }
        public float Width { get; set; }
        public void Begin() { }
        public void Draw(Vector2[] vertexList, Color color) { }
        public void End() { }
        public void Dispose() { }
    }

    public static class CustomVertex
    {
        public struct PositionColored
        {
            public float X, Y, Z;
            public int Color;
            public const VertexFormats Format = VertexFormats.Position | VertexFormats.Diffuse;
            public Vector3 Position
            {
                get { return new Vector3(X, Y, Z); }
                set { X = value.X; Y = value.Y; Z = value.Z; }
            }
        }

        public struct TransformedColored
        {
            public float X, Y, Z, Rhw;
            public int Color;
            public const VertexFormats Format = VertexFormats.Transformed | VertexFormats.Diffuse;
            public TransformedColored(float xvalue, float yvalue, float zvalue, float rhwvalue, int c)
            {
                X = xvalue; Y = yvalue; Z = zvalue; Rhw = rhwvalue; Color = c;
            }
        }
    }
}
