/*
 * Shows a menu for recalling hardware calibration files from disk and loading them into the
 * instrument. A click on an item opens a file dialog through GetPathName, which stores the chosen
 * path in pathName; the click handler then sets CalType and runs HandleRecall on a thread-pool
 * thread with the delegate's BeginInvoke. HandleRecall starts ShowProgressBar on a second pool
 * thread, loads the file through the matching SystemControl.Diagnostics.HardwareCal object, and
 * then has CloseProgressBar wait for the progress dialog and close it. The fields pathName,
 * calType, recallMsg and progressDlg are shared across these threads, so each one must be set
 * before the thread that reads it starts. The SQM power and Modular-BB items are shown or hidden
 * from the configuration whenever events are subscribed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using AC_MiddleTierPublic.VNAException;
using static AC_MiddleTierPublic.MTEnum;
using SolriFen.MenuComponents;

namespace SolriFen.MenuComponents.Menus {
  public class RecallHardwareCalMenu : BaseMenuControl{
    /// <summary>
    /// Chooses which case of the switch in HandleRecall runs. It is written on the UI thread just
    /// before BeginInvoke and read on the worker thread.
    /// </summary>
    internal HardwareCalEnum CalType {
      get {return calType;}
      set {calType = value;}
    }

    /// <summary>
    /// Created once in the constructor and reused for every click. GetPathName resets its title,
    /// filter and file name each time, so no earlier choice carries over.
    /// </summary>
    private System.Windows.Forms.OpenFileDialog recallDialog;
    private HardwareCalEnum calType = HardwareCalEnum.ALC;
    /// <summary>
    /// Filled through the out argument of GetPathName and read later by HandleRecall on the worker
    /// thread. HandleSubClick clears it to "" before each dialog.
    /// </summary>
    private string pathName = "";
    /// <summary>
    /// Becomes the text of the progress dialog. HandleRecall sets it before BeginInvoke starts
    /// ShowProgressBar.
    /// </summary>
    private string recallMsg = "";
    /// <summary>
    /// Written by the progress thread in ShowProgressBar and polled by CloseProgressBar on the
    /// recall thread.
    /// </summary>
    private MarqueProgress progressDlg = null;
    private System.ComponentModel.IContainer components = null;
    #region Recall Hardware Cal Menu components
    /// <summary>
    /// The Modular-BB items, together with their label and their group separators, are shown or
    /// hidden as one set by SetModularBBVisible.
    /// </summary>
    private SubRMenuItem tenMhzCalSel;
    private ToolStripSeparator tenMhzCalSelSeparator;
    private SubRMenuItem srcPretuneCalSel;
    private ToolStripSeparator srcPretuneCalSelSeparator;
    private SubRMenuItem srcLOCalSel;
    private ToolStripSeparator srcLOCalSelSeparator;
    private SubRMenuItem alcCalSel;
    private ToolStripSeparator alcCalSelSeparator;
    private SubRMenuItem analogInCalSel;
    private ToolStripSeparator analogInCalSelSeparator;
    private SubRMenuItem allCalSel;
    private ToolStripSeparator allCalSelSeparator;
    private SubRMenuItem sqmPowerCalSel;
    private ToolStripSeparator sqmPowerCalSelSeparator;
    private SubRMenuItem modularBBLOLevelCalSel;
    private ToolStripSeparator modularBBLOLevelCalSelSeparator;
    private GroupSeparator modularBBGrpSeparator;
    private MenuLabel modularBBLO;
    private ToolStripSeparator modularBBLOSeparator;
    private SubRMenuItem modularBBAlcCalSel;
    private GroupSeparator endModularBBSeparator;
    private ToolStripSeparator modularBBAlcCalSelSeparator;
    #endregion

    #region Constructor and Life Cycle
    public RecallHardwareCalMenu()
    : base(){
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
      // The dialog is created after InitializeComponent, and it exists before any click can reach
      // GetPathName.
      recallDialog = new OpenFileDialog();
    }
    #endregion

    /// <summary>
    /// This method is called from the recall worker thread. When InvokeRequired is true, it
    /// re-enters itself on the UI thread through Invoke and returns, so the message box is always
    /// shown on the control's own thread.
    /// </summary>
    private void ShowUnsuccesfullRecall( string infoStr ){
      if( InvokeRequired ) {
        Invoke( new Action<string>( ShowUnsuccesfullRecall ), infoStr );
        return;
      }
      MessageBox.Show( this, infoStr, "Recalled Unsuccessful!", 
        MessageBoxButtons.OK, MessageBoxIcon.Stop );
    }

    #region BaseMenuControl Event Handlers and overrides
    private void ShowSuccesfullRecall( string infoStr ){
      MessageBox.Show( this, infoStr, "Recalled Success.",
        MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
    }

    /// <summary>
    /// The SQM power item and its separator are visible only on the LPR_2Port and LPR_4Port models.
    /// HandleSubClick repeats the same model test before it allows a recall.
    /// </summary>
    private void SetSqmPowerCalVisible() {
      if ( SystemControl.Configuration.ModelType != Model.LPR_2Port &&
           SystemControl.Configuration.ModelType != Model.LPR_4Port ) {
        sqmPowerCalSel.Visible = false;
        sqmPowerCalSelSeparator.Visible = false; 
      }
      else {
        sqmPowerCalSelSeparator.Visible = true;
        sqmPowerCalSel.Visible = true; 
      }
    }
    /// <summary>
    /// All eight Modular-BB entries follow the single ModularBB_080 option flag. If one of them
    /// were left out, it would stay visible as a stray separator or label when the option is off.
    /// </summary>
    private void SetModularBBVisible() {
      if( SystemControl.Configuration.OptionsAvailable.ModularBB_080) {
        endModularBBSeparator.Visible = true;
        modularBBLO.Visible = true;
        modularBBAlcCalSel.Visible = true;
        modularBBAlcCalSelSeparator.Visible = true;
        modularBBGrpSeparator.Visible = true;
        modularBBLOLevelCalSel.Visible = true;
        modularBBLOLevelCalSelSeparator.Visible = true;
        modularBBLOSeparator.Visible = true;
      }
      else {
        endModularBBSeparator.Visible = false;
        modularBBLO.Visible = false;
        modularBBAlcCalSel.Visible = false;
        modularBBAlcCalSelSeparator.Visible = false;
        modularBBGrpSeparator.Visible = false;
        modularBBLOLevelCalSel.Visible = false;
        modularBBLOLevelCalSelSeparator.Visible = false;
        modularBBLOSeparator.Visible = false;
      }
    }
    /// <summary>
    /// Visibility is refreshed only when subscribing. Unsubscribing passes straight to the base
    /// class.
    /// </summary>
    protected override void SubscribeEvents( bool subscribe ){
      base.SubscribeEvents( subscribe );
      if( subscribe){
        updateLocalVariables();
      }
    }
    /// <summary>
    /// Both visibility settings are applied before the base update runs.
    /// </summary>
    protected override void updateLocalVariables() {
      SetSqmPowerCalVisible();
      SetModularBBVisible();
      base.updateLocalVariables();
    }
    #endregion

    #region Method to recall a given calibration file

    internal delegate void ShowProgressDelegateHandler();
    /// <summary>
    /// Runs on its own pool thread. ShowDialog blocks that thread in the dialog's message loop
    /// until CloseForm ends it. Exceptions are logged here because the IAsyncResult is only polled
    /// for IsCompleted and EndInvoke is never called to rethrow them.
    /// </summary>
    private void ShowProgressBar() {
      try {
        progressDlg = new MarqueProgress( recallMsg, "Recalling File" );
        progressDlg.ShowDialog();
      }
      catch( Exception exc ) {
        WriteErrorToEventLog( "Exception caught in ShowProgressBar() of RecallHardwareCalMenu.", exc );
      }
    }
    /// <summary>
    /// If the progress thread fails before it creates a window, result.IsCompleted becomes true and
    /// the loop exits. progressDlg may then be null, and the check on the next line covers that
    /// case.
    /// </summary>
    private void CloseProgressBar( System.IAsyncResult result ) {
      // Waits until the progress thread has created the dialog's window, or has ended without one.
      while( ( progressDlg == null || !progressDlg.IsHandleCreated ) && !result.IsCompleted )
        System.Threading.Thread.Sleep( 10 );
      if( progressDlg != null ) progressDlg.CloseForm();
    }
    internal delegate void HandleRecallDelegateHandler();
    /// <summary>
    /// Runs on a pool thread started from HandleSubClick. Every load case follows the same order:
    /// set the message, start the progress thread, load synchronously, close the progress dialog,
    /// then report a failure if the load returned false.
    /// </summary>
    private void HandleRecall() {
      System.IAsyncResult result = null;
      // Cleared so that CloseProgressBar waits for this recall's dialog and not a dialog left over
      // from an earlier recall.
      progressDlg = null;
      try {
        bool success = false;

        ShowProgressDelegateHandler delegateHandler = new ShowProgressDelegateHandler( ShowProgressBar );

        switch( CalType ) {
          #region TenMHzRef Cal
          case HardwareCalEnum.TenMHz:
            recallMsg = "Recalling Ten Mhz Cal In Progress...";
            // The progress thread starts before LoadCal so the marquee is on screen while the load
            // blocks this thread. The result is kept for CloseProgressBar.
            result = delegateHandler.BeginInvoke( null, null );
            success = SystemControl.Diagnostics.HardwareCal.TenMHzCal.LoadCal( pathName );   
            // The progress dialog is closed before any failure message, so the message box is not
            // covered by the still-open dialog.
            CloseProgressBar( result );
            if( !success ) {
              ShowUnsuccesfullRecall( "TenMHz Cal Recalled Invalid." );
            }
            break;
          #endregion
          #region SrcPretune Cal
          case HardwareCalEnum.SrcPretune:
            recallMsg = "Recalling Pretune Cal In Progress...";
            result = delegateHandler.BeginInvoke( null, null );
            success = SystemControl.Diagnostics.HardwareCal.SourceCal.LoadCal( pathName );  
            CloseProgressBar( result );
            if( !success ) {
              ShowUnsuccesfullRecall( "Pretune Cal Recalled Invalid." );
            } 
            break;
            #endregion
          #region SrcLo Cal
          case HardwareCalEnum.SrcLO:
            recallMsg = "Recalling LO Cal In Progress...";
            result = delegateHandler.BeginInvoke( null, null );
            // Only the LO cal at index IntSrcEnum.One is loaded from the file.
            success = SystemControl.Diagnostics.HardwareCal.LoCals[IntSrcEnum.One].LoadCal( pathName ); 
            CloseProgressBar( result );
            if( !success ) {
              ShowUnsuccesfullRecall( "LO Cal Recalled Invalid." );
            } 
            break;
            #endregion
          #region AnalogIn Cal
          case HardwareCalEnum.AnalogIn:
            recallMsg = "Recalling AnalogIn Cal In Progress...";
            result = delegateHandler.BeginInvoke( null, null );
            success = SystemControl.Diagnostics.HardwareCal.AnalogInCal.LoadCal( pathName ); 
            CloseProgressBar( result );
            if( !success ) {
              ShowUnsuccesfullRecall( "AnalogIn Cal Recalled Invalid." );
            } 
            break;
            #endregion
          #region ALC Cal
          case HardwareCalEnum.ALC:
            recallMsg = "Recalling ALC Cal In Progress...";
            result = delegateHandler.BeginInvoke( null, null );
            success = SystemControl.Diagnostics.HardwareCal.AlcCal.LoadCal( pathName );
            CloseProgressBar( result );
            if( !success ) {
              ShowUnsuccesfullRecall( "ALC Cal Recalled Invalid." );
            } 
            break;
          #endregion
          #region XCVR Cal
          // This case starts no progress thread, so result stays null and neither catch block
          // tries to close a dialog.
          case HardwareCalEnum.XCVR:
            MessageBox.Show(
              this, "This function is not implemented at this point." );
            break;
          #endregion
          #region SQMPower Cal
          case HardwareCalEnum.SQMPower:
            recallMsg = "Recalling SQM Power Cal In Progress...";
            result = delegateHandler.BeginInvoke( null, null );
            // As with the LO cal, only the SQM power cal at IntSrcEnum.One is loaded.
            success = SystemControl.Diagnostics.HardwareCal.SQMPowerCals[IntSrcEnum.One].LoadCal( pathName );
            CloseProgressBar( result );
            if( !success ) {
              ShowUnsuccesfullRecall( "SQM Power Cal Recalled Invalid." );
            }
            break;
          #endregion
          #region All Cal
          case HardwareCalEnum.All:
            recallMsg = "Recalling All HW. Cal In Progress...";
            result = delegateHandler.BeginInvoke( null, null );
            // A single file supplies every hardware cal in one call.
            success = SystemControl.Diagnostics.HardwareCal.LoadAllHWCal( pathName ); 
            CloseProgressBar( result );
            if( !success ) {
              ShowUnsuccesfullRecall( "All HW. Cal Recalled Invalid." );
            } 
            break;
          #endregion
          #region ModularBB Lo Cal
          case HardwareCalEnum.ModularBBLo:
            recallMsg = "Recalling Modular-BB LO Cal In Progress...";
            result = delegateHandler.BeginInvoke( null, null );
            success = SystemControl.Diagnostics.HardwareCal.ModularBBLoCal.LoadCal( pathName ); 
            CloseProgressBar( result );
            if( !success ) {
              ShowUnsuccesfullRecall( "Modular-BB LO Cal Recalled Invalid." );
            }
            break;
          #endregion
          #region ModularBB Alc Cal
          case HardwareCalEnum.ModularBBAlc:
            recallMsg = "Recalling Modular-BB Alc Cal In Progress...";
            result = delegateHandler.BeginInvoke( null, null );
            success = SystemControl.Diagnostics.HardwareCal.ModularBBAlcCal.LoadCal( pathName );
            CloseProgressBar( result );
            if( !success ) {
              ShowUnsuccesfullRecall( "Modular-BB Alc Cal Recalled Invalid." );
            }
            break;
          #endregion
        } // switch
      } // try
      catch( VNASystemException exc ) {
        // result is null only when the exception was thrown before the progress thread started, so
        // there is no dialog to close.
        if( result != null ) CloseProgressBar( result );
        // This runs on the worker thread, so the message box is marshaled to the UI thread through
        // Invoke.
        Invoke( (MethodInvoker)delegate { MessageBox.Show( this, exc.Message ); } );
      } // catch          
      catch( Exception exc ) {
        if( result != null ) CloseProgressBar( result );
        // Any other exception is only logged, and the user sees no message.
        WriteErrorToEventLog("Error in HandleRecall of RecallHardwareCalMenu.", exc);
      } //catch
      finally {
        // Allow User to send a new command
        SendCommit = true;
      }
    }
    #endregion

    /// <summary>
    /// Dispatches on item.Name, so each case string must equal a Name set in InitializeComponent.
    /// The recall runs asynchronously, which means this method returns and its finally sets
    /// SendCommit before the load ends; HandleRecall sets SendCommit again when it finishes.
    /// </summary>
    protected override void HandleSubClick( BaseRMenuItem item ){
      try {
        string itemName = item.Name;
        pathName = "";
        bool willRecall = false;
        switch( itemName ) {
          #region Ten MHz Cal
          case "tenMhzCalSel":
            willRecall = GetPathName( "Recall 10 MHz Cal", "(TenMHz Cal Files)(*.tmc)|*.tmc", out pathName );
            if( willRecall ) {
              CalType = HardwareCalEnum.TenMHz;
              HandleRecallDelegateHandler handleRecallDelegateHandler = new HandleRecallDelegateHandler( HandleRecall );
              // pathName and CalType are both set before this call because the worker reads those
              // fields instead of taking arguments.
              System.IAsyncResult result = handleRecallDelegateHandler.BeginInvoke( null, null );
            }
            break;
          #endregion
          #region Src Pretune Cal
          case "srcPretuneCalSel":
            willRecall = GetPathName( "Recall Pretune Cal", "(Pretune Cal Files)(*.ptc)|*.ptc", out pathName );
            if( willRecall ) {
              CalType = HardwareCalEnum.SrcPretune;
              HandleRecallDelegateHandler handleRecallDelegateHandler = new HandleRecallDelegateHandler( HandleRecall );
              System.IAsyncResult result = handleRecallDelegateHandler.BeginInvoke( null, null );
            }
            break;
          #endregion
          #region Src LO Cal
          case "srcLOCalSel":
              willRecall = GetPathName( "Recall Src Lo Cal", "(LO Cal Files)(*.slc)|*.slc", out pathName );
              if( willRecall ) {
                CalType = HardwareCalEnum.SrcLO;
                HandleRecallDelegateHandler handleRecallDelegateHandler = new HandleRecallDelegateHandler( HandleRecall );
                System.IAsyncResult result = handleRecallDelegateHandler.BeginInvoke( null, null );
            }
            break;
          #endregion
          #region SQM Power Available Only on 2 or 4 port!
          case "sqmPowerCalSel":
              // The item is normally hidden on other models. If a click arrives anyway, the
              // ArgumentInvalid exception below is turned into a "Not Allowed" box by the first
              // catch.
              if ( SystemControl.Configuration.ModelType == Model.LPR_2Port ||
                   SystemControl.Configuration.ModelType == Model.LPR_4Port  ) {
                // Do NOTHING
              }
              else {
                throw new VNAArgumentException( 
                  ExceptionEnum.ArgumentInvalid,
                  "Not applicable for this VNA model",
                  "Not Allowed" );
              }
            willRecall = GetPathName( "Recall SQM Power Cal", "(SQM Power Cal Files)(*.sqm)|*.sqm", out pathName );
              if( willRecall ) {
                CalType = HardwareCalEnum.SQMPower;
                HandleRecallDelegateHandler handleRecallDelegateHandler = new HandleRecallDelegateHandler( HandleRecall );
                System.IAsyncResult result = handleRecallDelegateHandler.BeginInvoke( null, null );
            }
            break;

          #endregion
          #region Analog In Cal
          case "analogInCalSel":
            willRecall = GetPathName( "Recall Analog In Cal", "(AnalogIn Cal Files)(*.aic)|*.aic", out pathName );
            if( willRecall ) {
              CalType = HardwareCalEnum.AnalogIn;
              HandleRecallDelegateHandler handleRecallDelegateHandler = new HandleRecallDelegateHandler( HandleRecall );
              System.IAsyncResult result = handleRecallDelegateHandler.BeginInvoke( null, null );
            }
            break;
          #endregion
          #region Alc Cal
          case "alcCalSel":
            willRecall = GetPathName( "Recall ALC Cal", "(ALC Cal Files)(*.alc)|*.alc", out pathName );
            if( willRecall ) {
              CalType = HardwareCalEnum.ALC;
              HandleRecallDelegateHandler handleRecallDelegateHandler = new HandleRecallDelegateHandler( HandleRecall );
              System.IAsyncResult result = handleRecallDelegateHandler.BeginInvoke( null, null );
            }
            break;
          #endregion
          #region All Cal
          case "allCalSel":
            willRecall = GetPathName( "Recall All Hardware Cal", "(ALL Cal Files)(*.ahc)|*.ahc", out pathName );
              if( willRecall ) {
                CalType = HardwareCalEnum.All;
                HandleRecallDelegateHandler handleRecallDelegateHandler = new HandleRecallDelegateHandler( HandleRecall );
                System.IAsyncResult result = handleRecallDelegateHandler.BeginInvoke( null, null );
              }
            break;
          #endregion
          #region ModularBB Lo Cal
          case "modularBBLOLevelCalSel":
            willRecall = GetPathName( "Recall Modular-BB LO Cal", "(Modular-BB LO Cal Files)(*.mblc)|*.mblc", out pathName );
            if( willRecall ) {
              CalType = HardwareCalEnum.ModularBBLo;
              HandleRecallDelegateHandler handleRecallDelegateHandler = new HandleRecallDelegateHandler( HandleRecall );
              System.IAsyncResult result = handleRecallDelegateHandler.BeginInvoke( null, null );
            }
            break;
          #endregion
          #region ModularBB Alc Cal
          case "modularBBAlcCalSel":
            willRecall = GetPathName( "Recall Modular-BB ALC Cal", "(Modular-BB ALC Cal Files)(*.mbalc)|*.mbalc", out pathName );
            if( willRecall ) {
              CalType = HardwareCalEnum.ModularBBAlc;
              HandleRecallDelegateHandler handleRecallDelegateHandler = new HandleRecallDelegateHandler( HandleRecall );
              System.IAsyncResult result = handleRecallDelegateHandler.BeginInvoke( null, null );
            }
            break;
          #endregion
        }
      }
      catch( VNAArgumentException exc ) {
        // Only ArgumentInvalid produces a message. Other error codes are caught without showing
        // anything.
        if( exc.ErrorCode == ExceptionEnum.ArgumentInvalid ) {
          MessageBox.Show( 
            this, exc.Message, "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Stop );
        }
      }
      catch( VNASystemException exception ) {
        MessageBox.Show( this, exception.Message );
      }
      catch( Exception exc ) {
        WriteErrorToEventLog( "Exception caught in HandleSubClick of RecallHardwareCalMenu.cs.",  exc );
      }
      finally {
        SendCommit = true;
      }
      return;
    }
    /// <summary>
    /// For example, if DefaultData is C:\VNA, this returns C:\VNA\Data.
    /// </summary>
    private string DataPath{
      get{
        return SystemControl.SystemPath.DefaultData + "\\Data";
      }
    }
    /// <summary>
    /// Returns false only when the user closes the dialog without choosing OK. If an exception
    /// occurs, it is logged and the method returns true with pathName still "".
    /// </summary>
    private bool GetPathName( string title, string filterStr, out string pathName ){
      bool willRecall = true;
      pathName = "";
      try{
        recallDialog.Title = title;
        // The folder is created first so the dialog opens in it rather than in a folder that does
        // not exist.
        if( !Directory.Exists( this.DataPath ) ) {
          Directory.CreateDirectory( this.DataPath );       
        }
        recallDialog.InitialDirectory = this.DataPath;
        // Cleared so the previous selection is not offered again.
        recallDialog.FileName = "";
        recallDialog.Filter = filterStr ;
        recallDialog.FilterIndex = 2;
        recallDialog.RestoreDirectory = true;
        if( recallDialog.ShowDialog() == DialogResult.OK ){
          pathName = recallDialog.FileName;
        }
        else {
          willRecall = false;
        }
      }
      catch( Exception exc ) {
        WriteErrorToEventLog( "Error in recalling.", exc );
      }
      return willRecall;
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing ){
      // components is never assigned in this class, so in practice this hands disposal to the base
      // class.
      if( disposing && components != null ){
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Recall menu Initialize Component Code
    /// <summary>
    /// The order of the AddRange call sets the top-to-bottom order of the items, so the Modular-BB
    /// group sits between modularBBGrpSeparator and endModularBBSeparator, with allCalSel after it.
    /// Each Name set here is the key that HandleSubClick switches on.
    /// </summary>
    private void InitializeComponent(){
      this.tenMhzCalSel = new SolriFen.MenuComponents.SubRMenuItem();
      this.tenMhzCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.srcPretuneCalSel = new SolriFen.MenuComponents.SubRMenuItem();
      this.srcPretuneCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.srcLOCalSel = new SolriFen.MenuComponents.SubRMenuItem();
      this.srcLOCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.alcCalSel = new SolriFen.MenuComponents.SubRMenuItem();
      this.alcCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.analogInCalSel = new SolriFen.MenuComponents.SubRMenuItem();
      this.analogInCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.allCalSel = new SolriFen.MenuComponents.SubRMenuItem();
      this.allCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.sqmPowerCalSel = new SolriFen.MenuComponents.SubRMenuItem();
      this.sqmPowerCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.modularBBLOLevelCalSel = new SolriFen.MenuComponents.SubRMenuItem();
      this.modularBBLOLevelCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.modularBBLO = new SolriFen.MenuComponents.MenuLabel();
      this.modularBBLOSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.modularBBGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
      this.modularBBAlcCalSel = new SolriFen.MenuComponents.SubRMenuItem();
      this.modularBBAlcCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.endModularBBSeparator = new SolriFen.MenuComponents.GroupSeparator();
      this.rMenuStrip.SuspendLayout();
      this.scrollablePanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // menuTitleStrip
      // 
      this.menuTitleStrip.MenuTitle = "Recall Cal";
      this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
      // 
      // rMenuStrip
      // 
      this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tenMhzCalSel,
            this.tenMhzCalSelSeparator,
            this.srcPretuneCalSel,
            this.srcPretuneCalSelSeparator,
            this.srcLOCalSel,
            this.srcLOCalSelSeparator,
            this.alcCalSel,
            this.alcCalSelSeparator,
            this.analogInCalSel,
            this.analogInCalSelSeparator,
            this.sqmPowerCalSel,
            this.sqmPowerCalSelSeparator,
            this.modularBBGrpSeparator,
            this.modularBBLO,
            this.modularBBLOSeparator,
            this.modularBBLOLevelCalSel,
            this.modularBBLOLevelCalSelSeparator,
            this.modularBBAlcCalSel,
            this.endModularBBSeparator,
            this.allCalSel,
            this.modularBBAlcCalSelSeparator,
            this.allCalSelSeparator});
      this.rMenuStrip.Size = new System.Drawing.Size(166, 645);
      // 
      // menuReturnStrip1
      // 
      this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
      // 
      // scrollablePanel1
      // 
      this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
      // 
      // tenMhzCalSel
      // 
      this.tenMhzCalSel.ActiveItem = false;
      this.tenMhzCalSel.AutoSize = false;
      this.tenMhzCalSel.HasAssociatedTable = false;
      this.tenMhzCalSel.Name = "tenMhzCalSel";
      this.tenMhzCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.tenMhzCalSel.ParamLabel = "10 MHz Cal";
      this.tenMhzCalSel.RadioGroupName = null;
      this.tenMhzCalSel.RadioSelected = false;
      this.tenMhzCalSel.Rollover = false;
      this.tenMhzCalSel.ShowChecked = false;
      this.tenMhzCalSel.ShowHasSubMenu = false;
      this.tenMhzCalSel.ShowRadio = true;
      this.tenMhzCalSel.Size = new System.Drawing.Size(198, 58);
      this.tenMhzCalSel.SubMenuName = null;
      this.tenMhzCalSel.TableName = null;
      this.tenMhzCalSel.Text = "10 MHz Cal";
      this.tenMhzCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      // 
      // tenMhzCalSelSeparator
      // 
      this.tenMhzCalSelSeparator.Name = "tenMhzCalSelSeparator";
      this.tenMhzCalSelSeparator.Size = new System.Drawing.Size(164, 6);
      // 
      // srcPretuneCalSel
      // 
      this.srcPretuneCalSel.ActiveItem = false;
      this.srcPretuneCalSel.AutoSize = false;
      this.srcPretuneCalSel.HasAssociatedTable = false;
      this.srcPretuneCalSel.Name = "srcPretuneCalSel";
      this.srcPretuneCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.srcPretuneCalSel.ParamLabel = "Src Pretune Cal";
      this.srcPretuneCalSel.RadioGroupName = null;
      this.srcPretuneCalSel.RadioSelected = false;
      this.srcPretuneCalSel.Rollover = false;
      this.srcPretuneCalSel.ShowChecked = false;
      this.srcPretuneCalSel.ShowHasSubMenu = false;
      this.srcPretuneCalSel.ShowRadio = true;
      this.srcPretuneCalSel.Size = new System.Drawing.Size(198, 58);
      this.srcPretuneCalSel.SubMenuName = null;
      this.srcPretuneCalSel.TableName = null;
      this.srcPretuneCalSel.Text = "Src Pretune Cal";
      this.srcPretuneCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      // 
      // srcPretuneCalSelSeparator
      // 
      this.srcPretuneCalSelSeparator.Name = "srcPretuneCalSelSeparator";
      this.srcPretuneCalSelSeparator.Size = new System.Drawing.Size(164, 6);
      // 
      // srcLOCalSel
      // 
      this.srcLOCalSel.ActiveItem = false;
      this.srcLOCalSel.AutoSize = false;
      this.srcLOCalSel.HasAssociatedTable = false;
      this.srcLOCalSel.Name = "srcLOCalSel";
      this.srcLOCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.srcLOCalSel.ParamLabel = "Src LO Level Cal";
      this.srcLOCalSel.RadioGroupName = null;
      this.srcLOCalSel.RadioSelected = false;
      this.srcLOCalSel.Rollover = false;
      this.srcLOCalSel.ShowChecked = false;
      this.srcLOCalSel.ShowHasSubMenu = false;
      this.srcLOCalSel.ShowRadio = true;
      this.srcLOCalSel.Size = new System.Drawing.Size(198, 58);
      this.srcLOCalSel.SubMenuName = null;
      this.srcLOCalSel.TableName = null;
      this.srcLOCalSel.Text = "Src LO Level Cal";
      this.srcLOCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      // 
      // srcLOCalSelSeparator
      // 
      this.srcLOCalSelSeparator.Name = "srcLOCalSelSeparator";
      this.srcLOCalSelSeparator.Size = new System.Drawing.Size(164, 6);
      // 
      // alcCalSel
      // 
      this.alcCalSel.ActiveItem = false;
      this.alcCalSel.AutoSize = false;
      this.alcCalSel.HasAssociatedTable = false;
      this.alcCalSel.Name = "alcCalSel";
      this.alcCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.alcCalSel.ParamLabel = "ALC Cal";
      this.alcCalSel.RadioGroupName = null;
      this.alcCalSel.RadioSelected = false;
      this.alcCalSel.Rollover = false;
      this.alcCalSel.ShowChecked = false;
      this.alcCalSel.ShowHasSubMenu = false;
      this.alcCalSel.ShowRadio = true;
      this.alcCalSel.Size = new System.Drawing.Size(198, 58);
      this.alcCalSel.SubMenuName = null;
      this.alcCalSel.TableName = null;
      this.alcCalSel.Text = "ALC Cal";
      this.alcCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      // 
      // alcCalSelSeparator
      // 
      this.alcCalSelSeparator.Name = "alcCalSelSeparator";
      this.alcCalSelSeparator.Size = new System.Drawing.Size(164, 6);
      // 
      // analogInCalSel
      // 
      this.analogInCalSel.ActiveItem = false;
      this.analogInCalSel.AutoSize = false;
      this.analogInCalSel.HasAssociatedTable = false;
      this.analogInCalSel.Name = "analogInCalSel";
      this.analogInCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.analogInCalSel.ParamLabel = "Analog In Cal";
      this.analogInCalSel.RadioGroupName = null;
      this.analogInCalSel.RadioSelected = false;
      this.analogInCalSel.Rollover = false;
      this.analogInCalSel.ShowChecked = false;
      this.analogInCalSel.ShowHasSubMenu = false;
      this.analogInCalSel.ShowRadio = true;
      this.analogInCalSel.Size = new System.Drawing.Size(198, 58);
      this.analogInCalSel.SubMenuName = null;
      this.analogInCalSel.TableName = null;
      this.analogInCalSel.Text = "Analog In Cal";
      this.analogInCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      // 
      // analogInCalSelSeparator
      // 
      this.analogInCalSelSeparator.Name = "analogInCalSelSeparator";
      this.analogInCalSelSeparator.Size = new System.Drawing.Size(164, 6);
      // 
      // allCalSel
      // 
      this.allCalSel.ActiveItem = false;
      this.allCalSel.AutoSize = false;
      this.allCalSel.HasAssociatedTable = false;
      this.allCalSel.Name = "allCalSel";
      this.allCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.allCalSel.ParamLabel = "All Calibrations";
      this.allCalSel.RadioGroupName = null;
      this.allCalSel.RadioSelected = false;
      this.allCalSel.Rollover = false;
      this.allCalSel.ShowChecked = false;
      this.allCalSel.ShowHasSubMenu = false;
      this.allCalSel.ShowRadio = true;
      this.allCalSel.Size = new System.Drawing.Size(198, 58);
      this.allCalSel.SubMenuName = null;
      this.allCalSel.TableName = null;
      this.allCalSel.Text = "All Calibrations";
      this.allCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      // 
      // allCalSelSeparator
      // 
      this.allCalSelSeparator.Name = "allCalSelSeparator";
      this.allCalSelSeparator.Size = new System.Drawing.Size(164, 6);
      // 
      // sqmPowerCalSel
      // 
      this.sqmPowerCalSel.ActiveItem = false;
      this.sqmPowerCalSel.AutoSize = false;
      this.sqmPowerCalSel.HasAssociatedTable = false;
      this.sqmPowerCalSel.Name = "sqmPowerCalSel";
      this.sqmPowerCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.sqmPowerCalSel.ParamLabel = "SQM Power Cal";
      this.sqmPowerCalSel.RadioGroupName = null;
      this.sqmPowerCalSel.RadioSelected = false;
      this.sqmPowerCalSel.Rollover = false;
      this.sqmPowerCalSel.ShowChecked = false;
      this.sqmPowerCalSel.ShowHasSubMenu = false;
      this.sqmPowerCalSel.ShowRadio = true;
      this.sqmPowerCalSel.Size = new System.Drawing.Size(198, 58);
      this.sqmPowerCalSel.SubMenuName = null;
      this.sqmPowerCalSel.TableName = null;
      this.sqmPowerCalSel.Text = "SQM Power Cal";
      this.sqmPowerCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      // 
      // sqmPowerCalSelSeparator
      // 
      this.sqmPowerCalSelSeparator.Name = "sqmPowerCalSelSeparator";
      this.sqmPowerCalSelSeparator.Size = new System.Drawing.Size(164, 6);
      // 
      // modularBBLOLevelCalSel
      // 
      this.modularBBLOLevelCalSel.ActiveItem = false;
      this.modularBBLOLevelCalSel.AutoSize = false;
      this.modularBBLOLevelCalSel.HasAssociatedTable = false;
      this.modularBBLOLevelCalSel.Name = "modularBBLOLevelCalSel";
      this.modularBBLOLevelCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.modularBBLOLevelCalSel.ParamLabel = "LO Level Cal";
      this.modularBBLOLevelCalSel.RadioGroupName = null;
      this.modularBBLOLevelCalSel.RadioSelected = false;
      this.modularBBLOLevelCalSel.Rollover = false;
      this.modularBBLOLevelCalSel.ShowChecked = false;
      this.modularBBLOLevelCalSel.ShowHasSubMenu = false;
      this.modularBBLOLevelCalSel.ShowRadio = true;
      this.modularBBLOLevelCalSel.Size = new System.Drawing.Size(198, 58);
      this.modularBBLOLevelCalSel.SubMenuName = null;
      this.modularBBLOLevelCalSel.TableName = null;
      this.modularBBLOLevelCalSel.Text = "LO Level Cal";
      this.modularBBLOLevelCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      // 
      // modularBBLOLevelCalSelSeparator
      // 
      this.modularBBLOLevelCalSelSeparator.Name = "modularBBLOLevelCalSelSeparator";
      this.modularBBLOLevelCalSelSeparator.Size = new System.Drawing.Size(164, 6);
      // 
      // modularBBLO
      // 
      this.modularBBLO.AutoSize = false;
      this.modularBBLO.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.modularBBLO.ForeColor = System.Drawing.Color.Blue;
      this.modularBBLO.Name = "modularBBLO";
      this.modularBBLO.ParamLabel = "--Modular-BB Cals--";
      this.modularBBLO.Size = new System.Drawing.Size(196, 19);
      this.modularBBLO.Text = "--Modular-BB Cals--";
      // 
      // modularBBLOSeparator
      // 
      this.modularBBLOSeparator.Name = "modularBBLOSeparator";
      this.modularBBLOSeparator.Size = new System.Drawing.Size(164, 6);
      // 
      // modularBBGrpSeparator
      // 
      this.modularBBGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
      this.modularBBGrpSeparator.Name = "modularBBGrpSeparator";
      this.modularBBGrpSeparator.Size = new System.Drawing.Size(164, 6);
      // 
      // modularBBAlcCalSel
      // 
      this.modularBBAlcCalSel.ActiveItem = false;
      this.modularBBAlcCalSel.AutoSize = false;
      this.modularBBAlcCalSel.HasAssociatedTable = false;
      this.modularBBAlcCalSel.Name = "modularBBAlcCalSel";
      this.modularBBAlcCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.modularBBAlcCalSel.ParamLabel = "ALC Cal";
      this.modularBBAlcCalSel.RadioGroupName = null;
      this.modularBBAlcCalSel.RadioSelected = false;
      this.modularBBAlcCalSel.Rollover = false;
      this.modularBBAlcCalSel.ShowChecked = false;
      this.modularBBAlcCalSel.ShowHasSubMenu = false;
      this.modularBBAlcCalSel.ShowRadio = true;
      this.modularBBAlcCalSel.Size = new System.Drawing.Size(198, 58);
      this.modularBBAlcCalSel.SubMenuName = null;
      this.modularBBAlcCalSel.TableName = null;
      this.modularBBAlcCalSel.Text = "ALC Cal";
      this.modularBBAlcCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      // 
      // modularBBAlcCalSelSeparator
      // 
      this.modularBBAlcCalSelSeparator.Name = "modularBBAlcCalSelSeparator";
      this.modularBBAlcCalSelSeparator.Size = new System.Drawing.Size(164, 6);
      // 
      // endModularBBSeparator
      // 
      this.endModularBBSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
      this.endModularBBSeparator.Name = "endModularBBSeparator";
      this.endModularBBSeparator.Size = new System.Drawing.Size(164, 6);
      // 
      // RecallHardwareCalMenu
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.MenuName = "RecallHardwareCalMenu";
      this.Name = "RecallHardwareCalMenu";
      this.Size = new System.Drawing.Size(184, 634);
      this.Title = "Recall Cal";
      this.rMenuStrip.ResumeLayout(false);
      this.scrollablePanel1.ResumeLayout(false);
      this.scrollablePanel1.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
