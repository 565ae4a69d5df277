/*
 * A calibration sub-menu whose radio items pick the calibration method. The constructor changes
 * the labels and hides the LRL/LRM item depending on the model value it is given. A click in
 * HandleSubClick writes the chosen method to MTCalibrator.CalMethod, then commits and returns to
 * the previous menu whether or not the write succeeded. The radio highlight is driven by the
 * overridden CalMethod and LineType setters, which call updateLocalVariables after the base
 * setter. The CalType setter enables LRL/LRM only for four two-port calibration types.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AC_MiddleTierPublic;


namespace SolriFen.MenuComponents.Menus
{
	/// <summary>
	/// Menu for selecting the calibration method.
	/// </summary>
	public class RFCalCalMethodMenu : BaseRFCal
	{

       
        /// <summary>
        /// Fixed at construction; it only decides the labels and whether LRL/LRM is shown.
        /// </summary>
        private MTEnum.ValleNor m_ValleNor;

        private SubRMenuItem standardFunc;
        private System.Windows.Forms.ToolStripSeparator standardFuncSeparator;
        private SubRMenuItem offsetShortFunc;
        private System.Windows.Forms.ToolStripSeparator offsetShortFuncSeparator;
        private SubRMenuItem tripleOffsetShortFunc;
        private System.Windows.Forms.ToolStripSeparator tripleOffsetShortSeparator;
        private GroupSeparator standardGroupSeparator1;
        private SubRMenuItem LRL_LRMFunc;
        private System.Windows.Forms.ToolStripSeparator LRL_LRMFuncSeparator;
        private GroupSeparator standardGroupSeparator2;


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public RFCalCalMethodMenu( MTEnum.ValleNor valleNor)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            this.m_ValleNor = valleNor;
            this.MenuType = GUIEnum.CalPerformMenuType.None;

            // Default two-line labels replacing the designer's single-line ones; the M9364A branch
            // below overrides them.
            this.tripleOffsetShortFunc.ParamLabel = "Triple Offset" + System.Environment.NewLine + "Short (SSST)";
            this.offsetShortFunc.ParamLabel = "Offset Short" + System.Environment.NewLine +"(SSLT)";

            // M9364A gets the SOL, SSS and SSL labels, while M9363A keeps the SSST and SSLT labels
            // with SOLT; both hide LRL/LRM and its separator.
            if (this.m_ValleNor == MTEnum.ValleNor.M9363A || this.m_ValleNor == MTEnum.ValleNor.M9364A)
            {
                if (this.m_ValleNor == MTEnum.ValleNor.M9364A)
                {
                    this.standardFunc.ParamLabel = "SOL";
                    this.tripleOffsetShortFunc.ParamLabel = "Triple Offset" + System.Environment.NewLine + "Short (SSS)";
                    this.offsetShortFunc.ParamLabel = "Offset Short" + System.Environment.NewLine + "(SSL)";
                }
                else
                {
                    this.standardFunc.ParamLabel = "SOLT";
                }
                this.LRL_LRMFunc.Visible = false;
                this.LRL_LRMFuncSeparator.Visible = false;
            }

		}

       

        /// <summary>
        /// The setter refreshes the radio selection so it follows the method stored in the base
        /// class.
        /// </summary>
        protected override MTEnum.CalMethod CalMethod
        { 
            get
            {
                return base.CalMethod;
            }
            set
            {
                base.CalMethod = value;
                this.updateLocalVariables();
            }
        }
        protected override MTEnum.LineType LineType
        {
            get
            {
                return base.LineType;
            }
            set
            {
                base.LineType = value;
                this.updateLocalVariables();
            }
        }


        /// <summary>
        /// Only computes the flag: true for the four listed two-port types and false for every
        /// other type.
        /// </summary>
        private bool SetLRL_LRMEnabled(MTEnum.CalType xcal)
        {
            bool enabled = false;

            switch (xcal)
            {
                case MTEnum.CalType.TwoPort_TOSMandadapter:
                case MTEnum.CalType.TwoPort_TSOLandadapter:
                case MTEnum.CalType.TwoPort_TRLandadapter:
                case MTEnum.CalType.TwoPort_Normalization_Four_Receivers:
                    enabled = true;
                    break;
                default:
                    enabled = false;
                    break;
            }
            return enabled;
        }
        protected override MTEnum.CalType CalType
        {
            get
            {
                return base.CalType;
            }
            set
            {
                base.CalType = value;
                // Changes only Enabled; on models where the constructor hid the item it stays
                // hidden.
                this.LRL_LRMFunc.Enabled = this.SetLRL_LRMEnabled(value);

            }

        }

        /// <summary>
        /// Only the four method items change anything; an unknown name still reaches the finally
        /// block.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            string name = item.Name;
            
            try
            {

                switch (name)
                {



                    case "standardFunc":
                        this.MTCalibrator.CalMethod = AC_MiddleTierPublic.MTEnum.CalMethod.Normal;
                        break;
                    case "offsetShortFunc":
                        this.MTCalibrator.CalMethod = AC_MiddleTierPublic.MTEnum.CalMethod.OffsetShort;
                        break;
                    case "tripleOffsetShortFunc":
                        this.MTCalibrator.CalMethod = AC_MiddleTierPublic.MTEnum.CalMethod.TripleOffsetShort;
                        break;
                    case "LRL_LRMFunc":
                        this.MTCalibrator.CalMethod = AC_MiddleTierPublic.MTEnum.CalMethod.LRLorLRM;
                        break;

                    default:
                        break;

                }
            }
            catch (Exception ff)
            {
                // A failed write is only printed to the console; the user still leaves the menu.
                Console.WriteLine(ff.Message);
            }
            finally
            {
                // Commit and return happen on every click, including a failed write or an unknown
                // name.
                this.SendCommit = true;
                this.ReturnToPrevMenu();
            }
        }

        override protected void updateLocalVariables()
        {

            this.updateCalMethodSelection();

        }

        /// <summary>
        /// UseSaved shows as the standard item and TwoPortNormByParameter as LRL/LRM; any method
        /// not listed falls back to standard.
        /// </summary>
        private void updateCalMethodSelection()
        {
            switch (this.CalMethod)
            {
                case MTEnum.CalMethod.Normal:
                case MTEnum.CalMethod.UseSaved:
                    this.standardFunc.RadioSelected = true;

                    break;
                case MTEnum.CalMethod.OffsetShort:
                    this.offsetShortFunc.RadioSelected = true;

                    break;
                case MTEnum.CalMethod.TripleOffsetShort:
                    this.tripleOffsetShortFunc.RadioSelected = true;

                    break;
                case MTEnum.CalMethod.LRLorLRM:
                case MTEnum.CalMethod.TwoPortNormByParameter:
                    this.LRL_LRMFunc.RadioSelected = true;
                    break;
                default:
                    this.standardFunc.RadioSelected = true;
                    break;

            }
        }

        override protected void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                // Refreshes the highlight when the menu starts listening, so it reflects the
                // current method.
                this.updateLocalVariables();
            }

        }
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only when disposing is true.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.standardFunc = new SubRMenuItem();
            this.standardFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.offsetShortFunc = new SubRMenuItem();
            this.offsetShortFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.tripleOffsetShortFunc = new SubRMenuItem();
            this.tripleOffsetShortSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.standardGroupSeparator1 = new GroupSeparator();
            this.LRL_LRMFunc = new SubRMenuItem();
            this.LRL_LRMFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.standardGroupSeparator2 = new GroupSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Cal Method";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.standardFunc,
            this.standardFuncSeparator,
            this.offsetShortFunc,
            this.offsetShortFuncSeparator,
            this.tripleOffsetShortFunc,
            this.tripleOffsetShortSeparator,
            this.standardGroupSeparator1,
            this.standardGroupSeparator2,
            this.LRL_LRMFunc,
            this.LRL_LRMFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 282);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
            // 
            // standardFunc
            // 
            this.standardFunc.ActiveItem = false;
            this.standardFunc.AutoSize = false;
            this.standardFunc.HasAssociatedTable = false;
            this.standardFunc.IsRadio = true;
            this.standardFunc.Name = "standardFunc";
            this.standardFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.standardFunc.ParamLabel = "SOLT/SOLR";
            this.standardFunc.RadioGroupName = "calMethod";
            this.standardFunc.RadioSelected = true;
            this.standardFunc.Rollover = false;
            this.standardFunc.ShowChecked = false;
            this.standardFunc.ShowHasSubMenu = false;
            this.standardFunc.ShowRadio = true;
            this.standardFunc.Size = new System.Drawing.Size(198, 58);
            this.standardFunc.SubMenuName = null;
            this.standardFunc.TableName = null;
            this.standardFunc.Text = "SOLT/SOLR";
            this.standardFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // standardFuncSeparator
            // 
            this.standardFuncSeparator.Name = "standardFuncSeparator";
            this.standardFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // offsetShortFunc
            // 
            this.offsetShortFunc.ActiveItem = false;
            this.offsetShortFunc.AutoSize = false;
            this.offsetShortFunc.HasAssociatedTable = false;
            this.offsetShortFunc.IsRadio = true;
            this.offsetShortFunc.Name = "offsetShortFunc";
            this.offsetShortFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.offsetShortFunc.ParamLabel = "Offset Short (SSLT)";
            this.offsetShortFunc.RadioGroupName = "calMethod";
            this.offsetShortFunc.RadioSelected = false;
            this.offsetShortFunc.Rollover = false;
            this.offsetShortFunc.ShowChecked = false;
            this.offsetShortFunc.ShowHasSubMenu = false;
            this.offsetShortFunc.ShowRadio = true;
            this.offsetShortFunc.Size = new System.Drawing.Size(198, 58);
            this.offsetShortFunc.SubMenuName = null;
            this.offsetShortFunc.TableName = null;
            this.offsetShortFunc.Text = "Offset Short (SSLT)";
            this.offsetShortFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.offsetShortFunc.Visible = true;
            // 
            // offsetShortFuncSeparator
            // 
            this.offsetShortFuncSeparator.Name = "offsetShortFuncSeparator";
            this.offsetShortFuncSeparator.Size = new System.Drawing.Size(196, 6);
            this.offsetShortFuncSeparator.Visible = true;
            // 
            // tripleOffsetShortFunc
            // 
            this.tripleOffsetShortFunc.ActiveItem = false;
            this.tripleOffsetShortFunc.AutoSize = false;
            this.tripleOffsetShortFunc.HasAssociatedTable = false;
            this.tripleOffsetShortFunc.IsRadio = true;
            this.tripleOffsetShortFunc.Name = "tripleOffsetShortFunc";
            this.tripleOffsetShortFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tripleOffsetShortFunc.ParamLabel = "Triple Offset Short";
            this.tripleOffsetShortFunc.RadioGroupName = "calMethod";
            this.tripleOffsetShortFunc.RadioSelected = false;
            this.tripleOffsetShortFunc.Rollover = false;
            this.tripleOffsetShortFunc.ShowChecked = false;
            this.tripleOffsetShortFunc.ShowHasSubMenu = false;
            this.tripleOffsetShortFunc.ShowRadio = true;
            this.tripleOffsetShortFunc.Size = new System.Drawing.Size(198, 58);
            this.tripleOffsetShortFunc.SubMenuName = null;
            this.tripleOffsetShortFunc.TableName = null;
            this.tripleOffsetShortFunc.Text = "Triple Offset Short";
            this.tripleOffsetShortFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.tripleOffsetShortFunc.Visible = true;
            // 
            // tripleOffsetShortSeparator
            // 
            this.tripleOffsetShortSeparator.Name = "tripleOffsetShortSeparator";
            this.tripleOffsetShortSeparator.Size = new System.Drawing.Size(196, 6);
            this.tripleOffsetShortSeparator.Visible = true;
            // 
            // standardGroupSeparator1
            // 
            this.standardGroupSeparator1.LineColor = System.Drawing.Color.DarkBlue;
            this.standardGroupSeparator1.Name = "standardGroupSeparator1";
            this.standardGroupSeparator1.Size = new System.Drawing.Size(196, 6);
            this.standardGroupSeparator1.Visible = false;
            // 
            // LRL_LRMFunc
            // 
            this.LRL_LRMFunc.ActiveItem = false;
            this.LRL_LRMFunc.AutoSize = false;
            this.LRL_LRMFunc.HasAssociatedTable = false;
            this.LRL_LRMFunc.IsRadio = true;
            this.LRL_LRMFunc.Name = "LRL_LRMFunc";
            this.LRL_LRMFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.LRL_LRMFunc.ParamLabel = "LRL/LRM";
            this.LRL_LRMFunc.RadioGroupName = "calMethod";
            this.LRL_LRMFunc.RadioSelected = false;
            this.LRL_LRMFunc.Rollover = false;
            this.LRL_LRMFunc.ShowChecked = false;
            this.LRL_LRMFunc.ShowHasSubMenu = false;
            this.LRL_LRMFunc.ShowRadio = true;
            this.LRL_LRMFunc.Size = new System.Drawing.Size(198, 58);
            this.LRL_LRMFunc.SubMenuName = null;
            this.LRL_LRMFunc.TableName = null;
            this.LRL_LRMFunc.Text = "LRL/LRM";
            this.LRL_LRMFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // LRL_LRMFuncSeparator
            // 
            this.LRL_LRMFuncSeparator.Name = "LRL_LRMFuncSeparator";
            this.LRL_LRMFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // standardGroupSeparator2
            // 
            this.standardGroupSeparator2.LineColor = System.Drawing.Color.DarkBlue;
            this.standardGroupSeparator2.Name = "standardGroupSeparator2";
            this.standardGroupSeparator2.Size = new System.Drawing.Size(196, 6);
            // 
            // RFCalCalMethodMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalCalMethodMenu";
            this.Name = "RFCalCalMethodMenu";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "Cal Method";
            this.TypeOfMenu = GUIEnum.MenuType.RFCalPerform;
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion



    }
}
