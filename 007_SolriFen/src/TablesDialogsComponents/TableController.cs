/*
 * Hosts a set of docked table controls and shows one of them at a time, keyed by a registration
 * name. The constructor reads the instrument family from the object factory and builds only the
 * tables that family uses: the Krakatoa family (Krakatoa1 included) goes through the selective
 * builder, and every other value goes through the full builder with the VectorStar tables.
 * InitializeController must then be called once, after Channels and SystemControl are set, to
 * register those tables in the dictionary and make the limit-line table the active one. After
 * that, ChangeActiveTable, FrequencyBlanking and KeyBoardFilter act on the registered tables, and
 * TableVisible reports show or hide requests through ShowTableEvent.
 */
namespace SolriFen.TablesDialogsComponents
{
  using System;
  using System.Collections.Generic;
  using AC_DisplayControl;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using AC_MiddleTierPublic;
  using AC_MiddleTier;

  public class TableController : UserControl, ITableCollections
  {
    /// <summary>
    /// Channel collection handed to each table when it is registered; assigning Channels later does
    /// not reach tables that are already registered.
    /// </summary>
    private IChannelCollection channels;
    /// <summary>
    /// Registered tables keyed by the names CreateTables gives them; only the tables the instrument
    /// family uses are present.
    /// </summary>
    private Dictionary<string, ITable> tableCollections;
    private bool frequencyBlanking;
    private SolriFen.DisplayComponents.DisplayController displayController;
    private System.ComponentModel.IContainer components = null;

    public event EventHandler ShowTableEvent;
    /// <summary>
    /// Active table and its key; the single-space name means no table has been chosen, and
    /// activeTable stays null until CreateTables picks the limit-line table.
    /// </summary>
    private ITable activeTable = null;
    private string activeTableName = " ";

    /// <summary>
    /// Set at the end of CreateTables; FrequencyBlanking checks it so it does not look up a table
    /// before any exist.
    /// </summary>
    private bool tablesCreated = false;
    private bool tableVisible;
    /// <summary>
    /// Static, so every TableController instance shares one system control and the last assignment
    /// wins for all of them.
    /// </summary>
    static ISystemControl systemControl;
    private AC_MiddleTier.IObjectFactory m_objectFactory;

    private SolriFen.TablesDialogsComponents.Tables.SegmentedSweepSetupTable segmentedSweepSetupTable;
    private SolriFen.TablesDialogsComponents.VectorStarTables.SegmentedSweepSetupTableVectorStar segmentedSweepSetupTableVectorStar;
    private SolriFen.TablesDialogsComponents.KrakatoaTables.SegmentedSweepSetupTableKrakatoa segmentedSweepSetupTableKrakatoa;
    private SolriFen.TablesDialogsComponents.Tables.LimitLineTable limitLineTable;
    private SolriFen.TablesDialogsComponents.KrakatoaTables.MultiSouceTableKrakatoa multiSouceTableKrakatoa;
    private SolriFen.TablesDialogsComponents.Tables.MultiSouceTable multiSouceTable;
    private SolriFen.TablesDialogsComponents.Tables.AutoCalInstrucTable autoCalInstrucTable;
    private SolriFen.TablesDialogsComponents.VectorStarTables.AutoCalInstrucTableVectorStar autoCalInstrucTableVectorStar;
    private SolriFen.TablesDialogsComponents.KrakatoaTables.AutoCalInstrucTableKrakatoa autoCalInstrucTableKrakatoa;
    private SolriFen.TablesDialogsComponents.Tables.ProgramHardwareTable programHardwareTable;
    private SolriFen.TablesDialogsComponents.KrakatoaTables.ProgramHardwareTableKrakatoa programHardwareTableKrakatoa;

    public TableController( AC_MiddleTier.IObjectFactory a_objectFactory )
    {
      m_objectFactory = a_objectFactory;
      tableCollections = new Dictionary<string, ITable>();
      tablesCreated = false;

      // All five Krakatoa values, Krakatoa1 included, build only their own tables; any other value
      // builds the five VectorStar-style tables in InitializeComponent.
      if ( m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa100 || m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa150 || m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa2 || m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa20T || m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa1 )
      {
        bool isManufacturing = false;
        // The manufacturing tables are built only when the saved setting is VesuviusT;
        // CreateTables checks the same setting, so the two stay in step.
        if ( InstrumentType == GUIEnum.InstrumentType.VesuviusT ) isManufacturing = true;
        InitializeComponentForVesuvius( isManufacturing );
      }
      else
      {
        InitializeComponent();
      }
    }

    /// <summary>
    /// Casts the integer kept in the application settings to the instrument-type enum; it is read
    /// again on every access.
    /// </summary>
    GUIEnum.InstrumentType InstrumentType
    {
      get { return (GUIEnum.InstrumentType)Properties.Settings.Default.InstrumentType; }
    }

    /// <summary>
    /// True for both Vesuvius and VesuviusT.
    /// </summary>
    bool IsVesuvius
    {
      get 
      {
        bool IsVesuviusTemp = false;
        if ( InstrumentType == GUIEnum.InstrumentType.Vesuvius || InstrumentType == GUIEnum.InstrumentType.VesuviusT) IsVesuviusTemp = true;
        return IsVesuviusTemp; }
    }

    bool IsKrakatoa
    {
      get
      {
        bool IsKrakatoaTemp = true;
        return IsKrakatoaTemp;
      }
    }

    /// <summary>
    /// Call once, after Channels and SystemControl are set, because CreateTables copies both into
    /// the tables; a second call adds duplicate keys and Dictionary.Add throws ArgumentException.
    /// </summary>
    public void InitializeController( )
    {
      CreateTables();
    }

    /// <summary>
    /// Registers each built table under a fixed key, renames it to that key and gives it the
    /// channels. Example counts: Krakatoa100 gives 4 tables (5 with VesuviusT), Krakatoa1 gives 2
    /// (4 with VesuviusT), and a VectorStar-family instrument gives 5.
    /// </summary>
    private void CreateTables()
    {
      // Picks one auto-cal variant: the Krakatoa table for 100/150/2/20T, the plain table for
      // Krakatoa1, and the VectorStar table for every other value.
      if ( m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa100 || m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa150 || m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa2 || m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa20T )
      {
        tableCollections.Add( "AutoCalInstrucTableKrakatoa", autoCalInstrucTableKrakatoa );
        autoCalInstrucTableKrakatoa.Name = "AutoCalInstrucTableKrakatoa";
        autoCalInstrucTableKrakatoa.Channels = Channels;
      }
      else if ( m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa1 )
      {
        tableCollections.Add( "AutoCalInstrucTable", autoCalInstrucTable );
        autoCalInstrucTable.Name = "AutoCalInstrucTable";
        autoCalInstrucTable.Channels = Channels;
      }
      else
      {
        tableCollections.Add( "AutoCalInstrucTableVectorStar", autoCalInstrucTableVectorStar );
        autoCalInstrucTableVectorStar.Name = "AutoCalInstrucTableVectorStar";
        autoCalInstrucTableVectorStar.Channels = Channels;
      }

      // Every family gets the limit-line table, and it becomes the default active table further
      // down.
      tableCollections.Add( "LimitLineTable", limitLineTable );
      limitLineTable.Name = "LimitLineTable";
      limitLineTable.Channels = channels;

      // Krakatoa1 skips this block; its sweep and hardware tables are registered only in the
      // VesuviusT block below.
      if ( m_objectFactory.GetValleNor() != MTEnum.ValleNor.Krakatoa1 )
      {
        if ( m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa100 || m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa150 || m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa2 || m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa20T )
        {
          tableCollections.Add( "SegmentedSweepSetupTableKrakatoa", segmentedSweepSetupTableKrakatoa );
          segmentedSweepSetupTableKrakatoa.Name = "SegmentedSweepSetupTableKrakatoa";
          segmentedSweepSetupTableKrakatoa.Channels = channels;
          // Only Krakatoa100 registers its multi-source table here; the builder creates one for
          // Krakatoa150 as well, but that one is not registered here.
          if ( m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa100 )
          {
            tableCollections.Add( "MultiSourceTableKrakatoa", multiSouceTableKrakatoa );
            multiSouceTableKrakatoa.Name = "MultiSourceTableKrakatoa";
            multiSouceTableKrakatoa.Channels = channels;
          }
        }
        else
        {
          // Reached only for instruments outside the Krakatoa family, whose tables
          // InitializeComponent always creates.
          tableCollections.Add( "ProgramHardwareTable", programHardwareTable );
          programHardwareTable.Name = "ProgramHardwareTable";
          programHardwareTable.Channels = channels;
          tableCollections.Add( "SegmentedSweepSetupTableVectorStar", segmentedSweepSetupTableVectorStar );
          segmentedSweepSetupTableVectorStar.Name = "SegmentedSweepSetupTableVectorStar";
          segmentedSweepSetupTableVectorStar.Channels = channels;
          tableCollections.Add( "MultiSourceTableVectorStar", multiSouceTable );
          multiSouceTable.Name = "MultiSourceTableVectorStar";
          multiSouceTable.Channels = channels;
        }
      }

      // Manufacturing tables exist only when InitializeComponentForVesuvius was given
      // isManufacturing true, which requires this same setting.
      if ( InstrumentType == GUIEnum.InstrumentType.VesuviusT )
      {
        if ( m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa100 || m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa150 || m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa2 || m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa20T )
        {
          tableCollections.Add( "ProgramHardwareTableKrakatoa", programHardwareTableKrakatoa );
          programHardwareTableKrakatoa.Name = "ProgramHardwareTableKrakatoa";
          programHardwareTableKrakatoa.Channels = channels;
        }
        else if ( m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa1 )
        {
          tableCollections.Add( "ProgramHardwareTable", programHardwareTable );
          programHardwareTable.Name = "ProgramHardwareTable";
          programHardwareTable.Channels = channels;
          tableCollections.Add( "SegmentedSweepSetupTable", segmentedSweepSetupTable );
          segmentedSweepSetupTable.Name = "SegmentedSweepSetupTable";
          segmentedSweepSetupTable.Channels = channels;
        }
      }

      // Selects the limit-line table through the property, so activeTable is set before its
      // Visible is cleared.
      ActiveTableName = "LimitLineTable";
      activeTable.Visible = false;

      tablesCreated = true;

      // Only the limit-line table is given the shared system control at this point; if
      // SystemControl has not been set yet, null is passed.
      tableCollections["LimitLineTable"].SystemControl = SystemControl;
    }

    /// <summary>
    /// Write-only; pushes one filter to every table registered at the time of the call, so set it
    /// after InitializeController.
    /// </summary>
    public IFrontPanelKeyBoardFilter KeyBoardFilter
    {
      set
      {
        foreach (KeyValuePair<string, ITable> kvp in tableCollections)
        {
          kvp.Value.KeyBoardFilter = value;
        }
      }
    }

    /// <summary>
    /// Setting a name other than the single space looks it up in the dictionary and throws
    /// KeyNotFoundException if it is not registered; the single space only stores the name and
    /// keeps the current table.
    /// </summary>
    internal string ActiveTableName
    {

      get { return activeTableName; }
      set
      {
        activeTableName = value;
        if (value != " ")
        {
          activeTable = tableCollections[value];
        }
      }
    }

    internal SolriFen.DisplayComponents.DisplayController DisplayController
    {
      get
      {
        return displayController;
      }
      set
      {
        displayController = value;
      }
    }

    /// <summary>
    /// The DefaultValue attribute is designer metadata only; the field itself starts false.
    /// </summary>
    [DefaultValue( true )]
    public bool FrequencyBlanking
    {
      get
      {
        return frequencyBlanking;
      }

      // Before the tables exist the value is only stored; after that it goes to the active table
      // alone, and ChangeActiveTable copies it to each table as it becomes active.
      set
      {
        frequencyBlanking = value;
        if (tablesCreated)
          tableCollections[ActiveTableName].FrequencyBlanking = value; 
      }
    }

    public IChannelCollection Channels
    {

      get
      {
        return channels;
      }
      set 
      {
      	channels = value;
      }
      
    }

    /// <summary>
    /// Hands out the live dictionary, so changes made through it change what this controller looks
    /// up.
    /// </summary>
    public IDictionary<string, ITable> TableCollection
    {
      get
      {
        return tableCollections;
      }

    }

    public int TableCount
    {
      get
      {
        return ( tableCollections.Count );
      }
    }

    public IEnumerator<ITable> GetEnumerator()
    {
 
      {
        throw new Exception("The method or operation is not implemented.");
      }
    }

    /// <summary>
    /// The key must be a string or the cast throws InvalidCastException; the setter adds or
    /// replaces an entry but does not rename it, give it channels or add it to Controls.
    /// </summary>
    public ITable this[ object key ]
    {
      get
      {
        return tableCollections[ (string) key ];
      }
      set
      {
        tableCollections[ (string) key ] = value;
      }
    }

    /// <summary>
    /// Needs CreateTables to have run, because activeTable is null before then. It hides the
    /// current table, switches, shows the new one and copies the stored blanking flag to it. An
    /// unknown name throws after the old table is already hidden, and success is returned whenever
    /// no exception occurs.
    /// </summary>
    internal GUIEnum.PassFail ChangeActiveTable( string name )
    {
      activeTable.Visible = false;

      ActiveTableName = name;
      activeTable.Visible = true;
      activeTable.FrequencyBlanking = FrequencyBlanking;


      return ( GUIEnum.PassFail.Success );
    }

    /// <summary>
    /// Sets the opposite value first, so the final assignment is always a real change for the
    /// table's Visible property, even when it already had the requested state.
    /// </summary>
    internal GUIEnum.PassFail ChangeActiveTableVisible( bool isVisible )
    {
      activeTable.Visible = !isVisible;
      activeTable.Visible = isVisible;


      return ( GUIEnum.PassFail.Success );
    }
    /// <summary>
    /// Raises ShowTableEvent with the new value wrapped in OneParamEventArg&lt;bool&gt; only when
    /// the value really changes; setting the same value twice raises it once.
    /// </summary>
    public bool TableVisible
    {
      get
      {
        return tableVisible;
      }
      set
      {
        if ( value != tableVisible )
        {
          tableVisible = value;

          if ( ShowTableEvent != null )
          {
            ShowTableEvent( this, new OneParamEventArg<bool>( value ) );
          }
        }
      }
    }

    /// <summary>
    /// Reads and writes the static field, so this value is shared by all instances.
    /// </summary>
    public ISystemControl SystemControl
    {
      set
      {
        systemControl = value;
      }
      get
      {
        return systemControl;
      }
    }

    /// <summary>
    /// Disposes the designer container if there is one, then lets the base class dispose the
    /// control and its child tables.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if (disposing && ( components != null ))
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// Builds the five VectorStar-style tables. Each is docked to fill the same 597 by 150 area and
    /// starts hidden, so switching Visible decides which one the user sees.
    /// </summary>
    private void InitializeComponent()
    {
      this.multiSouceTable = new SolriFen.TablesDialogsComponents.Tables.MultiSouceTable();
      this.limitLineTable = new SolriFen.TablesDialogsComponents.Tables.LimitLineTable();
      this.segmentedSweepSetupTableVectorStar = new SolriFen.TablesDialogsComponents.VectorStarTables.SegmentedSweepSetupTableVectorStar();
      this.autoCalInstrucTableVectorStar = new SolriFen.TablesDialogsComponents.VectorStarTables.AutoCalInstrucTableVectorStar();
      this.programHardwareTable = new SolriFen.TablesDialogsComponents.Tables.ProgramHardwareTable();
      this.SuspendLayout();
      // 
      // multiSouceTable
      // 
      this.multiSouceTable.ActiveChannel = null;
      this.multiSouceTable.Channels = null;
      this.multiSouceTable.CurrentApp = null;
      this.multiSouceTable.DisplayController = null;
      this.multiSouceTable.Dock = System.Windows.Forms.DockStyle.Fill;
      this.multiSouceTable.FrequencyBlanking = false;
      this.multiSouceTable.Location = new System.Drawing.Point( 0, 0 );
      this.multiSouceTable.Name = "multiSouceTable";
      this.multiSouceTable.Size = new System.Drawing.Size( 597, 150 );
      this.multiSouceTable.SystemControl = null;
      this.multiSouceTable.TabIndex = 3;
      this.multiSouceTable.TableName = null;
      this.multiSouceTable.Visible = false;
      // 
      // limitLineTable
      // 
      this.limitLineTable.ActiveChannel = null;
      this.limitLineTable.Channels = null;
      this.limitLineTable.CurrentApp = null;
      this.limitLineTable.DisplayController = null;
      this.limitLineTable.Dock = System.Windows.Forms.DockStyle.Fill;
      this.limitLineTable.FrequencyBlanking = false;
      this.limitLineTable.Location = new System.Drawing.Point( 0, 0 );
      this.limitLineTable.Name = "limitLineTable";
      this.limitLineTable.Size = new System.Drawing.Size( 597, 150 );
      this.limitLineTable.SystemControl = null;
      this.limitLineTable.TabIndex = 1;
      this.limitLineTable.TableName = null;
      this.limitLineTable.Visible = false;
      // 
      // segmentedSweepSetupTable
      // 
      this.segmentedSweepSetupTableVectorStar.ActiveChannel = null;
      this.segmentedSweepSetupTableVectorStar.Channels = null;
      this.segmentedSweepSetupTableVectorStar.CurrentApp = null;
      this.segmentedSweepSetupTableVectorStar.DisplayController = null;
      this.segmentedSweepSetupTableVectorStar.Dock = System.Windows.Forms.DockStyle.Fill;
      this.segmentedSweepSetupTableVectorStar.FrequencyBlanking = false;
      this.segmentedSweepSetupTableVectorStar.Location = new System.Drawing.Point( 0, 0 );
      this.segmentedSweepSetupTableVectorStar.Name = "segmentedSweepSetupTable";
      this.segmentedSweepSetupTableVectorStar.SegSweepType = AC_MiddleTierPublic.MTEnum.SegSweepType.Idle;
      this.segmentedSweepSetupTableVectorStar.Size = new System.Drawing.Size( 597, 150 );
      this.segmentedSweepSetupTableVectorStar.SystemControl = null;
      this.segmentedSweepSetupTableVectorStar.TabIndex = 0;
      this.segmentedSweepSetupTableVectorStar.TableName = null;
      this.segmentedSweepSetupTableVectorStar.Visible = false;
      // 
      // autoCalInstrucTable
      // 
      this.autoCalInstrucTableVectorStar.ActiveChannel = null;
      this.autoCalInstrucTableVectorStar.AutoScroll = true;
      this.autoCalInstrucTableVectorStar.BackColor = System.Drawing.SystemColors.Control;
      this.autoCalInstrucTableVectorStar.Channels = null;
      this.autoCalInstrucTableVectorStar.CurrentApp = null;
      this.autoCalInstrucTableVectorStar.DisplayController = null;
      this.autoCalInstrucTableVectorStar.Dock = System.Windows.Forms.DockStyle.Fill;
      this.autoCalInstrucTableVectorStar.FrequencyBlanking = false;
      this.autoCalInstrucTableVectorStar.Location = new System.Drawing.Point( 0, 0 );
      this.autoCalInstrucTableVectorStar.Name = "autoCalInstrucTable";
      this.autoCalInstrucTableVectorStar.Size = new System.Drawing.Size( 597, 150 );
      this.autoCalInstrucTableVectorStar.SystemControl = null;
      this.autoCalInstrucTableVectorStar.TabIndex = 8;
      this.autoCalInstrucTableVectorStar.TableName = null;
      this.autoCalInstrucTableVectorStar.Visible = false;
      // 
      // programHardwareTable
      // 
      this.programHardwareTable.ActiveChannel = null;
      this.programHardwareTable.Channels = null;
      this.programHardwareTable.CurrentApp = null;
      this.programHardwareTable.DisplayController = null;
      this.programHardwareTable.Dock = System.Windows.Forms.DockStyle.Fill;
      this.programHardwareTable.FrequencyBlanking = false;
      this.programHardwareTable.HBSAAtten = new int[ 4 ];
      this.programHardwareTable.Location = new System.Drawing.Point( 0, 0 );
      this.programHardwareTable.Name = "programHardwareTable";
      this.programHardwareTable.ReadLatchAddress = MTEnum.ReadLatchAddressEnum.DefaultReadLatch;
      this.programHardwareTable.Size = new System.Drawing.Size( 597, 150 );
      this.programHardwareTable.SystemControl = null;
      this.programHardwareTable.TabIndex = 10;
      this.programHardwareTable.TableName = null;
      this.programHardwareTable.Visible = false;
      this.programHardwareTable.WriteLatchAddress = MTEnum.WriteLatchAddressEnum.DefaultWriteLatch;
      // 
      // TableController
      // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.programHardwareTable);
        this.Controls.Add(this.autoCalInstrucTableVectorStar);
        this.Controls.Add(this.multiSouceTable);
        this.Controls.Add(this.limitLineTable);
        this.Controls.Add(this.segmentedSweepSetupTableVectorStar);
        this.Name = "TableController";
        this.Size = new System.Drawing.Size(597, 150);
        this.ResumeLayout(false);   
     
    }

    /// <summary>
    /// Builds only the tables the current Krakatoa instrument needs, then configures them and adds
    /// them to Controls. Every later step tests the same instrument and flag conditions as the
    /// creation step, so a table is touched only if it was created.
    /// </summary>
    private void InitializeComponentForVesuvius( bool isManufacturing)
    {
      this.limitLineTable = new SolriFen.TablesDialogsComponents.Tables.LimitLineTable();
      // Krakatoa100 and 150 also get a multi-source table; Krakatoa2 and 20T get only the
      // segmented-sweep table here.
      if ( m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa100 || m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa150 || m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa2 || m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa20T )
      {
        if ( m_objectFactory.GetValleNor() != MTEnum.ValleNor.Krakatoa2 && m_objectFactory.GetValleNor() != MTEnum.ValleNor.Krakatoa20T )
          this.multiSouceTableKrakatoa = new SolriFen.TablesDialogsComponents.KrakatoaTables.MultiSouceTableKrakatoa();
        this.segmentedSweepSetupTableKrakatoa = new SolriFen.TablesDialogsComponents.KrakatoaTables.SegmentedSweepSetupTableKrakatoa();
      }
      // Manufacturing builds add a hardware table: the Krakatoa variant for 100/150/2/20T, and
      // otherwise (in practice Krakatoa1, the only other value routed here) the plain hardware
      // table plus the plain segmented-sweep table.
      if (isManufacturing)
      {
        if ( m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa100 || m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa150 || m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa2 || m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa20T)
        {
          this.programHardwareTableKrakatoa = new SolriFen.TablesDialogsComponents.KrakatoaTables.ProgramHardwareTableKrakatoa();
        }
        else
        {
          this.segmentedSweepSetupTable = new SolriFen.TablesDialogsComponents.Tables.SegmentedSweepSetupTable();
          if ( m_objectFactory.GetValleNor() != MTEnum.ValleNor.Krakatoa2 )
            this.programHardwareTable = new SolriFen.TablesDialogsComponents.Tables.ProgramHardwareTable();
        }
      }

      // Krakatoa1 uses the plain auto-cal table and the other four Krakatoa values use the
      // Krakatoa variant, matching the choice CreateTables makes when it registers them.
      if (m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa1)
        this.autoCalInstrucTable = new SolriFen.TablesDialogsComponents.Tables.AutoCalInstrucTable();
      else if ( m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa100 || m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa150 || m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa2 || m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa20T)
        this.autoCalInstrucTableKrakatoa = new SolriFen.TablesDialogsComponents.KrakatoaTables.AutoCalInstrucTableKrakatoa();
      // Layout is suspended while the tables are configured and added, and resumed without forcing
      // a layout pass at the end.
      this.SuspendLayout();
      // 
      // limitLineTable
      // 
      this.limitLineTable.ActiveChannel = null;
      this.limitLineTable.Channels = null;
      this.limitLineTable.CurrentApp = null;
      this.limitLineTable.DisplayController = null;
      this.limitLineTable.Dock = System.Windows.Forms.DockStyle.Fill;
      this.limitLineTable.FrequencyBlanking = false;
      this.limitLineTable.Location = new System.Drawing.Point( 0, 0 );
      this.limitLineTable.Name = "limitLineTable";
      this.limitLineTable.Size = new System.Drawing.Size( 597, 150 );
      this.limitLineTable.SystemControl = null;
      this.limitLineTable.TabIndex = 1;
      this.limitLineTable.TableName = null;
      this.limitLineTable.Visible = false;
      // 
      // programHardwareTable / segmentedSweepSetupTable
      // 
      if ( isManufacturing )
      {
        // Configures whichever hardware table the creation step built for this instrument.
        if ( m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa100 || m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa150 || m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa2 || m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa20T )
        {
          programHardwareTableKrakatoa.ActiveChannel = null;
          programHardwareTableKrakatoa.Channels = null;
          programHardwareTableKrakatoa.CurrentApp = null;
          programHardwareTableKrakatoa.DisplayController = null;
          programHardwareTableKrakatoa.Dock = System.Windows.Forms.DockStyle.Fill;
          programHardwareTableKrakatoa.FrequencyBlanking = false;
          programHardwareTableKrakatoa.HBSAAtten = new int[ 4 ];
          programHardwareTableKrakatoa.Location = new System.Drawing.Point(0, 0);
          programHardwareTableKrakatoa.Name = "programHardwareTableKrakatoa";
          programHardwareTableKrakatoa.ReadLatchAddress = MTEnum.ReadLatchAddressEnum.DefaultReadLatch;
          programHardwareTableKrakatoa.Size = new System.Drawing.Size(597, 150);
          programHardwareTableKrakatoa.SystemControl = null;
          programHardwareTableKrakatoa.TabIndex = 10;
          programHardwareTableKrakatoa.TableName = null;
          programHardwareTableKrakatoa.Visible = false;
          programHardwareTableKrakatoa.WriteLatchAddress = MTEnum.WriteLatchAddressEnum.DefaultWriteLatch;
        }
        else
        {
          if ( m_objectFactory.GetValleNor() != MTEnum.ValleNor.Krakatoa2 && m_objectFactory.GetValleNor() != MTEnum.ValleNor.Krakatoa20T )
          {
            this.programHardwareTable.ActiveChannel = null;
            this.programHardwareTable.Channels = null;
            this.programHardwareTable.CurrentApp = null;
            this.programHardwareTable.DisplayController = null;
            this.programHardwareTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.programHardwareTable.FrequencyBlanking = false;
            this.programHardwareTable.HBSAAtten = new int[ 4 ];
            this.programHardwareTable.Location = new System.Drawing.Point( 0, 0 );
            this.programHardwareTable.Name = "programHardwareTable";
            this.programHardwareTable.ReadLatchAddress = MTEnum.ReadLatchAddressEnum.DefaultReadLatch;
            this.programHardwareTable.Size = new System.Drawing.Size( 597, 150 );
            this.programHardwareTable.SystemControl = null;
            this.programHardwareTable.TabIndex = 10;
            this.programHardwareTable.TableName = null;
            this.programHardwareTable.Visible = false;
            this.programHardwareTable.WriteLatchAddress = MTEnum.WriteLatchAddressEnum.DefaultWriteLatch;
          }
          // Created together with the plain hardware table in the Krakatoa1 manufacturing case, so
          // this branch is safe to configure.
          this.segmentedSweepSetupTable.ActiveChannel = null;
          this.segmentedSweepSetupTable.Channels = null;
          this.segmentedSweepSetupTable.CurrentApp = null;
          this.segmentedSweepSetupTable.DisplayController = null;
          this.segmentedSweepSetupTable.Dock = System.Windows.Forms.DockStyle.Fill;
          this.segmentedSweepSetupTable.FrequencyBlanking = false;
          this.segmentedSweepSetupTable.Location = new System.Drawing.Point( 0, 0 );
          this.segmentedSweepSetupTable.Name = "segmentedSweepSetupTable";
          this.segmentedSweepSetupTable.SegSweepType = AC_MiddleTierPublic.MTEnum.SegSweepType.Idle;
          this.segmentedSweepSetupTable.Size = new System.Drawing.Size( 597, 150 );
          this.segmentedSweepSetupTable.SystemControl = null;
          this.segmentedSweepSetupTable.TabIndex = 0;
          this.segmentedSweepSetupTable.TableName = null;
          this.segmentedSweepSetupTable.Visible = false;
        }
      }

      // Same family test as the creation step; multi-source settings apply only to Krakatoa100 and
      // 150, the ones that created that table.
      if ( m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa100 || m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa150 || m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa2 || m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa20T )
      {
        if ( m_objectFactory.GetValleNor() != MTEnum.ValleNor.Krakatoa2 && m_objectFactory.GetValleNor() != MTEnum.ValleNor.Krakatoa20T )
        {
          this.multiSouceTableKrakatoa.ActiveChannel = null;
          this.multiSouceTableKrakatoa.Channels = null;
          this.multiSouceTableKrakatoa.CurrentApp = null;
          this.multiSouceTableKrakatoa.DisplayController = null;
          this.multiSouceTableKrakatoa.Dock = System.Windows.Forms.DockStyle.Fill;
          this.multiSouceTableKrakatoa.FrequencyBlanking = false;
          this.multiSouceTableKrakatoa.Location = new System.Drawing.Point(0, 0);
          this.multiSouceTableKrakatoa.Name = "multiSouceTable";
          this.multiSouceTableKrakatoa.Size = new System.Drawing.Size(597, 150);
          this.multiSouceTableKrakatoa.SystemControl = null;
          this.multiSouceTableKrakatoa.TabIndex = 3;
          this.multiSouceTableKrakatoa.TableName = null;
          this.multiSouceTableKrakatoa.Visible = false;
        }
        // 
        // autoCalInstrucTable
        // 
        this.autoCalInstrucTableKrakatoa.ActiveChannel = null;
        this.autoCalInstrucTableKrakatoa.AutoScroll = true;
        this.autoCalInstrucTableKrakatoa.BackColor = Color.FromKnownColor( KnownColor.Control );
        this.autoCalInstrucTableKrakatoa.Channels = null;
        this.autoCalInstrucTableKrakatoa.CurrentApp = null;
        this.autoCalInstrucTableKrakatoa.DisplayController = null;
        this.autoCalInstrucTableKrakatoa.Dock = System.Windows.Forms.DockStyle.Fill;
        this.autoCalInstrucTableKrakatoa.FrequencyBlanking = false;
        this.autoCalInstrucTableKrakatoa.Location = new System.Drawing.Point(0, 0);
        this.autoCalInstrucTableKrakatoa.Name = "autoCalInstrucTable";
        this.autoCalInstrucTableKrakatoa.Size = new System.Drawing.Size(597, 150);
        this.autoCalInstrucTableKrakatoa.SystemControl = null;
        this.autoCalInstrucTableKrakatoa.TabIndex = 8;
        this.autoCalInstrucTableKrakatoa.TableName = null;
        this.autoCalInstrucTableKrakatoa.Visible = false;
        // 
        // segmentedSweepSetupTable
        // 
        this.segmentedSweepSetupTableKrakatoa.ActiveChannel = null;
        this.segmentedSweepSetupTableKrakatoa.Channels = null;
        this.segmentedSweepSetupTableKrakatoa.CurrentApp = null;
        this.segmentedSweepSetupTableKrakatoa.DisplayController = null;
        this.segmentedSweepSetupTableKrakatoa.Dock = System.Windows.Forms.DockStyle.Fill;
        this.segmentedSweepSetupTableKrakatoa.FrequencyBlanking = false;
        this.segmentedSweepSetupTableKrakatoa.Location = new System.Drawing.Point( 0, 0 );
        this.segmentedSweepSetupTableKrakatoa.Name = "segmentedSweepSetupTable";
        this.segmentedSweepSetupTableKrakatoa.SegSweepType = AC_MiddleTierPublic.MTEnum.SegSweepType.Idle;
        this.segmentedSweepSetupTableKrakatoa.Size = new System.Drawing.Size( 597, 150 );
        this.segmentedSweepSetupTableKrakatoa.SystemControl = null;
        this.segmentedSweepSetupTableKrakatoa.TabIndex = 0;
        this.segmentedSweepSetupTableKrakatoa.TableName = null;
        this.segmentedSweepSetupTableKrakatoa.Visible = false;
      }
      // Krakatoa1 is the only value that created the plain auto-cal table.
      if ( m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa1 )
      {
        this.autoCalInstrucTable.ActiveChannel = null;
        this.autoCalInstrucTable.AutoScroll = true;
        this.autoCalInstrucTable.BackColor = System.Drawing.SystemColors.Control;
        this.autoCalInstrucTable.Channels = null;
        this.autoCalInstrucTable.CurrentApp = null;
        this.autoCalInstrucTable.DisplayController = null;
        this.autoCalInstrucTable.Dock = System.Windows.Forms.DockStyle.Fill;
        this.autoCalInstrucTable.FrequencyBlanking = false;
        this.autoCalInstrucTable.Location = new System.Drawing.Point( 0, 0 );
        this.autoCalInstrucTable.Name = "autoCalInstrucTable";
        this.autoCalInstrucTable.Size = new System.Drawing.Size( 597, 150 );
        this.autoCalInstrucTable.SystemControl = null;
        this.autoCalInstrucTable.TabIndex = 8;
        this.autoCalInstrucTable.TableName = null;
        this.autoCalInstrucTable.Visible = false;
      }
      // Adds the limit-line table first, then only the tables built above; the Name values set
      // here are later replaced by the dictionary keys in CreateTables.
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add( this.limitLineTable );
      if ( isManufacturing )
      {
        if ( m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa100 || m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa150 || m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa2 || m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa20T )
          this.Controls.Add( this.programHardwareTableKrakatoa );
        else
        {
          // Adds the plain sweep and hardware tables only for Krakatoa1, the case in which both
          // were created.
          if ( m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa1 )
          {
            this.Controls.Add( this.segmentedSweepSetupTable );
            if ( m_objectFactory.GetValleNor() != MTEnum.ValleNor.Krakatoa2 )
              this.Controls.Add( this.programHardwareTable );
          }
        }

      }

      // Adds the Krakatoa sweep table and auto-cal table for 100/150/2/20T, plus the multi-source
      // table only where it was created.
      if ( m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa100 || m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa150 || m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa2 || m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa20T )
      {
        this.Controls.Add( this.segmentedSweepSetupTableKrakatoa );
        if ( m_objectFactory.GetValleNor() != MTEnum.ValleNor.Krakatoa2 && m_objectFactory.GetValleNor() != MTEnum.ValleNor.Krakatoa20T )
          this.Controls.Add( this.multiSouceTableKrakatoa );
        this.Controls.Add( this.autoCalInstrucTableKrakatoa );
      }
      else if ( m_objectFactory.GetValleNor() == MTEnum.ValleNor.Krakatoa1 )
        this.Controls.Add( this.autoCalInstrucTable );
      this.Name = "TableController";
      this.Size = new System.Drawing.Size( 597, 150 );
      this.ResumeLayout( false );

    }
  }

}
