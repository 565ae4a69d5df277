/*
 * Lets the user pick an OML module band, a VDI module band and a VDI module type, keeping two
 * copies of each choice: a staged value (the tmp fields) and a committed value exposed through the
 * public properties. Setting a staged property also checks the matching radio button, and each
 * button's CheckedChanged handler writes the staged property back, so the button state and staged
 * value follow each other. The constructor with arguments fills both copies from the caller. Apply
 * copies the staged values into the committed ones and Cancel only closes, so callers read
 * OmlBand, VdiBand and VdiModuleType after the dialog closes.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using AC_MiddleTier;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using static AC_MiddleTierPublic.TestSetConst;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
   public partial class ExtModuleSelectionDlg : BaseDialogControl
   {
      #region TestSetBand omlBand, TmpOmlBand {get ; set; }
      /// <summary>
      /// Committed OML band that callers read after the dialog closes; it changes only in the
      /// constructor and on Apply, never while the user clicks buttons.
      /// </summary>
      public TestSetBand OmlBand
      {
         get { return omlBand ; }
         internal set { omlBand = value;}
      }
      /// <summary>
      /// Starts as TS_10E_GHz and keeps that value when the parameterless constructor is used.
      /// </summary>
      private AC_MiddleTierPublic.TestSetConst.TestSetBand omlBand =
         TestSetConst.TestSetBand.TS_10E_GHz;

      // temporary storage for the oml band
      private AC_MiddleTierPublic.TestSetConst.TestSetBand TmpOmlBand
      {
         get
         {
            return tmpOmlBand;
         }
         // Stores the value first, then checks the button for that band, so the staged value and
         // the visible selection stay matched whether the change comes from code or from a click.
         set
         {
            tmpOmlBand = value;
            // A band with no case here is still stored in tmpOmlBand, but no button is changed, so
            // the screen can show a different module than the one Apply will commit.
            switch (value)
            {
               case TestSetBand.TS_10_GHz:
                  // Only assigns Checked when it is false, so a call made from the button's own
                  // CheckedChanged handler does not set it again.
                  if (!omlWR10.Checked)
                     omlWR10.Checked = true;
                  break;
               case TestSetBand.TS_10E_GHz:
                  if (!omlWR10E.Checked)
                     omlWR10E.Checked = true;
                  break;
               case TestSetBand.TS_12_GHz:
                  if (!omlWR12.Checked)
                     omlWR12.Checked = true;
                  break;
               case TestSetBand.TS_12E_GHz:
                  if (!omlWR12E.Checked)
                     omlWR12E.Checked = true;
                  break;
               case TestSetBand.TS_15_GHz:
                  if (!omlWR15.Checked)
                     omlWR15.Checked = true;
                  break;
               case TestSetBand.TS_3_GHz:
                  if (!omlWR3.Checked)
                     omlWR3.Checked = true;
                  break;
               case TestSetBand.TS_5_GHz:
                  if (!omlWR5.Checked)
                     omlWR5.Checked = true;
                  break;
               case TestSetBand.TS_6_GHz:
                  if (!omlWR6.Checked)
                     omlWR6.Checked = true;
                  break;
               case TestSetBand.TS_8_GHz:
                  if (!omlWR8.Checked)
                     omlWR8.Checked = true;
                  break;
            }
         }
      }
      /// <summary>
      /// Staged OML band, changed by TmpOmlBand as buttons are clicked and copied to omlBand only
      /// by okButton_Click.
      /// </summary>
      private AC_MiddleTierPublic.TestSetConst.TestSetBand tmpOmlBand =
         TestSetConst.TestSetBand.TS_10E_GHz;
      #endregion

      #region VDITestSetBand vdiBand, TmpVdiBand {get ; set; }
      /// <summary>
      /// Committed VDI band, read by callers after the dialog closes and written only by the
      /// constructor and Apply.
      /// </summary>
      public VDITestSetBand VdiBand
      {
         get { return vdiBand ; }
         internal set { vdiBand = value;}
      }
      private VDITestSetBand vdiBand = VDITestSetBand.TS_stmw_c10;

      /// <summary>
      /// Staged VDI band; its setter mirrors the OML one, checking the vdiWR button that matches
      /// the stored value.
      /// </summary>
      private VDITestSetBand TmpVdiBand
      {
         get
         {
            return tmpVdiBand;
         }
         set
         {
            tmpVdiBand = value;
            // Eleven cases, one per VDI button; any other value is stored but leaves every button
            // unchanged.
            switch (tmpVdiBand)
            {
               case VDITestSetBand.TS_stmw_c10:
                  if (!vdiWR10.Checked)
                     vdiWR10.Checked = true;
                  break;
               case VDITestSetBand.TS_stmw_c15:
                  if(!vdiWR15.Checked)
                     vdiWR15.Checked = true;
                  break;
               case VDITestSetBand.TS_stmw_c1:
                  if(!vdiWR1.Checked)
                     vdiWR1.Checked = true;
                  break;
               case VDITestSetBand.TS_stmw_c1p5:
                  if(!vdiWR1Pt5.Checked)
                     vdiWR1Pt5.Checked = true;
                  break;
               case VDITestSetBand.TS_stmw_c2p2:
                  if(!vdiWR2Pt2.Checked)
                     vdiWR2Pt2.Checked = true;
                  break;
               case VDITestSetBand.TS_stmw_c3p4:
                  if(!vdiWR3Pt4.Checked)
                     vdiWR3Pt4.Checked = true;
                  break;
               case VDITestSetBand.TS_stmw_c4p3:
                  if(!vdiWR4Pt3.Checked)
                     vdiWR4Pt3.Checked = true;
                  break;
               case VDITestSetBand.TS_stmw_c5p1:
                  if(!vdiWR5Pt1.Checked)
                     vdiWR5Pt1.Checked = true;
                  break;
               case VDITestSetBand.TS_stmw_c6p5:
                  if(!vdiWR6Pt5.Checked)
                     vdiWR6Pt5.Checked = true;
                  break;
               case VDITestSetBand.TS_stmw_c8:
                  if(!vdiWR8.Checked)
                     vdiWR8.Checked = true;
                  break;
               case VDITestSetBand.TS_stmw_c12:
                  if (!vdiWR12.Checked)
                     vdiWR12.Checked = true;
                  break;
            }
         }
      }
      private VDITestSetBand tmpVdiBand = VDITestSetBand.TS_stmw_c10;

      /// <summary>
      /// Committed and staged VDI module type, both defaulting to Vdi_Neg20Gen until the
      /// constructor or a click changes them.
      /// </summary>
      private VDIModuleType vdiModuleType = VDIModuleType.Vdi_Neg20Gen;
      private VDIModuleType tmpVdiModuleType = VDIModuleType.Vdi_Neg20Gen;

      #endregion
      
      /// <summary>
      /// Public, unlike the other staged properties, so outside code can change the staged type and
      /// the -20 G or -24 G button directly; the value still reaches VdiModuleType only through
      /// Apply.
      /// </summary>
      public VDIModuleType TmpVdiModuleType
      {
         get
         {
            return tmpVdiModuleType;}
         set
         {
            tmpVdiModuleType = value;
            switch (value)
            {
               case VDIModuleType.Vdi_Neg20Gen:
                  if (!vdiNeg20GSel.Checked)
                     vdiNeg20GSel.Checked = true;
                  break;
               case VDIModuleType.Vdi_Neg24Gen:
                  if (!vdiNeg24GSel.Checked)
                     vdiNeg24GSel.Checked = true;
                  break;
            }
         }
      }

      /// <summary>
      /// Committed VDI module type, written only by the constructor and okButton_Click.
      /// </summary>
      public VDIModuleType VdiModuleType
      {
         get
         {
            return vdiModuleType;
         }
         internal set
         { vdiModuleType = value; }
      }
      

      /// <summary>
      /// Does not call updateLocal, so nothing here checks a module button, while the staged fields
      /// keep their initializer defaults; pressing Apply commits those defaults.
      /// </summary>
      public ExtModuleSelectionDlg()
      {
         InitializeComponent();
         updateModuleNames();
      }
      /// <summary>
      /// Goes through the staged property setters rather than the fields, so each value also checks
      /// its button.
      /// </summary>
      void  updateLocal (TestSetBand omlSel, VDITestSetBand vdiSel, VDIModuleType vdiType)
      {
         TmpOmlBand = omlSel;
         TmpVdiBand = vdiSel;
         TmpVdiModuleType = vdiType;
      }
      /// <summary>
      /// InitializeComponent must run first, because every later step touches controls it creates.
      /// </summary>
      public ExtModuleSelectionDlg(bool isModular, TestSetBand omlSel,
                                   VDITestSetBand vdiSel, bool isOML, VDIModuleType vdiType)
      {
         InitializeComponent();
         // Tab pages are looked up by their Name, which is "omlTab" or "vdiTab" as set in
         // InitializeComponent; if a name is not found the tab control keeps its SelectedIndex of
         // 0.
         if (isOML)
         {
            if (extModTabCtrl.TabPages.ContainsKey("omlTab"))
            {
               extModTabCtrl.SelectedTab = extModTabCtrl.TabPages["omlTab"];
            }
         }
         else
         {
            if (extModTabCtrl.TabPages.ContainsKey("vdiTab"))
            {
               extModTabCtrl.SelectedTab = extModTabCtrl.TabPages["vdiTab"];
            }
         }
         
         // Must follow InitializeComponent, since it replaces the button text that
         // InitializeComponent sets.
         updateModuleNames();
         // The committed values are set before updateLocal; the CheckedChanged events that
         // updateLocal causes only touch staged fields, so these stay exactly as passed.
         omlBand = omlSel;
         vdiBand = vdiSel;
         vdiModuleType = vdiType;
         
         // For example, omlSel = TS_12_GHz: the setter stores it and checks omlWR12, its
         // CheckedChanged runs omlModule_CheckedChanged, which matches "omlWR12" and sets
         // TmpOmlBand to TS_12_GHz again; that nested setter finds omlWR12 already checked and
         // changes nothing.
         updateLocal(omlSel, vdiSel, vdiType);
      }

      /// <summary>
      /// Replaces every module button's text with a two-line label: the waveguide names on the
      /// first line and a frequency range on the second.
      /// </summary>
      private void updateModuleNames()
      {
         omlWR3.Text = " WR-03  /WM-864 " + Environment.NewLine +
            "  (220-325 GHz)";
         omlWR5.Text = " WR-05  /WM-1295" + Environment.NewLine +
             "  (140-220 GHz)";
         omlWR6.Text = " WR-06  /WM-1651" + Environment.NewLine +
             "  (110-170 GHz)";
         omlWR8.Text = " WR-08  /WM-2032" + Environment.NewLine +
             "  ( 90-140 GHz)";
         omlWR10.Text = " WR-10  /WM-2540" + Environment.NewLine +
             "  ( 75-110 GHz)"; // omlWR10 and omlWR10E are different bands
         omlWR10E.Text = " WR-10E /WM-2540" + Environment.NewLine +
             "  ( 67-110 GHz)";
         omlWR12.Text = " WR-12  /WM-3175" + Environment.NewLine +
             "  ( 60- 90 GHz)";
         omlWR12E.Text = " WR-12E /WM-3175" + Environment.NewLine +
             "  ( 56- 94 GHz)";
         omlWR15.Text = " WR-15  /WM-3810" + Environment.NewLine +
             "  ( 50- 75 GHz)";

         vdiWR1.Text = " WR-01  /WM-250 " + Environment.NewLine +
             "  (750-1100GHz)";
         vdiWR1Pt5.Text = " WR-01.5/WM-380 " + Environment.NewLine +
             "  (500-750 GHz)";

         vdiWR2Pt2.Text = " WR-02.2/WM-570 " + Environment.NewLine +
             "  (330-500 GHz)";

         vdiWR3Pt4.Text = " WR-03.4/WM-864 " + Environment.NewLine +
             "  (220-330 GHz)";

         vdiWR4Pt3.Text = " WR-04.3/WM-1092" + Environment.NewLine +
             "  (170-260 GHz)";

         vdiWR5Pt1.Text = " WR-05.1/WM-1295" + Environment.NewLine +
             "  (140-220 GHz)";

         vdiWR6Pt5.Text = " WR-06.5/WM-1651" + Environment.NewLine +
             "  (110-170 GHz)";
         vdiWR8.Text = " WR-08  /WM-2032" + Environment.NewLine +
             "  ( 90-140 GHz)";

         vdiWR10.Text = " WR-10  /WM-2540" + Environment.NewLine +
             "  ( 75-110 GHz)";

         vdiWR15.Text = " WR-15  /WM-3810" + Environment.NewLine +
             "  ( 50- 75 GHz)";

         vdiWR12.Text = " WR-12  /WM-3175" + Environment.NewLine +
             "  ( 60- 90 GHz)";
      }

      /// <summary>
      /// Leaves the committed properties untouched, so staged choices made since opening are
      /// dropped.
      /// </summary>
      private void cancelButton_Click(object sender, EventArgs e)
      {
         Close();
      }

      /// <summary>
      /// Set while the handler runs so that events raised by its own changes to Checked are
      /// skipped.
      /// </summary>
      bool insideOmlModuleCheckedChanged = false;
      /// <summary>
      /// Shared by all nine OML buttons; it picks the band by the sender's Name, so renaming a
      /// button in InitializeComponent needs the matching case changed here.
      /// </summary>
      private void omlModule_CheckedChanged(object sender, EventArgs e)
      {
         if (!insideOmlModuleCheckedChanged)
         {
            insideOmlModuleCheckedChanged = true;
            // The cast requires every control wired to this handler to be a RadioButton or a class
            // derived from it; any other sender throws here.
            RadioButton c = (RadioButton)sender;
            System.Diagnostics.Debug.Assert(c != null);
            switch (c.Name)
            {
               case "omlWR3":
                  // A button that has just been unchecked also raises CheckedChanged; this test
                  // makes sure only the newly checked button sets the staged band.
                  if (omlWR3.Checked)
                  {
                     TmpOmlBand = TestSetBand.TS_3_GHz;
                  }
                  break;
               case "omlWR5":
                  if (omlWR5.Checked)
                  {
                     TmpOmlBand = TestSetBand.TS_5_GHz;
                  }
                  break;
               case "omlWR6":
                  if (omlWR6.Checked)
                  {
                     TmpOmlBand = TestSetBand.TS_6_GHz;
                  }
                  break;
               case "omlWR8":
                  if (omlWR8.Checked)
                  {
                     TmpOmlBand = TestSetBand.TS_8_GHz;
                  }
                  break;
               case "omlWR10":
                  if (omlWR10.Checked)
                  {
                     TmpOmlBand = TestSetBand.TS_10_GHz;
                  }
                  break;
               case "omlWR10E":
                  if (omlWR10E.Checked)
                  {
                     TmpOmlBand = TestSetBand.TS_10E_GHz;
                  }
                  break;
               case "omlWR12":
                  if (omlWR12.Checked)
                  {
                     TmpOmlBand = TestSetBand.TS_12_GHz;
                  }
                  break;
               case "omlWR12E":
                  if (omlWR12E.Checked)
                  {
                     TmpOmlBand = TestSetBand.TS_12E_GHz;
                  }
                  break;
               case "omlWR15":
                  if (omlWR15.Checked)
                  {
                     TmpOmlBand = TestSetBand.TS_15_GHz;
                  }
                  break;
            }
            // Cleared at the end so the next click is handled; an exception inside the switch
            // would leave it set and block later events.
            insideOmlModuleCheckedChanged = false;
         }
      }
      bool insideVdiModuleCheckedChanged = false;
      /// <summary>
      /// Works like omlModule_CheckedChanged for the eleven VDI buttons, with its own flag so it
      /// can run while an OML or type handler is active.
      /// </summary>
      private void vdiModule_CheckedChanged(object sender, EventArgs e)
      {
         if (!insideVdiModuleCheckedChanged)
         {
            insideVdiModuleCheckedChanged = true;

            RadioButton c = (RadioButton)sender;
            System.Diagnostics.Debug.Assert(c != null);
            switch (c.Name)
            {
               case "vdiWR15":
                  if (vdiWR15.Checked) TmpVdiBand = VDITestSetBand.TS_stmw_c15;
                  break;
               case "vdiWR10":
                  if (vdiWR10.Checked) TmpVdiBand = VDITestSetBand.TS_stmw_c10;
                  break;
               case "vdiWR8":
                  if (vdiWR8.Checked) TmpVdiBand = VDITestSetBand.TS_stmw_c8;
                  break;
               case "vdiWR6Pt5":
                  if (vdiWR6Pt5.Checked) TmpVdiBand = VDITestSetBand.TS_stmw_c6p5;
                  break;
               case "vdiWR5Pt1":
                  if (vdiWR5Pt1.Checked) TmpVdiBand = VDITestSetBand.TS_stmw_c5p1;
                  break;
               case "vdiWR4Pt3":
                  if (vdiWR4Pt3.Checked) TmpVdiBand = VDITestSetBand.TS_stmw_c4p3;
                  break;
               case "vdiWR3Pt4":
                  if (vdiWR3Pt4.Checked) TmpVdiBand = VDITestSetBand.TS_stmw_c3p4;
                  break;
               case "vdiWR2Pt2":
                  if (vdiWR2Pt2.Checked) TmpVdiBand = VDITestSetBand.TS_stmw_c2p2;
                  break;
               case "vdiWR1Pt5":
                  if (vdiWR1Pt5.Checked) TmpVdiBand = VDITestSetBand.TS_stmw_c1p5;
                  break;
               case "vdiWR1":
                  if (vdiWR1.Checked) TmpVdiBand = VDITestSetBand.TS_stmw_c1;
                  break;
               case "vdiWR12":
                  if (vdiWR12.Checked)
                     TmpVdiBand = VDITestSetBand.TS_stmw_c12;
                  break;
            }
            insideVdiModuleCheckedChanged = false;
         }
      }
      
      
      /// <summary>
      /// Commits all three staged values whatever tab is showing, so choosing a VDI band and
      /// pressing Apply also commits the OML band staged at that time.
      /// </summary>
      private void okButton_Click(object sender, EventArgs e)
      {
         OmlBand = tmpOmlBand;
         VdiModuleType = tmpVdiModuleType;
         VdiBand = tmpVdiBand;
         Close();
      }
      
      bool insideVdiTypeCheckedChanged = false;
      /// <summary>
      /// Maps the -20 G and -24 G buttons to TmpVdiModuleType, using the same re-entry flag and
      /// Checked test as the module handlers.
      /// </summary>
      private void vdiTypeSel_CheckedChanged(object sender, EventArgs e)
      {
         if (!insideVdiTypeCheckedChanged)
         {
            insideVdiTypeCheckedChanged = true;
            RadioButton c = (RadioButton)sender;
            switch (c.Name)
            {
               case "vdiNeg24GSel":
                  if(vdiNeg24GSel.Checked)
                     TmpVdiModuleType = VDIModuleType.Vdi_Neg24Gen;
                  break;
               case "vdiNeg20GSel":
                  if(vdiNeg20GSel.Checked)
                     TmpVdiModuleType = VDIModuleType.Vdi_Neg20Gen;
                  break;
            }
            insideVdiTypeCheckedChanged = false;
         }
      }
   }
}
