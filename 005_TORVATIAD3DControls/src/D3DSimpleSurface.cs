using System.ComponentModel;
using System.Security.Permissions;
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using TORVATIA.D3DControls;
using TORVATIA.D3DControls.Dialogs;
using TORVATIA.D3DControls.Components;
using System.Threading;
using System.Runtime.InteropServices;
using AC_MiddleTierPublic.Utilities;

namespace TORVATIA.D3DControls
{
	#region ControlEngine
	/// <summary>
	/// Controls the rendering of the controls in use.
	/// </summary>
	public class ControlEngine
	{
		#region DLL Imports
		/// <summary>
		/// This layout mirrors the Win32 MSG structure, so PeekMessage can fill it.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		protected struct Message
		{
			public IntPtr hWnd; 
			public int msg;
			public IntPtr wParam;
			public IntPtr lParam;
			public uint time; 
			public System.Drawing.Point p; 
		} 

		/// <summary>
		/// Suppressing the security stack walk keeps this call cheap, since the idle loop calls it
		/// repeatedly.
		/// </summary>
		[DllImport("User32.dll",CharSet=CharSet.Auto)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		protected static extern bool PeekMessage(out Message msg, IntPtr hWnd, uint messageFilterMin, uint messageFilterMax, uint flags); 
		#endregion

		#region Class Members/Fields
		/// <summary>
		/// This list holds every D3DSimpleSurface: the constructor adds each one and Dispose
		/// removes it. Entries are cast to D3DSimpleSurface, so nothing else may be added.
		/// </summary>
		public System.Collections.ArrayList ControlList = new System.Collections.ArrayList();
		protected int elapsedTime;
		protected int lastSceneTime;

		public static bool keyPressed = false;
		public static bool mouseMoved = false;
		#endregion

		#region Ctor and Members Definition
		/// <summary>
		/// Default class ctor.
		/// </summary>
		public ControlEngine()
		{
			this.lastSceneTime = System.Environment.TickCount;
			// Rendering is driven from the UI thread's idle event, so controls are drawn only
			// while no window messages are waiting.
			Application.Idle += new EventHandler(Application_Idle);
		}

		/// <summary>
		/// Returns a bool indicating whether or not the OS is in an idle state.
		/// </summary>
		protected virtual bool AppStillIdle
		{
			// With flags 0 (PM_NOREMOVE), PeekMessage leaves the message queued. False means the
			// queue is empty.
			get {Message msg; return PeekMessage(out msg, IntPtr.Zero, 0, 0, 0) == false;}
		}
		#endregion

		#region Control Rendering Members
		private D3DSimpleSurface control = null;
		private int processIndex = 0;
		/// <summary>
		/// Method called when the OS enters idle state.
		/// </summary>
		protected virtual void Application_Idle(object sender, EventArgs e)
		{
			// The loop exits as soon as a message arrives, so input is handled promptly. The 20 ms
			// sleep caps this at about 50 passes per second.
			while(AppStillIdle)
			{
				if(!Util.IsDesignMode)
				{
					int now = System.Environment.TickCount;
					this.elapsedTime = now - this.lastSceneTime;
					this.lastSceneTime = now;
					// processIndex persists across calls. If a pass breaks early, the next pass
					// resumes at the following control, so every control gets its turn.
					for(int i=0; i<ControlList.Count; i++)
					{
						if(FrontPanel.IsKnobMoved) break;
							
						// The index wraps here because controls can be removed between passes.
						if(processIndex >= ControlList.Count) processIndex = 0;
						// The idle check runs only before every second control, which trades
						// responsiveness against the cost of PeekMessage.
						if(processIndex % 2 == 0)
						{
							if(!AppStillIdle) break;
						}
						control = (D3DSimpleSurface)ControlList[processIndex++];
						// Controls that have not been started, or that are suspended, stay in the
						// rotation but are skipped.
						if(control.initialized && !control.suspendRender)
						{
							control.UpdateScene(this.elapsedTime);
							control.Render();
						}
					}
				}
				System.Threading.Thread.Sleep(20);
			}
		}

		/// <summary>
		/// Renders all D3DControls in the ControlList
		/// </summary>
		public void RenderAll()
		{
			// Unlike the idle loop, this ignores pending messages and renders every eligible
			// control once, in list order.
			for(int i=0; i<ControlList.Count; i++)
			{
				control = (D3DSimpleSurface)ControlList[i];
				if(control.initialized && !control.suspendRender)
				{
					control.UpdateScene(this.elapsedTime);
					control.Render();
				}
					
			}
		}
		#endregion
	}
	#endregion ControlEngine

	/// <summary>
	/// Summary description for D3DSimpleSurface.
	/// </summary>
	public class D3DSimpleSurface : System.Windows.Forms.UserControl
	{
		#region Member Definitions
		#region Event Handlers
		/// <summary>
		/// Method signature for the OnRender event.
		/// </summary>
		[method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		#pragma warning disable 67
		public event DXSurface_RenderHandler OnRender;
		#pragma warning restore 67

		/// <summary>
		/// Method signature for the OnBeginRender event.
		/// </summary>
		[method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		#pragma warning disable 67
		public event DXSurface_RenderHandler OnBeginRender;
		#pragma warning restore 67

		/// <summary>
		/// Method signature for the ReSizing event.
		/// </summary>
		[method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		#pragma warning disable 67
		public event DXSurface_RenderHandler ReSizing;
		#pragma warning restore 67

		/// <summary>
		/// Method signature for the OnSceneUpdateReady event.
		/// </summary>
		[method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		#pragma warning disable 67
		public event DXSurface_SceneUpdateHandler OnSceneUpdateReady;
		#pragma warning restore 67

		/// <summary>
		/// Method signature for the OnD3DDeviceReset event.
		/// </summary>
		[method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		#pragma warning disable 67
		public event DXSurface_D3DDeviceResetHandler OnD3DDeviceReset;
		#pragma warning restore 67

		/// <summary>
		/// Variable indicating whether or not the requested render will run.
		/// </summary>
		protected bool cancelRender;
		/// <summary>
		/// Verical sync.
		/// </summary>
		protected bool immediatePresent;
		/// <summary>
		/// Stores the state of initialization of the control.
		/// </summary>
		internal bool initialized;
		/// <summary>
		/// Flag to suspend rendering whilst doing something like recalculation.
		/// </summary>
		internal bool suspendRender;
		#endregion

		#region D3D Members
		/// <summary>
		/// Flag that raises the OnRender event only and skips all rendering code.
		/// </summary>
		protected bool renderEventOnly;
		/// <summary>
		/// One static device is shared by every control. It is created against the window of the
		/// first control that starts.
		/// </summary>
		protected static Device d3dDevice;
		protected static System.Data.DataTable deviceTypeDataBase;
		protected static Microsoft.DirectX.Direct3D.PresentParameters presentParams;
		protected Microsoft.DirectX.Direct3D.Format bbFormat;
		protected Microsoft.DirectX.Direct3D.DepthFormat depthFormat;
		protected Microsoft.DirectX.Direct3D.MultiSampleType multiSample;
		protected Microsoft.DirectX.Direct3D.CreateFlags vertexProcFlag = 
			Microsoft.DirectX.Direct3D.CreateFlags.FpuPreserve | Microsoft.DirectX.Direct3D.CreateFlags.SoftwareVertexProcessing;
		protected TORVATIA.D3DControls.Components.Camera activeCamera;
		/// <summary>
		/// This is the device's implicit swap chain 0, shared by all controls. Disposing it in one
		/// control forces the others to fetch it again.
		/// </summary>
		private static Microsoft.DirectX.Direct3D.SwapChain swapChain = null;
		protected bool lightsEnabled = true;
		protected bool useCameraTransforms = true;
		/// <summary>
		/// The device state is static, while initialized and deviceLost belong to each control.
		/// </summary>
		internal static bool d3dInitialized = false;
		private bool deviceLost = false;
		/// <summary>
		/// The background color used. 
		/// </summary>
		private static System.Drawing.Color bkgColor = System.Drawing.Color.Black;
		#endregion

		/// <summary>
		/// Static Environment controls the rendering of D3DControls in use.
		/// </summary>
		public static ControlEngine VenderingEngine = new ControlEngine();

		/// <summary>
		/// This flag makes the Dispose body run only once.
		/// </summary>
		private bool IsDisposed = false;
		#endregion

		#region Class Constructor & Dispose Methods
		/// <summary>
		/// Class constructor.
		/// </summary>
		public D3DSimpleSurface(): base()
		{
			this.initialized = false;
			this.cancelRender = false;
			//sets the default camera.
			activeCamera = new Camera();
			lightsEnabled = true;
			// The device capability table is built once and shared by all instances.
			if(deviceTypeDataBase == null)
				deviceTypeDataBase = Util.BuildD3DDeviceDataTable();
			// A control is registered from construction on, but the engine ignores it until Start
			// succeeds.
			VenderingEngine.ControlList.Add(this);
		}

		/// <summary>
		/// Overriden Dispose Method.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(
			bool disposing)
		{
			if(!this.IsDisposed)
			{
				// Stop detaches the device event handlers before the shared swap chain goes away.
				this.Stop();
				//dispose some common resources
				if(swapChain != null && !swapChain.Disposed)
				{
					swapChain.Dispose();
					swapChain = null;
				}
				base.Dispose(disposing);
			}
			this.IsDisposed = true;
            // This runs on every call; removing a control that is already gone does nothing.
            VenderingEngine.ControlList.Remove(this);
			GC.SuppressFinalize(this);
        }
		#endregion
		
		#region Private/Protected D3D Methods
		/// <summary>
		/// Sets the default vertex processing format that D3DControl will use when creating the 
		/// device and swap chain.
		/// </summary>
		protected virtual void SetVertexFormat() 
		{
			// Evaluate what the best vertex Processing flag should be based on the
			// capabilities of this device.
			Microsoft.DirectX.Direct3D.CreateFlags tmpFlags = Util.GetVertexProcessingFlags();
			// If a pure device is available use it, 
			if((CreateFlags.PureDevice & tmpFlags) == CreateFlags.PureDevice)
				vertexProcFlag = CreateFlags.PureDevice;
			// Otherwise test if hardware vertex processing is available and use that,
			else if((CreateFlags.HardwareVertexProcessing & tmpFlags) == CreateFlags.HardwareVertexProcessing)
				vertexProcFlag = CreateFlags.HardwareVertexProcessing;
			// Test if mixed vertex processing is possible and use that if it is,
			else if((CreateFlags.MixedVertexProcessing & tmpFlags) == CreateFlags.MixedVertexProcessing)
				vertexProcFlag = CreateFlags.MixedVertexProcessing;
			// Use software vertex processing as a last resort.
			else 
				vertexProcFlag = CreateFlags.SoftwareVertexProcessing;
		}

		/// <summary>
		/// Sets the default back buffer format that D3DControl will use when creating the device and 
		/// swap chain.
		/// </summary>
		protected virtual void SetBackBufferFormat() 
		{
			// The first supported format becomes the default. This throws if Util returns no
			// formats.
			bbFormat = Util.GetBackBufferFormats(deviceTypeDataBase)[0];
		}

		/// <summary>
		/// Sets the default depth stencil format that D3DControl will use when creating the device and
		/// swap chain.
		/// </summary>
		protected virtual void SetDepthStencilFormat() 
		{
			// The valid depth formats depend on bbFormat, so the back buffer format must be chosen
			// first.
			depthFormat = Util.GetDepthStencilFormats(bbFormat)[0];
		}

		/// <summary>
		/// Sets the default multisampling format that D3DControl will use when creating the device and 
		/// swap chain.
		/// </summary>
		protected virtual void SetMultiSampleType() 
		{
			// This depends on both bbFormat and depthFormat, so it must run after both are set.
			multiSample = Util.GetMultiSampleTypes(bbFormat, depthFormat)[0];
		}
		#endregion

		#region Update & Render methods
		/// <summary>
		/// Called by the D3DControl event handler.
		/// </summary>
		/// <param name="elapsedTime"></param>
		internal virtual void UpdateScene(
			int elapsedTime)
		{
			if(OnSceneUpdateReady != null) 
				OnSceneUpdateReady(this, elapsedTime);
		}

		/// <summary>
		/// Called by the D3DControl event handler.
		/// </summary>
		internal virtual void Render()
		{
			System.Drawing.Rectangle cR = FindForm().ClientRectangle;
			// The shared back buffer is sized to the form's client area. A control larger than
			// that forces a reset, e.g. a control 900 wide with an 800-wide back buffer.
			if(Height > d3dDevice.PresentationParameters.BackBufferHeight ||
				Width > d3dDevice.PresentationParameters.BackBufferWidth)
				this.D3D_Reset();
			// Recovery is tried once per frame. While the device stays lost, the frame is skipped.
			if(deviceLost)
			{
				this.AttemptRecovery();
				if(deviceLost)
					return;
			}
			//if valid, get the back buffer render target
			if (swapChain == null || (swapChain != null && swapChain.Disposed))
			{
				swapChain = null;
				ConfigSwapChain();
			}
			using (Surface backBuffer = swapChain.GetBackBuffer (0, BackBufferType.Mono))
			{
				//try-finally block to ensure that cancelRender is always set to false
				//no matter how this method exits.
				try
				{
					//raise the OnRender only event and skip all the DX code if set.
					if(OnRenderRaiseEventOnly)
					{
						if(OnRender != null)
							OnRender(this);
					}
					else
					{
						// The back buffer is shared and can be larger than this control, so
						// drawing is confined to this control's rectangle.
						TORVATIA.D3DControls.Util.SetViewPort(d3dDevice, this.ClientRectangle);
						try
						{
							lock(this)
							{
								d3dDevice.SetRenderTarget(0, backBuffer);
							}
						}
						catch(Exception e)
						{
							string errorMessage = "SetRenderTarget " + e.Message;
							Util.LogError(errorMessage);
						}
						// OnBeginRender fires before Clear and BeginScene, so handlers can set
						// state there but not draw.
						if(OnBeginRender != null)
							OnBeginRender(this);
						// The clear uses the static background colour shared by all controls, not
						// BackColor.
						d3dDevice.Clear(ClearFlags.Target | ClearFlags.ZBuffer, bkgColor, 1.0f, 0x00);
						d3dDevice.BeginScene();
						// The camera transforms are set before OnRender, so handlers draw with
						// them unless this option is off.
						if(useCameraTransforms)
						{
							d3dDevice.Transform.View = activeCamera.GetViewMatrix();
							d3dDevice.Transform.Projection = activeCamera.GetProjectionMatrix();
						}
						if(OnRender != null)
							OnRender(this);
						d3dDevice.EndScene();
						try
						{
							// CancelRender called during OnRender suppresses only this Present;
							// the finally block re-arms the flag.
							if (!cancelRender && swapChain != null)
							{
								System.Drawing.Rectangle srcRect = new System.Drawing.Rectangle();
								srcRect.Height = this.Height;
								srcRect.Width = this.Width;
								// Only the top-left Width×Height region is copied into this
								// control's window; a 300×200 control copies (0,0)-(300,200). A
								// source rectangle requires SwapEffect.Copy.
								swapChain.Present (srcRect, this, true);
							}
						}
						catch(Microsoft.DirectX.Direct3D.DeviceLostException)
						{
							// Render calls AttemptRecovery on the next frame.
							deviceLost = true;
						}
						catch(Microsoft.DirectX.Direct3D.DriverInternalErrorException)
						{
							// Set lost so we can later try again
							deviceLost = true;
						}
						catch(Exception swapEx)
						{
							// Other Present errors are logged and the frame is dropped.
							Util.LogError("!swapChan exception" + swapEx.Message);
						}
					}
				}
				catch
				{
					throw;
				}
				finally
				{
					cancelRender = false;
				}
			}
		}
		#endregion

		#region Lighting and Device Reset methods
		/// <summary>
		/// Sets default light and ambient color settings.
		/// </summary>
		protected virtual void SetDefaultLighting()
		{
			// Only light 0 is configured, and Update must come before Enabled to commit its
			// values.
			d3dDevice.Lights[0].Diffuse = Color.White;
			d3dDevice.Lights[0].Specular = Color.White;
			d3dDevice.Lights[0].Type = Microsoft.DirectX.Direct3D.LightType.Directional;
			d3dDevice.Lights[0].Direction = new Microsoft.DirectX.Vector3(-3.0f, -5.0f, 3.0f);
			d3dDevice.Lights[0].Update();
			d3dDevice.Lights[0].Enabled = true;
			d3dDevice.RenderState.Ambient = Color.FromArgb(5,50,50,50);
		}

		/// <summary>
		/// Resets lights and raises OnD3DDeviceReset event when d3d device is reset.
		/// </summary>
		protected virtual void d3dDevice_DeviceReset(object sender, EventArgs e)
		{
			// Reset returns device states such as lights to their defaults, so lighting is applied
			// again here.
			if(this.lightsEnabled)
				SetDefaultLighting();
			if(OnD3DDeviceReset != null)
				OnD3DDeviceReset(this);
		}
		#endregion

		#region Disallowing Resizing
		/// <summary>
		/// Cancels any attempts at resizing the control.
		/// </summary>
		private void d3dDevice_DeviceResizing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Managed DirectX resets the device on window resize by itself. Cancelling that leaves
			// back buffer sizing to D3D_Reset.
			e.Cancel = true;
		}
		#endregion

		#region Display Setup
		/// <summary>
		/// Initializes and creates the Direct3d Device by setting up vertex processing and 
		/// back buffer color correctly.
		/// </summary>
		internal void InitD3D()
		{
			try
			{
				//initialize the control the first time with apropos values
				//if that isn't case use the values set
				if(this.bbFormat == 0)
					this.SetBackBufferFormat();
				//vertexProcFlag will be set to last value if no vertex proc flag is set prior to worldbegin();
				if(this.vertexProcFlag == 0)
					this.SetVertexFormat();
				//depth stencil will be 0 if no depth format is set prior to worldbegin();
				if(this.depthFormat == 0)
					this.SetDepthStencilFormat();
				//multiSample will be set to last value if no multisample type is set prior to worldbegin();
				if(this.multiSample == 0)
					this.SetMultiSampleType();
				Microsoft.DirectX.Direct3D.AdapterInformation ai = Manager.Adapters.Default;
				Microsoft.DirectX.Direct3D.DisplayMode dm = ai.CurrentDisplayMode;
				presentParams = new Microsoft.DirectX.Direct3D.PresentParameters();
				{
					// A windowed device with SwapEffect.Copy allows the partial Present used in
					// Render.
					presentParams.Windowed = true;
					presentParams.SwapEffect = Microsoft.DirectX.Direct3D.SwapEffect.Copy;
					presentParams.EnableAutoDepthStencil = true;
					presentParams.AutoDepthStencilFormat = depthFormat;
					presentParams.BackBufferFormat = bbFormat;
					presentParams.MultiSample = multiSample;
					// Immediate presents without waiting for vertical sync.
					presentParams.PresentationInterval = immediatePresent ? PresentInterval.Immediate : Microsoft.DirectX.Direct3D.PresentInterval.One;
				}
				// A forced start replaces the shared device, so the old one is released first.
				if(d3dDevice != null)
					d3dDevice.Dispose();
				try
				{
					// With no back buffer size set, a windowed device takes this control's client
					// size.
					d3dDevice = new Microsoft.DirectX.Direct3D.Device(Microsoft.DirectX.Direct3D.Manager.Adapters.Default.Adapter, Microsoft.DirectX.Direct3D.DeviceType.Hardware, this, this.vertexProcFlag, presentParams);
				}
				catch(Microsoft.DirectX.Direct3D.InvalidCallException)
				{
					// The retry uses identical arguments.
					d3dDevice = new Microsoft.DirectX.Direct3D.Device(Microsoft.DirectX.Direct3D.Manager.Adapters.Default.Adapter, Microsoft.DirectX.Direct3D.DeviceType.Hardware, this, this.vertexProcFlag, presentParams);
				}
				// Later Start calls see this flag and reuse the existing device.
				d3dInitialized = true;
			}
			catch
			{
				d3dInitialized = false;
				throw;
			}
		}

		/// <summary>
		/// Sets the Control to render 3D content. 
		/// </summary>
		public virtual bool Start()
		{
			return Start(false);
		}
		/// <summary>
		/// Starts the render.
		/// </summary>
		/// <param name="forceInitialize">Forces the creation of a new Direct3D device. Use only in 
		/// instances where a UserControl Handle has been recreated, thereby corrupting the device. 
		/// </param>
		public virtual bool Start(
			bool forceInitialize)
		{
			//check if the device have been initialized?
			//default is false.
			try
			{
				// Only the first Start, or a forced one, creates a device. A forced start replaces
				// the device for every control, and format settings on later controls have no
				// effect otherwise.
				if(d3dDevice == null || !d3dInitialized || forceInitialize)
				{
					//this method determines the formats and relevant params for the 
					//d3d device and calls the method to build the d3d device.
					InitD3D();
					swapChain = null;
				}
				ConfigSwapChain();
				//since we are not disposing the devices
				//we have to reset the lights(and the ambients).
				if(lightsEnabled)
					SetDefaultLighting();
				//store this handle to device reset
				d3dDevice.DeviceReset += new System.EventHandler(this.d3dDevice_DeviceReset);
				//restrict resizing
				d3dDevice.DeviceResizing += new CancelEventHandler(this.d3dDevice_DeviceResizing);
				//finaly set the state to initialized and return true.
				
				return this.initialized = true;
			}
			catch(Exception)
			{
				// Failure is reported as false instead of being thrown.
				return this.initialized = false;
			}
		}

		public void ConfigSwapChain()
		{
			try
			{
				lock(this)
				{
					// The chain is fetched only when none is cached. The lock is per control.
					if(swapChain == null)
						swapChain = d3dDevice.GetSwapChain(0);
				}

			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Stops the render and resets the control state to not initialized.
		/// </summary>
		public virtual void Stop()
		{
			// When the control is not started, Stop does nothing.
			if(this.initialized)
			{
				this.initialized = false;
				//release the handler
				d3dDevice.DeviceReset -= new System.EventHandler(this.d3dDevice_DeviceReset);
				//release the handler
				d3dDevice.DeviceResizing -= new System.ComponentModel.CancelEventHandler(this.d3dDevice_DeviceResizing);
				// Repainting clears the last frame drawn into the control.
				this.Invalidate();
			}
		}
		#endregion

		#region Virtual Public Members
		/// <summary>
		/// Clears the D3D device.
		/// </summary>
		public virtual void ClearDevice()
		{
			// Unlike Render, this clears the stencil too and uses the control's own BackColor.
			d3dDevice.Clear(ClearFlags.Target | ClearFlags.ZBuffer | ClearFlags.Stencil, this.BackColor, 
				1.0f, 0x00);
		}

		/// <summary>
		/// Sets the D3D device view transform.
		/// </summary>
		public virtual void SetViewTransform()
		{
			d3dDevice.Transform.View = activeCamera.GetViewMatrix();
		}

		/// <summary>
		/// Sets the D3D device view transform.
		/// </summary>
		/// <param name="camera"></param>
		public virtual void SetViewTransform(Camera camera)
		{
			d3dDevice.Transform.View = camera.GetViewMatrix();
		}

		/// <summary>
		/// Sets the D3D device projection transform.
		/// </summary>
		public virtual void SetProjectionTransform()
		{
			d3dDevice.Transform.Projection = activeCamera.GetProjectionMatrix();
		}

		/// <summary>
		/// Sets the D3D device projection transform.
		/// </summary>
		/// <param name="camera"></param>
		public virtual void SetProjectionTransform(Camera camera)
		{
			d3dDevice.Transform.Projection = camera.GetProjectionMatrix();
		}

		/// <summary>
		/// Stops the current render.
		/// </summary>
		public virtual void CancelRender()
		{
			// This takes effect only on the Present of the render in progress or the next one.
			this.cancelRender = true;
		}

		/// <summary>
		/// Shows the Device/Settings selection dialog.
		/// </summary>
		public virtual DialogResult ShowDeviceSettingsForm()
		{
			ChooseDeviceDialog cDD = new ChooseDeviceDialog(deviceTypeDataBase);
			cDD.BackBufferFormat = this.BackBufferFormat;
			cDD.DepthStencilFormat = this.DepthStencilFormat;
			cDD.MultiSample = this.MultiSample;
			cDD.VertexProcessingFlag = this.VertexProcessingFlag;
			cDD.ImmediatePresent = this.PresentIntervalImmediate;
			// The chosen values are only stored. They take effect when InitD3D runs again, e.g.
			// through Start(true).
			if(cDD.ShowDialog(this) == DialogResult.OK)
			{
				bbFormat = cDD.BackBufferFormat;
				depthFormat = cDD.DepthStencilFormat;
				multiSample = cDD.MultiSample;
				vertexProcFlag = cDD.VertexProcessingFlag;
				immediatePresent = cDD.ImmediatePresent;
				return DialogResult.OK;
			}
			return DialogResult.Cancel;
		}
		#endregion

		#region Properties and access methods
		/// <summary>
		/// The main device used to render.
		/// </summary>
		public virtual Microsoft.DirectX.Direct3D.Device D3DDevice
		{
			get {return d3dDevice;}
		}

		/// <summary>
		/// Flag that raises the OnRender event only and skips all rendering code.
		/// </summary>
		public bool OnRenderRaiseEventOnly
		{
			get{return this.renderEventOnly;}
			set{this.renderEventOnly = value;}
		}

		/// <summary>
		/// The camera class used to render the scene.
		/// </summary>
		public virtual Camera ActiveCamera
		{
			get {return activeCamera;}
			set {activeCamera = value;}
		}

		/// <summary>
		/// Tells whether or not the SetViewTransform and SetProjectionTransform members have been called.
		/// </summary>
		public virtual bool SetViewProjTransformsAutomatically
		{
			get {return useCameraTransforms;}
			set {useCameraTransforms = value;}
		}

		/// <summary>
		/// Indicates if the control has been started. 
		/// </summary>
		public virtual bool Running
		{
			get {return this.initialized;}
		}

		/// <summary>
		/// Flag to suspend rendering whilst doing something like recalculation.
		/// </summary>
		public bool SuspendRender
		{
			get{return this.suspendRender;}
			set{this.suspendRender = value;}
		}

		/// <summary>
		/// Flag to enable/disable default lighting.
		/// </summary>
		public bool UseDefaultLighting
		{
			get{return this.lightsEnabled;}
			set{this.lightsEnabled = value;}
		}

		/// <summary>
		/// The Vertical Sync used.
		/// </summary>
		public bool PresentIntervalImmediate
		{
			get{return immediatePresent;}
			set{immediatePresent = value;}
		}

		/// <summary>
		/// The back buffer format used.
		/// </summary>
		public Microsoft.DirectX.Direct3D.Format BackBufferFormat
		{
			get{return this.bbFormat;}
			set
			{
				// A value outside the supported list is ignored without error.
				foreach(Microsoft.DirectX.Direct3D.Format format in Util.GetBackBufferFormats(deviceTypeDataBase))
				{
					if(value == format)
					{
						this.bbFormat = format;
						break;
					}
				}
			}
		}

		/// <summary>
		/// The depth stencil format used.
		/// </summary>
		public Microsoft.DirectX.Direct3D.DepthFormat DepthStencilFormat
		{
			get{return this.depthFormat;}
			set
			{
				// The value is checked against the current bbFormat, so set BackBufferFormat
				// first.
				foreach(Microsoft.DirectX.Direct3D.DepthFormat format in Util.GetDepthStencilFormats(this.bbFormat))
					if(value == format)
					{
						this.depthFormat = format;
						break;
					}
			}
		}

		/// <summary>
		/// The multisampling type used.
		/// </summary>
		public Microsoft.DirectX.Direct3D.MultiSampleType MultiSample
		{
			get{return this.multiSample;}
			set
			{
				// The value is checked against the current back buffer and depth formats, so set
				// those first.
				foreach(Microsoft.DirectX.Direct3D.MultiSampleType type in Util.GetMultiSampleTypes(this.bbFormat, this.depthFormat))
					if(value == type)
					{
						this.multiSample = type;
						break;
					}
			}
		}

		/// <summary>
		/// The vertex processing flag used.
		/// </summary>
		public Microsoft.DirectX.Direct3D.CreateFlags VertexProcessingFlag
		{
			get{return this.vertexProcFlag;}
			set
			{
				// The value is accepted only if every bit is among the supported vertex processing
				// flags.
				if((value & Util.GetVertexProcessingFlags()) == value)
					this.vertexProcFlag = value;
			}
		}

		/// <summary>
		/// The Background Color of all D3DSimpleSurface derived controls.
		/// </summary>
		public static Color BackgroundColor
		{
			get{return bkgColor;}
			// This is static, so it changes the clear colour of every control.
			set{bkgColor = value;}
		}

		/// <summary>
		/// Tries to recover the control by resetting the d3d device if lost.
		/// </summary>
		protected void AttemptRecovery()
		{
			try
			{
				// TestCooperativeLevel throws DeviceLost while a reset is not yet possible, and
				// DeviceNotReset once it is.
				d3dDevice.TestCooperativeLevel();
				deviceLost = false;
			}
			catch(DeviceLostException)
			{
				deviceLost = true;
			}
			catch (DeviceNotResetException)
			{
				try 
				{
					this.D3D_Reset();
				}
				catch(DeviceLostException)
				{
					deviceLost = true;
				}
				catch(InvalidCallException e)
				{
					Util.LogError("AttemptRecovery: " + e.ToString());
					deviceLost = true;
					// After logging, the error propagates out of Render.
					throw;
				}
			}
		}

		protected void D3D_Reset()
		{
			if(this.bbFormat == 0)
				this.SetBackBufferFormat();
			//vertexProcFlag will be set to last value if no vertex proc flag is set prior to worldbegin();
			if(this.vertexProcFlag == 0)
				this.SetVertexFormat();
			//depth stencil will be 0 if no depth format is set prior to worldbegin();
			if(this.depthFormat == 0)
				this.SetDepthStencilFormat();
			//multiSample will be set to last value if no multisample type is set prior to worldbegin();
			if(this.multiSample == 0)
				this.SetMultiSampleType();
			
			// The back buffer takes the form's client size, so one buffer serves every control on
			// the form. Without a form, the previous size is kept.
			if(this.FindForm() != null)
			{
				presentParams.BackBufferHeight = this.FindForm().ClientRectangle.Height;
				presentParams.BackBufferWidth = this.FindForm().ClientRectangle.Width;
			}
			// Reset raises DeviceReset, which reapplies lighting for every subscribed control.
			d3dDevice.Reset(new Microsoft.DirectX.Direct3D.PresentParameters[1] { presentParams });
			
			deviceLost = false;
		}
		#endregion
	}
}
