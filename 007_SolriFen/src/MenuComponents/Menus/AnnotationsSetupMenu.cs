/*
 * Show All and Hide All items set X axis annotation for every channel at once. Either click calls
 * setAllXAxisLabelOn, which stores the flag, pushes it to each channel and then to
 * SystemControl.ShowAnnotationXAxis. On each subscribe, updateLocalVariables marks the item that
 * matches the system setting, so the menu reflects the current state.
 */
#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using SolriFen.MenuComponents;
using SolriFen.Events;


#endregion Using directives

namespace SolriFen.MenuComponents.Menus
{
	/// <summary>
	/// Summary description for AnnotationsSetupMenu.
	/// </summary>
	public class AnnotationsSetupMenu : BaseMenuControl
	{
		private SubRMenuItem allXAxisLabelOffFunc;
        private ToolStripSeparator allXAxisLabelOffFuncSeparator;
		private SubRMenuItem allXAxisLabelOnFunc;
        /// <summary>
        /// Written on each Show/Hide click and read back only inside setAllXAxisLabelOn.
        /// </summary>
        private bool annotationXAxisAllChanIsOn = true;
        private System.ComponentModel.IContainer components = null;

		public AnnotationsSetupMenu()
		{
			InitializeComponent();
		}

        #region private methods

        #region Properties

        private bool AnnotationXAxisAllChan
        {
          get{return annotationXAxisAllChanIsOn;}
          set{annotationXAxisAllChanIsOn = value;}
        }

        #endregion Properties

        #region Event Handlers

        private void allXAxisLabelOn_Click(object sender, EventArgs e)
		{
			try
			{
                setAllXAxisLabelOn(true);
			}
			catch (Exception ex)
			{
				// The exception is only written to the console, so a failure part-way leaves
				// earlier channels already changed.
				Console.WriteLine(ex.Message);
			}		
		}

		private void allXAxisLabelOff_Click(object sender, EventArgs e)
		{
			try
			{
                setAllXAxisLabelOn(false);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}		
		}

        #endregion Event Handlers

        private void setAllXAxisLabelOn(bool value)
        {
            AnnotationXAxisAllChan = value;
            // The system flag is set after the loop, so it is reached only if every channel
            // assignment succeeds.
            for (int i = 0; i < Channels.Count; i++)
            {
                (Channels[i] as IChannel).AnnotationXAxisIsOn = AnnotationXAxisAllChan;
            }
            this.SystemControl.ShowAnnotationXAxis = value;
        }

        #endregion Private methods

        protected override void updateLocalVariables()
        {
            // Marks the item that matches the system setting, e.g. false marks Hide All; the other
            // item's ActiveItem is left as it is.
            if (this.SystemControl.ShowAnnotationXAxis)
                allXAxisLabelOnFunc.ActiveItem = true;
            else
                allXAxisLabelOffFunc.ActiveItem = true;
            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe)
		{
			base.SubscribeEvents(subscribe);

			if(subscribe)
			{
                // Refreshing on each subscribe lets changes made elsewhere show up when the menu
                // opens.
                updateLocalVariables();
			}
		}


        #region Windows Generated Code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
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
            this.allXAxisLabelOffFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.allXAxisLabelOffFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.allXAxisLabelOnFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.Size = new System.Drawing.Size(166, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allXAxisLabelOffFunc,
            this.allXAxisLabelOffFuncSeparator,
            this.allXAxisLabelOnFunc});
            this.rMenuStrip.Size = new System.Drawing.Size(166, 130);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(166, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(166, 542);
            // 
            // allXAxisLabelOffFunc
            // 
            this.allXAxisLabelOffFunc.ActiveItem = false;
            this.allXAxisLabelOffFunc.AutoSize = false;
            this.allXAxisLabelOffFunc.HasAssociatedTable = false;
            this.allXAxisLabelOffFunc.Name = "allXAxisLabelOffFunc";
            this.allXAxisLabelOffFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.allXAxisLabelOffFunc.ParamLabel = "Hide All";
            this.allXAxisLabelOffFunc.RadioGroupName = null;
            this.allXAxisLabelOffFunc.RadioSelected = false;
            this.allXAxisLabelOffFunc.Rollover = false;
            this.allXAxisLabelOffFunc.ShowChecked = false;
            this.allXAxisLabelOffFunc.ShowHasSubMenu = false;
            this.allXAxisLabelOffFunc.ShowRadio = true;
            this.allXAxisLabelOffFunc.Size = new System.Drawing.Size(198, 58);
            this.allXAxisLabelOffFunc.SubMenuName = null;
            this.allXAxisLabelOffFunc.TableName = null;
            this.allXAxisLabelOffFunc.Text = "Hide All";
            this.allXAxisLabelOffFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.allXAxisLabelOffFunc.Click += new System.EventHandler(this.allXAxisLabelOff_Click);
            // 
            // allXAxisLabelOffFuncSeparator
            // 
            this.allXAxisLabelOffFuncSeparator.Name = "allXAxisLabelOffFuncSeparator";
            this.allXAxisLabelOffFuncSeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // allXAxisLabelOnFunc
            // 
            this.allXAxisLabelOnFunc.ActiveItem = false;
            this.allXAxisLabelOnFunc.AutoSize = false;
            this.allXAxisLabelOnFunc.HasAssociatedTable = false;
            this.allXAxisLabelOnFunc.Name = "allXAxisLabelOnFunc";
            this.allXAxisLabelOnFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.allXAxisLabelOnFunc.ParamLabel = "Show All";
            this.allXAxisLabelOnFunc.RadioGroupName = null;
            this.allXAxisLabelOnFunc.RadioSelected = false;
            this.allXAxisLabelOnFunc.Rollover = false;
            this.allXAxisLabelOnFunc.ShowChecked = false;
            this.allXAxisLabelOnFunc.ShowHasSubMenu = false;
            this.allXAxisLabelOnFunc.ShowRadio = true;
            this.allXAxisLabelOnFunc.Size = new System.Drawing.Size(198, 58);
            this.allXAxisLabelOnFunc.SubMenuName = null;
            this.allXAxisLabelOnFunc.TableName = null;
            this.allXAxisLabelOnFunc.Text = "Show All";
            this.allXAxisLabelOnFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.allXAxisLabelOnFunc.Click += new System.EventHandler(this.allXAxisLabelOn_Click);
            // 
            // AnnotationsSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "AnnotationsSetupMenu";
            this.Size = new System.Drawing.Size(168, 618);
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

		#endregion
	}
}
