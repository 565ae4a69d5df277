using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using TORVATIA.D3DControls.Components;
namespace TORVATIA.D3DControls
{
    /// <summary>
    /// Represents an enumeration of X, Y, and Z axis.
    /// </summary>
    public enum Axis
    {
        /// <summary>
        /// The values are distinct bits, so axes can be combined with bitwise OR, even though the
        /// enum has no [Flags] attribute.
        /// </summary>
        X = 1,
        /// <summary>
        /// The value 2 is the second bit and can be combined with X and Z.
        /// </summary>
        Y = 2,
        /// <summary>
        /// The value 4 is the third bit, so X|Y|Z = 7.
        /// </summary>
        Z = 4
    }
    /// <summary>
    /// Provides data for the OnRender delegate.
    /// </summary>
    /// <param name="source">The D3DSimpleSurface object that was the source of the event.</param>
    public delegate void DXSurface_RenderHandler( D3DSimpleSurface source );
    /// <summary>
    /// Provides data for the OnSceneUpdateReady delegate.
    /// </summary>
    /// <param name="source">The D3DSimpleSurface object that was the source of the event.</param>
    /// <param name="elapsedTime">Temporal delta-t since last update.</param>
    public delegate void DXSurface_SceneUpdateHandler( D3DSimpleSurface source, int elapsedTime );
    /// <summary>
    /// Provides data for the OnDeviceReady delegate.
    /// </summary>
    /// <param name="source">OnDeviceReady object that was the source of the event.</param>
    public delegate void DXSurface_D3DDeviceResetHandler( D3DSimpleSurface source );
    /// <summary>
    /// IDXSurface interface, supported by Direct3D surface controls.
    /// </summary>
    public interface IDXSurface
    {
        /// <summary>
        /// Occurs when a render is needed. Attach a render method to this hook and call your render methods here, or in the nested RenderScene virtual method. In addition this is the only place where Direct3D primitive rendering should take place.
        /// </summary>
        event DXSurface_RenderHandler OnRender;
        /// <summary>
        /// Occurs when a scene needs to be updated. Attach your scene update logic to this hook. This is the only place which updates should take place.
        /// </summary>
        event DXSurface_SceneUpdateHandler OnSceneUpdateReady;
        /// <summary>
        /// Starts the rendering process. Note that once the rendering process is started, the Surface control enters a continuous loop and it becomes important to utilize one of the cancellation methods (CancelRender or Stop). Returns a boolean variable indicating success or failure.
        /// </summary>
        /// <returns>True if the surface was able to start, false otherwise.</returns>
        bool Start();
        /// <summary>
        /// Cancels and shuts down the rendering process. Useful when exiting an application.
        /// </summary>
        void Stop();
        /// <summary>
        /// Cancels the rendering process, reducing GUI overhead. Typically used when pausing a game. If this control is not shut down -- meaning this method is never called, then the control will continuously render on the idle loop, while taking no cpu cycles from another application.
        /// </summary>
        void CancelRender();
        /// <summary>
        /// Set Direct3D view transforms from default camera.
        /// </summary>
        void SetViewTransform();
        /// <summary>
        /// Sets Direct3D view transforms from specified camera.
        /// </summary>
        /// <param name="camera">Camera</param>
        void SetViewTransform( Camera camera );
        /// <summary>
        /// Set Direct3D projection transforms from default camera.
        /// </summary>
        void SetProjectionTransform();
        /// <summary>
        /// Set Direct3D Projection transforms from specified camera.
        /// </summary>
        /// <param name="camera">Camera</param>
        void SetProjectionTransform( Camera camera );
        /// <summary>
        /// Gets a reference to Direct3D device associated with a control.
        /// </summary>
        Device D3DDevice
        {
            // Read-only through this interface, so callers cannot swap the device.
            get;
        }
        /// <summary>
        /// Gets or sets control's active camera.
        /// </summary>
        Camera ActiveCamera
        {
            get;
            set;
        }
        /// <summary>
        /// Returns true when a control is rendering, false otherwise.
        /// </summary>
        bool Running
        {
            // Read-only. Use Start, Stop or CancelRender to change it.
            get;
        }
    }
}
