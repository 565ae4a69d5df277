using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace SolriFen.MenuComponents.Menus
{
    partial class SnpSetupMenu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.freqUnitLO = new SolriFen.MenuComponents.MenuLabel();
            this.freqUnitLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.gHzSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.gHzSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mHzSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.mHzSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.kHzSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.kHzSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.hzSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.hzSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.outputFmtGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.outputFormatLO = new SolriFen.MenuComponents.MenuLabel();
            this.outputFormatLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.linMagPhaseSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.linMagPhaseSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.logMagPhaseSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.logMagPhaseSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.realImagSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.realImagSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "SnP Files Setup";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.freqUnitLO,
            this.freqUnitLOSeparator,
            this.gHzSel,
            this.gHzSelSeparator,
            this.mHzSel,
            this.mHzSelSeparator,
            this.kHzSel,
            this.kHzSelSeparator,
            this.hzSel,
            this.hzSelSeparator,
            this.outputFmtGroupSeparator,
            this.outputFormatLO,
            this.outputFormatLOSeparator,
            this.linMagPhaseSel,
            this.linMagPhaseSelSeparator,
            this.logMagPhaseSel,
            this.logMagPhaseSelSeparator,
            this.realImagSel,
            this.realImagSelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 533);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // freqUnitLO
            // 
            this.freqUnitLO.AutoSize = false;
            this.freqUnitLO.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.freqUnitLO.ForeColor = System.Drawing.Color.Blue;
            this.freqUnitLO.Name = "freqUnitLO";
            this.freqUnitLO.ParamLabel = "Freq Units";
            this.freqUnitLO.Size = new System.Drawing.Size(196, 19);
            this.freqUnitLO.Text = "Freq Units";
            // 
            // freqUnitLOSeparator
            // 
            this.freqUnitLOSeparator.Name = "freqUnitLOSeparator";
            this.freqUnitLOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // gHzSel
            // 
            this.gHzSel.ActiveItem = false;
            this.gHzSel.AutoSize = false;
            this.gHzSel.HasAssociatedTable = false;
            this.gHzSel.IsRadio = true;
            this.gHzSel.Name = "gHzSel";
            this.gHzSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.gHzSel.ParamLabel = "GHz";
            this.gHzSel.RadioGroupName = "freqUnitGroup";
            this.gHzSel.RadioSelected = true;
            this.gHzSel.Rollover = false;
            this.gHzSel.ShowChecked = false;
            this.gHzSel.ShowHasSubMenu = false;
            this.gHzSel.Size = new System.Drawing.Size(198, 58);
            this.gHzSel.SubMenuName = null;
            this.gHzSel.TableName = null;
            this.gHzSel.Text = "GHz";
            this.gHzSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.gHzSel.Click += new System.EventHandler(this.gHzSel_Click);
            // 
            // gHzSelSeparator
            // 
            this.gHzSelSeparator.Name = "gHzSelSeparator";
            this.gHzSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // mHzSel
            // 
            this.mHzSel.ActiveItem = false;
            this.mHzSel.AutoSize = false;
            this.mHzSel.HasAssociatedTable = false;
            this.mHzSel.IsRadio = true;
            this.mHzSel.Name = "mHzSel";
            this.mHzSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mHzSel.ParamLabel = "MHz";
            this.mHzSel.RadioGroupName = "freqUnitGroup";
            this.mHzSel.RadioSelected = false;
            this.mHzSel.Rollover = false;
            this.mHzSel.ShowChecked = false;
            this.mHzSel.ShowHasSubMenu = false;
            this.mHzSel.Size = new System.Drawing.Size(198, 58);
            this.mHzSel.SubMenuName = null;
            this.mHzSel.TableName = null;
            this.mHzSel.Text = "MHz";
            this.mHzSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mHzSel.Click += new System.EventHandler(this.mHzSel_Click);
            // 
            // mHzSelSeparator
            // 
            this.mHzSelSeparator.Name = "mHzSelSeparator";
            this.mHzSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // kHzSel
            // 
            this.kHzSel.ActiveItem = false;
            this.kHzSel.AutoSize = false;
            this.kHzSel.HasAssociatedTable = false;
            this.kHzSel.IsRadio = true;
            this.kHzSel.Name = "kHzSel";
            this.kHzSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.kHzSel.ParamLabel = "kHz";
            this.kHzSel.RadioGroupName = "freqUnitGroup";
            this.kHzSel.RadioSelected = false;
            this.kHzSel.Rollover = false;
            this.kHzSel.ShowChecked = false;
            this.kHzSel.ShowHasSubMenu = false;
            this.kHzSel.Size = new System.Drawing.Size(198, 58);
            this.kHzSel.SubMenuName = null;
            this.kHzSel.TableName = null;
            this.kHzSel.Text = "kHz";
            this.kHzSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.kHzSel.Click += new System.EventHandler(this.kHzSel_Click);
            // 
            // kHzSelSeparator
            // 
            this.kHzSelSeparator.Name = "kHzSelSeparator";
            this.kHzSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // hzSel
            // 
            this.hzSel.ActiveItem = false;
            this.hzSel.AutoSize = false;
            this.hzSel.HasAssociatedTable = false;
            this.hzSel.IsRadio = true;
            this.hzSel.Name = "hzSel";
            this.hzSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.hzSel.ParamLabel = "Hz";
            this.hzSel.RadioGroupName = "freqUnitGroup";
            this.hzSel.RadioSelected = false;
            this.hzSel.Rollover = false;
            this.hzSel.ShowChecked = false;
            this.hzSel.ShowHasSubMenu = false;
            this.hzSel.Size = new System.Drawing.Size(198, 58);
            this.hzSel.SubMenuName = null;
            this.hzSel.TableName = null;
            this.hzSel.Text = "Hz";
            this.hzSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.hzSel.Click += new System.EventHandler(this.hzSel_Click);
            // 
            // hzSelSeparator
            // 
            this.hzSelSeparator.Name = "hzSelSeparator";
            this.hzSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // outputFmtGroupSeparator
            // 
            this.outputFmtGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.outputFmtGroupSeparator.Name = "outputFmtGroupSeparator";
            this.outputFmtGroupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // outputFormatLO
            // 
            this.outputFormatLO.AutoSize = false;
            this.outputFormatLO.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.outputFormatLO.ForeColor = System.Drawing.Color.Blue;
            this.outputFormatLO.Name = "outputFormatLO";
            this.outputFormatLO.ParamLabel = "Output Format";
            this.outputFormatLO.Size = new System.Drawing.Size(196, 19);
            this.outputFormatLO.Text = "Output Format";
            // 
            // outputFormatLOSeparator
            // 
            this.outputFormatLOSeparator.Name = "outputFormatLOSeparator";
            this.outputFormatLOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // linMagPhaseSel
            // 
            this.linMagPhaseSel.ActiveItem = false;
            this.linMagPhaseSel.AutoSize = false;
            this.linMagPhaseSel.HasAssociatedTable = false;
            this.linMagPhaseSel.IsRadio = true;
            this.linMagPhaseSel.Name = "linMagPhaseSel";
            this.linMagPhaseSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.linMagPhaseSel.ParamLabel = "Linear Mag & Phase";
            this.linMagPhaseSel.RadioGroupName = "outputFormatRadioGrp";
            this.linMagPhaseSel.RadioSelected = false;
            this.linMagPhaseSel.Rollover = false;
            this.linMagPhaseSel.ShowChecked = false;
            this.linMagPhaseSel.ShowHasSubMenu = false;
            this.linMagPhaseSel.Size = new System.Drawing.Size(198, 58);
            this.linMagPhaseSel.SubMenuName = null;
            this.linMagPhaseSel.TableName = null;
            this.linMagPhaseSel.Text = "Linear Mag & Phase";
            this.linMagPhaseSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.linMagPhaseSel.Click += new System.EventHandler(this.linMagPhaseSel_Click);
            // 
            // linMagPhaseSelSeparator
            // 
            this.linMagPhaseSelSeparator.Name = "linMagPhaseSelSeparator";
            this.linMagPhaseSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // logMagPhaseSel
            // 
            this.logMagPhaseSel.ActiveItem = false;
            this.logMagPhaseSel.AutoSize = false;
            this.logMagPhaseSel.HasAssociatedTable = false;
            this.logMagPhaseSel.IsRadio = true;
            this.logMagPhaseSel.Name = "logMagPhaseSel";
            this.logMagPhaseSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.logMagPhaseSel.ParamLabel = "Log Mag & Phase";
            this.logMagPhaseSel.RadioGroupName = "outputFormatRadioGrp";
            this.logMagPhaseSel.RadioSelected = false;
            this.logMagPhaseSel.Rollover = false;
            this.logMagPhaseSel.ShowChecked = false;
            this.logMagPhaseSel.ShowHasSubMenu = false;
            this.logMagPhaseSel.Size = new System.Drawing.Size(198, 58);
            this.logMagPhaseSel.SubMenuName = null;
            this.logMagPhaseSel.TableName = null;
            this.logMagPhaseSel.Text = "Log Mag & Phase";
            this.logMagPhaseSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.logMagPhaseSel.Click += new System.EventHandler(this.logMagPhaseSel_Click);
            // 
            // logMagPhaseSelSeparator
            // 
            this.logMagPhaseSelSeparator.Name = "logMagPhaseSelSeparator";
            this.logMagPhaseSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // realImagSel
            // 
            this.realImagSel.ActiveItem = false;
            this.realImagSel.AutoSize = false;
            this.realImagSel.HasAssociatedTable = false;
            this.realImagSel.IsRadio = true;
            this.realImagSel.Name = "realImagSel";
            this.realImagSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.realImagSel.ParamLabel = "Real & Imag";
            this.realImagSel.RadioGroupName = "outputFormatRadioGrp";
            this.realImagSel.RadioSelected = true;
            this.realImagSel.Rollover = false;
            this.realImagSel.ShowChecked = false;
            this.realImagSel.ShowHasSubMenu = false;
            this.realImagSel.Size = new System.Drawing.Size(198, 58);
            this.realImagSel.SubMenuName = null;
            this.realImagSel.TableName = null;
            this.realImagSel.Text = "Real & Imag";
            this.realImagSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.realImagSel.Click += new System.EventHandler(this.realImagSel_Click);
            // 
            // realImagSelSeparator
            // 
            this.realImagSelSeparator.Name = "realImagSelSeparator";
            this.realImagSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // SnpSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "SnpSetupMenu";
            this.Name = "SnpSetupMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "SnP Files Setup";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private MenuLabel freqUnitLO;
        private ToolStripSeparator freqUnitLOSeparator;
        private SubRMenuItem gHzSel;
        private ToolStripSeparator gHzSelSeparator;
        private SubRMenuItem mHzSel;
        private ToolStripSeparator mHzSelSeparator;
        private SubRMenuItem kHzSel;
        private ToolStripSeparator kHzSelSeparator;
        private SubRMenuItem hzSel;
        private ToolStripSeparator hzSelSeparator;
        private GroupSeparator outputFmtGroupSeparator;
        private MenuLabel outputFormatLO;
        private ToolStripSeparator outputFormatLOSeparator;
        private SubRMenuItem linMagPhaseSel;
        private ToolStripSeparator linMagPhaseSelSeparator;
        private SubRMenuItem logMagPhaseSel;
        private ToolStripSeparator logMagPhaseSelSeparator;
        private SubRMenuItem realImagSel;
        private ToolStripSeparator realImagSelSeparator;
    }
}
