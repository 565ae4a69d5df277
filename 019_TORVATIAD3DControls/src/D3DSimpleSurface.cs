/*
 * Renders Direct3D scenes into a WinForms control through a swap chain owned by each control,
 * while all instances share one static device, present parameters, background colour and format
 * table. Start creates the shared device through InitD3D when needed, builds the control's swap
 * chain at the control's size, applies default lighting and hooks the device's reset and resize
 * events. Render handles lost-device recovery, targets the control's back buffer, clears, applies
 * the active camera's view and projection, raises OnRender inside BeginScene/EndScene and
 * presents. The constructor registers each instance in the static VenderingEngine list, and
 * Dispose removes it. Formats are picked lazily from Util queries, and property or dialog changes
 * take effect at the next InitD3D.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Windows.Forms;
using BrireZo;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using TORVATIA.D3DControls.Components;
using TORVATIA.D3DControls.Dialogs;

namespace TORVATIA.D3DControls
{
    /// <summary>
    /// Carries the surface itself, so handlers can reach D3DDevice and ActiveCamera without any
    /// other reference.
    /// </summary>
    public delegate void DXSurface_RenderHandler(D3DSimpleSurface surface);
    /// <summary>
    /// elapsedTime is passed through unchanged from UpdateScene; this class gives it no unit.
    /// </summary>
    public delegate void DXSurface_SceneUpdateHandler(D3DSimpleSurface surface, int elapsedTime);
    public delegate void DXSurface_D3DDeviceResetHandler(D3DSimpleSurface surface);

    public class D3DSimpleSurface : UserControl
    {
        /// <summary>
        /// Raised after the camera transforms are set and before EndScene, or alone, with no device
        /// work at all, when OnRenderRaiseEventOnly is true.
        /// </summary>
        public event DXSurface_RenderHandler OnRender;
        /// <summary>
        /// Raised after the render target is switched but before Clear and BeginScene, so handlers
        /// may still change device state for the frame.
        /// </summary>
        public event DXSurface_RenderHandler OnBeginRender;
        public event DXSurface_RenderHandler ReSizing;
        public event DXSurface_SceneUpdateHandler OnSceneUpdateReady;
        public event DXSurface_D3DDeviceResetHandler OnD3DDeviceReset;

        /// <summary>
        /// Registry of live surfaces: every constructor adds its instance, and Dispose(true)
        /// removes it.
        /// </summary>
        public static ControlEngine VenderingEngine = new ControlEngine();
        /// <summary>
        /// Shared by every surface; InitD3D disposes and replaces it, so a forced Start on one
        /// control recreates the device under all the others.
        /// </summary>
        protected static Device d3dDevice = null;
        internal static bool d3dInitialized = false;
        /// <summary>
        /// Static, so Render clears every surface with the same colour; ClearDevice uses the
        /// control's BackColor instead.
        /// </summary>
        private static Color bkgColor = Color.Black;
        /// <summary>
        /// Built by the first constructor and reused by every later instance and by the format
        /// setters and the settings dialog.
        /// </summary>
        protected static DataTable deviceTypeDataBase;
        protected Camera activeCamera;
        internal bool initialized = false;
        /// <summary>
        /// Set by CancelRender to skip Present for the current frame only; Render's finally clears
        /// it.
        /// </summary>
        protected bool cancelRender = false;
        protected bool immediatePresent = false;
        internal bool suspendRender = false;
        protected bool lightsEnabled = true;
        protected bool useCameraTransforms = true; // NEW.
        protected bool renderEventOnly = false; // NEW

        protected Format bbFormat;
        /// <summary>
        /// Nonzero by default, so InitD3D keeps software processing unless VertexProcessingFlag is
        /// set to zero, which triggers the automatic choice in SetVertexFormat.
        /// </summary>
        protected CreateFlags vertexProcFlag = CreateFlags.SoftwareVertexProcessing | CreateFlags.FpuPreserve;
        protected DepthFormat depthFormat;
        protected MultiSampleType multiSample;
        // NEW. Separate swap chain per control
        protected SwapChain swapChain;
        protected Surface swapBackBuffer;
        /// <summary>
        /// Per instance: set when Present reports a lost device, and cleared by AttemptRecovery
        /// once the device cooperates again.
        /// </summary>
        private bool deviceLost = false;
        /// <summary>
        /// Filled by InitD3D and reused unchanged by AttemptRecovery's Reset; each swap chain
        /// clones the device's copy rather than this one.
        /// </summary>
        protected static PresentParameters presentParams;

        public D3DSimpleSurface()
        {
            initialized = false;
            cancelRender = false;
            // INITIALISE WITH A DEFAULT CAMERA.
            activeCamera = new Camera();
            lightsEnabled = true;
            if (deviceTypeDataBase == null) deviceTypeDataBase = Util.BuildD3DDeviceDataTable();

            VenderingEngine.ControlList.Add(this);
        }

        protected override void Dispose(bool disposing)
        {
            // Stop runs for both dispose paths, so Running is false before any resource is
            // released.
            Stop();
            if (disposing)
            {
                VenderingEngine.ControlList.Remove(this);
                if (d3dDevice != null)
                {
                    // The static device outlives this control, so its handlers must be detached or
                    // the device would keep calling into a disposed surface.
                    d3dDevice.DeviceReset -= d3dDevice_DeviceReset;
                    d3dDevice.DeviceResizing -= d3dDevice_DeviceResizing;
                }
                // Same lock as ConfigSwapChain and Render's SetRenderTarget, so the buffer is
                // never freed while another thread swaps or binds it.
                lock (this)
                {
                    if (swapBackBuffer != null) swapBackBuffer.Dispose();
                    if (swapChain != null) swapChain.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Initialization

        /// <summary>
        /// Chooses one flag by preference. For example, if Hardware and Software are supported but
        /// Pure is not, the result is HardwareVertexProcessing alone, without FpuPreserve.
        /// </summary>
        protected virtual void SetVertexFormat()
        {
            // Find which flags are supported;
            // we want to prefer Pure/HW/Mixed/SW VP, in that order.
            CreateFlags allSupportedFlags = Util.GetVertexProcessingFlags();

            // Choose the appropriate preferred vertex processing attribute for this driver
            if ((allSupportedFlags & CreateFlags.PureDevice) == CreateFlags.PureDevice)
            {
                vertexProcFlag = CreateFlags.PureDevice;
            }
            else if ((allSupportedFlags & CreateFlags.HardwareVertexProcessing) == CreateFlags.HardwareVertexProcessing)
            {
                vertexProcFlag = CreateFlags.HardwareVertexProcessing;
            }
            else if ((allSupportedFlags & CreateFlags.MixedVertexProcessing) == CreateFlags.MixedVertexProcessing)
            {
                vertexProcFlag = CreateFlags.MixedVertexProcessing;
            }
            else
            {
                vertexProcFlag = CreateFlags.SoftwareVertexProcessing;
            }
        }
        protected virtual void SetBackBufferFormat()
        {
            // Takes the first listed format; an empty list throws, which InitD3D's general catch
            // rethrows.
            Format fmt = Util.GetBackBufferFormats(deviceTypeDataBase)[0];
            bbFormat = fmt;
        }
        protected virtual void SetDepthStencilFormat()
        {
            // Depends on bbFormat, so it must run after SetBackBufferFormat, as InitD3D orders it.
            DepthFormat df = Util.GetDepthStencilFormats(bbFormat)[0];
            depthFormat = df;
        }
        protected virtual void SetMultiSampleType()
        {
            // Depends on both bbFormat and depthFormat, so it runs last.
            MultiSampleType mst = Util.GetMultiSampleTypes(bbFormat, depthFormat)[0];
            multiSample = mst;
        }

        /// <summary>
        /// Creates the shared Direct3D device using the chosen formats and flags
        /// </summary>
        [SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        internal void InitD3D()
        {
            try
            {
                // Each step fills only a field still holding its unset value, so choices made
                // through properties or the dialog survive. Because None counts as unset, an
                // explicit MultiSampleType.None is replaced by the first supported type.
                if (bbFormat == Format.Unknown) SetBackBufferFormat();
                if (vertexProcFlag == (CreateFlags)0) SetVertexFormat();
                if (depthFormat == DepthFormat.Unknown) SetDepthStencilFormat();
                if (multiSample == MultiSampleType.None) SetMultiSampleType();

                // size the default back buffer to the whole display
                DisplayMode displayMode = Manager.Adapters.Default.CurrentDisplayMode;
                presentParams = new PresentParameters();
                presentParams.Windowed = true;
                presentParams.SwapEffect = SwapEffect.Discard;
                presentParams.EnableAutoDepthStencil = true;
                presentParams.AutoDepthStencilFormat = depthFormat;
                presentParams.BackBufferFormat = bbFormat;
                presentParams.BackBufferHeight = displayMode.Height;
                presentParams.BackBufferWidth = displayMode.Width;
                presentParams.MultiSample = multiSample;
                // immediatePresent is read only here, so changing PresentIntervalImmediate has no
                // effect until the device is recreated.
                presentParams.PresentationInterval = immediatePresent ? PresentInterval.Immediate : PresentInterval.One;

                // The old device goes first; swap chains that other surfaces built from it belong
                // to that device.
                DisposeD3dDevice();
                // The device window is this control; surfaces present through their own swap
                // chains rather than through this default buffer.
                d3dDevice = new Device(Manager.Adapters.Default.Adapter, DeviceType.Hardware, this, vertexProcFlag, new PresentParameters[] { presentParams });

                // make sure the depth stencil surface is available
                Surface depthStencil = d3dDevice.DepthStencilSurface;
                d3dInitialized = true;
            }
            catch (NotFoundException)
            {
                // This path does not rethrow. Start then fails on the null device when it
                // subscribes to events, and returns false.
                ManagedEventLog.Instance.WriteInfoFromSource(ManagedEventLog.LogSources.D3DControls, "Error in initializing DepthStencilSurface");
                DisposeD3dDevice();
            }
            catch (AccessViolationException exc)
            {
                // HandleProcessCorruptedStateExceptions on the method lets this corrupted-state
                // exception be caught; it is replaced by a plain Exception after the device is
                // released.
                DisposeD3dDevice();
                ManagedEventLog.Instance.WriteErrorFromSource(ManagedEventLog.LogSources.D3DControls, "Access violation exception caught in D3dDevice initialization, trying to reinitialize: " + exc.ToString());
                throw new Exception("Access violation in trying to initialize D3d Device");
            }
            catch (Exception)
            {
                // Any other failure clears the shared flag so the next Start retries creation,
                // then propagates to the caller.
                d3dInitialized = false;
                DisposeD3dDevice();
                throw;
            }
        }

        /// <summary>
        /// Public and static in effect, since it disposes the device that all surfaces share.
        /// </summary>
        public void DisposeD3dDevice()
        {
            if (d3dDevice != null)
            {
                d3dDevice.Dispose();
                d3dDevice = null;
            }
        }

        #endregion

        #region Update

        internal virtual void UpdateScene(int elapsedTime)
        {
            OnSceneUpdateReady?.Invoke(this, elapsedTime);
        }

        #endregion

        #region Rendering

        internal virtual void Render()
        {
            // While the device stays lost, the frame is skipped entirely and recovery is retried
            // on each call.
            if (deviceLost)
            {
                AttemptRecovery();
                if (deviceLost) return;
            }

            // Not sure about this at the moment...
            if (swapBackBuffer.Disposed) ConfigSwapChain();
            try
            {
                // Event-only mode skips render target, clear, scene bracketing, transforms and
                // Present; the handler must do all of them.
                if (OnRenderRaiseEventOnly)
                {
                    OnRender?.Invoke(this);
                }
                else
                {
                    // NEW: Specify our swapchain's backbuffer rather than render to the default   
                    try
                    {
                        // Locked so ConfigSwapChain cannot replace swapBackBuffer while it is
                        // being bound.
                        lock (this)
                        {
                            d3dDevice.SetRenderTarget(0, swapBackBuffer);
                        }
                    }
                    catch (Exception exc)
                    {
                        // A failed bind is only logged, so the frame then draws to whatever target
                        // the device already had.
                        string exMsg = "SetRenderTarget " + exc.Message;
                        Util.LogError(exMsg);
                    }

                    // fire the OnBeginRender() event
                    OnBeginRender?.Invoke(this);

                    // Depth is cleared to 1.0, the far plane, and stencil to 0.
                    d3dDevice.Clear(ClearFlags.ZBuffer | ClearFlags.Target, bkgColor, 1.0f, 0);
                    d3dDevice.BeginScene();

                    // NEW: now set the cameras view and projection transforms.
                    if (useCameraTransforms)
                    {
                        // Set before OnRender so handlers can still override the view or
                        // projection per object.
                        d3dDevice.Transform.View = activeCamera.GetViewMatrix();
                        d3dDevice.Transform.Projection = activeCamera.GetProjectionMatrix();
                    }

                    // MODIFIED: move to after renderstates are set up.
                    OnRender?.Invoke(this);

                    d3dDevice.EndScene();

                    // Show the rendered component scene
                    try
                    {
                        // A cancelled frame is still drawn but not shown; without a swap chain
                        // nothing is presented.
                        if ((!cancelRender) && (swapChain != null))
                        {
                            swapChain.Present();
                        }
                    }
                    catch (DeviceLostException)
                    {
                        // The next Render sees the flag and calls AttemptRecovery before drawing.
                        deviceLost = true;
                    }
                    catch (DriverInternalErrorException)
                    {
                        // possible problem with computer hibernation.
                        deviceLost = true;
                    }
                    catch (Exception e)
                    {
                        Util.LogError("!swapChan exception" + e.Message);
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs even when an exception escapes, so one CancelRender never affects a later
                // frame.
                cancelRender = false;
            }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Device light state does not survive a reset, which is why d3dDevice_DeviceReset calls
        /// this again when lightsEnabled is set.
        /// </summary>
        protected virtual void SetDefaultLighting()
        {
            d3dDevice.Lights[0].Diffuse = Color.White;
            d3dDevice.Lights[0].Specular = Color.White;
            d3dDevice.Lights[0].Type = LightType.Directional;
            d3dDevice.Lights[0].Direction = new Vector3(-3, -5, 3);
            d3dDevice.Lights[0].Update();
            d3dDevice.Lights[0].Enabled = true;
            d3dDevice.RenderState.Ambient = Color.FromArgb(5, 50, 50, 50);
        }

        protected virtual void d3dDevice_DeviceReset(object sender, EventArgs e)
        {
            Util.LogError("Device Reset");

            if (lightsEnabled)
                SetDefaultLighting();
            // Raised after default lighting is restored, so handlers can rebuild their own
            // resources on top of it.
            OnD3DDeviceReset?.Invoke(this);
        }

        private void d3dDevice_DeviceResizing(object sender, CancelEventArgs e)
        {
            // Cancelling stops the device from resizing its default back buffer with its window;
            // each control sizes its own swap chain instead.
            e.Cancel = true;
        }

        #endregion

        #region Helper Properties

        public virtual Device D3DDevice => d3dDevice;

        public bool OnRenderRaiseEventOnly
        {
            get { return renderEventOnly; }
            set { renderEventOnly = value; }
        }

        public virtual Camera ActiveCamera
        {
            get { return activeCamera; }
            set { activeCamera = value; }
        }

        public virtual bool SetViewProjTransformsAutomatically
        {
            get { return useCameraTransforms; }
            set { useCameraTransforms = value; }
        }

        /// <summary>
        /// Reports only the flag set by Start and cleared by Stop, not the device's state.
        /// </summary>
        public virtual bool Running => initialized;

        public bool SuspendRender
        {
            get { return suspendRender; }
            set { suspendRender = value; }
        }

        public bool UseDefaultLighting
        {
            get { return lightsEnabled; }
            set { lightsEnabled = value; }
        }
        public bool PresentIntervalImmediate
        {
            get { return immediatePresent; }
            set { immediatePresent = value; }
        }

        public Format BackBufferFormat
        {
            get { return bbFormat; }
            set
            {
                // Accepts only formats in the supported list; an unsupported value is ignored with
                // no error.
                Format[] f = Util.GetBackBufferFormats(deviceTypeDataBase);
                foreach (Format fm in f)
                {
                    if (value == fm)
                    {
                        bbFormat = fm;
                        break;
                    }
                }
            }
        }
        public DepthFormat DepthStencilFormat
        {
            get { return depthFormat; }
            set
            {
                // Validated against the current bbFormat, so set BackBufferFormat first.
                DepthFormat[] df = Util.GetDepthStencilFormats(bbFormat);
                foreach (DepthFormat dfmt in df)
                {
                    if (value == dfmt)
                    {
                        depthFormat = dfmt;
                        break;
                    }
                }
            }
        }
        public MultiSampleType MultiSample
        {
            get { return multiSample; }
            set
            {
                // Validated against both current formats, so set it after BackBufferFormat and
                // DepthStencilFormat.
                MultiSampleType[] mt = Util.GetMultiSampleTypes(bbFormat, depthFormat);
                foreach (MultiSampleType msft in mt)
                {
                    if (value == msft)
                    {
                        multiSample = msft;
                        break;
                    }
                }
            }
        }
        public CreateFlags VertexProcessingFlag
        {
            get { return vertexProcFlag; }
            set
            {
                // Accepts only subsets of the supported flags. For example, 0 always passes, which
                // makes InitD3D choose automatically.
                if ((value & Util.GetVertexProcessingFlags()) == value)
                {
                    vertexProcFlag = value;
                }
            }
        }

        public static Color BackgroundColor
        {
            get { return bkgColor; }
            set { bkgColor = value; }
        }

        protected void AttemptRecovery()
        {
            try
            {
                // Throws while the device is lost; returning normally means it is usable again.
                d3dDevice.TestCooperativeLevel();
                deviceLost = false;
            }
            catch (DeviceLostException)
            {
                //device still lost and can't be reset
                deviceLost = true;
            }
            catch (DeviceNotResetException)
            {
                // The device is lost, but can be reset
                // Reinitialize the device, to set proper settings once again (you can also change
                // present parameters at this moment)
                // Restore all resources consumed in DEFAULT pool
                try
                {
                    if (bbFormat == Format.Unknown) SetBackBufferFormat();
                    if (vertexProcFlag == (CreateFlags)0) SetVertexFormat();
                    if (depthFormat == DepthFormat.Unknown) SetDepthStencilFormat();
                    if (multiSample == MultiSampleType.None) SetMultiSampleType();


                    // ORIGINAL CODE
                    d3dDevice.Reset(new PresentParameters[] { presentParams });

                    // device recovered
                    deviceLost = false;
                }
                catch (DeviceLostException)
                {
                    //device lost
                    deviceLost = true;
                }
            }
        }
        #endregion
        #region Visual D3D Implementations

        //changed startD3D() to Start with the same usage as the spin button.
        public virtual bool Start()
        {
            // Equivalent to Start(false): reuse the shared device when it exists and is
            // initialized.
            return Start(false);
        }

        [SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public virtual bool Start(bool forceInitialize)
        {
            try
            {
                // Any surface may create the device, and later surfaces reuse it unless forced.
                if (d3dDevice == null || !d3dInitialized || forceInitialize)
                {
                    // Initialize the Direct3D classes and prepare it for rendering
                    InitD3D();
                }


                // NEW: configure and use our swap chain rather than the main one
                ConfigSwapChain();

                // Setup some default lighting
                if (lightsEnabled) SetDefaultLighting();

                // Make sure we know when to handle the devicelost event
                d3dDevice.DeviceReset += d3dDevice_DeviceReset;
                d3dDevice.DeviceResizing += d3dDevice_DeviceResizing;

                // Assigns and returns true in one step.
                return (initialized = true);
            }
            catch (Exception)
            {
                // Any failure is swallowed and reported only through the false result and Running.
                initialized = false;
            }
            return false;
        }

        /// <summary>
        /// Configures our swapchain according to the immediate parent control
        /// </summary>
        public void ConfigSwapChain()
        {
            try
            {
                lock (this)
                {
                    if (d3dDevice != null)
                    {
                        // Cloning keeps the device's formats, depth settings and multisampling, so
                        // only the window and size differ per control.
                        PresentParameters pp = (PresentParameters)d3dDevice.PresentationParameters.Clone();

                        // now adjust them for our RenderWindow
                        pp.DeviceWindow = this;
                        pp.DeviceWindowHandle = this.Handle;
                        // Uses the control's size at call time; this happens in Start and when
                        // Render finds the back buffer disposed.
                        pp.BackBufferHeight = this.Height;
                        pp.BackBufferWidth = this.Width;

                        // release the old one, if there is one
                        if (swapChain != null) swapChain.Dispose();

                        // create the new swapChain and backbuffer
                        swapChain = new SwapChain(d3dDevice, pp);
                        // Buffer 0 of the new chain becomes the target that Render binds each
                        // frame.
                        swapBackBuffer = swapChain.GetBackBuffer(0, BackBufferType.Mono);
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        //changed stopD3X() to Stop
        public virtual void Stop()
        {
            // Only stops reporting Running and repaints; the device and swap chain stay alive
            // until Dispose.
            if (initialized)
            {
                initialized = false;

                Invalidate();
            }


        }

        public virtual void ClearDevice()
        {
            // Modified to take color from our user control.
            d3dDevice.Clear(ClearFlags.Target | ClearFlags.Stencil | ClearFlags.ZBuffer, this.BackColor, 1.0f, (int)0);
        }

        public virtual void SetViewTransform()
        {
            // For manual use when SetViewProjTransformsAutomatically is false; this overload reads
            // the active camera.
            d3dDevice.Transform.View = activeCamera.GetViewMatrix();
        }

        public virtual void SetViewTransform(Camera camera)
        {
            // Applies another camera's view without changing ActiveCamera.
            d3dDevice.Transform.View = camera.GetViewMatrix();
        }

        public virtual void SetProjectionTransform()
        {
            d3dDevice.Transform.Projection = activeCamera.GetProjectionMatrix();
        }

        public virtual void SetProjectionTransform(Camera camera)
        {
            d3dDevice.Transform.Projection = camera.GetProjectionMatrix();
        }

        public virtual void CancelRender()
        {
            // Affects only the frame being rendered; Render resets it in finally.
            cancelRender = true;
        }

        public virtual DialogResult ShowDeviceSettingsForm()
        {
            // Current settings are copied into the dialog; on OK they are written straight to the
            // fields, bypassing the validating setters, and apply at the next InitD3D, such as
            // Start(true).
            ChooseDeviceDialog dlg = new ChooseDeviceDialog(deviceTypeDataBase);
            dlg.BackBufferFormat = BackBufferFormat;
            dlg.DepthStencilFormat = DepthStencilFormat;
            dlg.MultiSample = MultiSample;
            dlg.VertexProcessingFlag = VertexProcessingFlag;
            dlg.ImmediatePresent = PresentIntervalImmediate;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                bbFormat = dlg.BackBufferFormat;
                depthFormat = dlg.DepthStencilFormat;
                multiSample = dlg.MultiSample;
                vertexProcFlag = dlg.VertexProcessingFlag;
                immediatePresent = dlg.ImmediatePresent;
                return DialogResult.OK;
            }
            return DialogResult.Cancel;
        }

        #endregion
    }
}
