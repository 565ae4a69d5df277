/*
 * Runs the numerator picker for a user-defined response as one radio group: an A item for the
 * driving port, sixteen B receiver items and a unity item. EnableDisableSelection shows only the
 * receivers present in the active channel's bit field. SetParamDef and HandleSubClick translate
 * between menu items and (channel kind, port) pairs, and a click stores its pair in
 * usrDefine.NumeratorParamDef. Channel and parameter events update the menu when the value or the
 * channel changes elsewhere.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;

using SolriFen.MenuComponents.Menus;

namespace SolriFen.MenuComponents.PoppyMenus
{
    public class UserDefinedNumeratorMenuPoppy : UserDefinedNumeratorMenu
    {

        const int MAX_NUM_SEL = 16;
        private SubRMenuItem srcSel;
        private ToolStripSeparator srcSelSeparator;
        /// <summary>
        /// Slot i is labelled "B(i+1)", so its index equals the zero-based receiver port, and each
        /// slot has its own separator.
        /// </summary>
        private SubRMenuItem[] rcvrSel;
        private ToolStripSeparator[] rcvrSelSeparator;

        /// <summary>
        /// Holds the pair last applied. (REFERENCE, 0xFF) is read as unity by SetParamDef and by
        /// HandleSubClick.
        /// </summary>
        private KeyValuePair<MeasChannelEnum, uint> paramDef = new KeyValuePair<MeasChannelEnum, uint>(MeasChannelEnum.REFERENCE, 0xFF);

        public UserDefinedNumeratorMenuPoppy()
        {
        }

        #region GUI methods

        protected override void EnableDisableSelection(ResponseEnum responseName)
        {
            UInt16 ReceiverPortsBitField = SystemControl.ChannelCollection.ActiveChannel.ReceiverPortsBitField;
            UInt16 receiverbitmask = (UInt16)(1 << (int)(usrDefine.DrivingPort));
            bool enabled = true;
            DisableAllSelection();

            //  Set A/B selections
            if (responseName == ResponseEnum.TransmissionSParam)
            {
                // DrivingPort counts from zero, so driving port 0 is labelled A1.
                srcSel.ParamLabel = "A" + (usrDefine.DrivingPort+1).ToString();

                //  Enable/Disable user receiver selection
                for (int i = 0; i < MAX_NUM_SEL; i++)
                {
                    // Each bit of the field controls one receiver slot, so a field of 0x000A shows
                    // only B2 and B4.
                    receiverbitmask = (UInt16)(1 << i);
                    enabled = ((ReceiverPortsBitField & receiverbitmask) != 0) ? true : false;

                    rcvrSel[i].Visible = enabled;
                    rcvrSelSeparator[i].Visible = enabled;
                }

                refAGroupSeparator.Visible = true;
                refBGroupSeparator.Visible = true;
                unitySel.Visible = true;
                unitySel.Enabled = true;
                unitySelSeparator.Visible = true;
                unityGroupSeparator.Visible = true;
            }
            else
            {
                HandleNumerVal();
            }
        }

        /// <summary>
        /// A REFERENCE key marks unity for 0xFF and the A item for any other value. A RECEIVER key
        /// indexes rcvrSel directly, so its value must stay below MAX_NUM_SEL. Other keys mark
        /// unity.
        /// </summary>
        private void SetParamDef(KeyValuePair<MeasChannelEnum, uint> val)
        {
            paramDef = val;
            if (paramDef.Key == MeasChannelEnum.REFERENCE)
            {
                if (paramDef.Value == 0xFF) unitySel.ActiveItem = true;
                else srcSel.ActiveItem = true;
            }
            else if (paramDef.Key == MeasChannelEnum.RECEIVER)
            {
                rcvrSel[paramDef.Value].ActiveItem = true;
            }
            else
            {
                unitySel.ActiveItem = true; //  DefaultUnity
            }
        }

        #endregion GUI methods

        #region Publiced methods

        /// <summary>
        /// The receiver label is parsed back into a port: "B5" becomes "5", then 4, giving
        /// (RECEIVER, 4). The A item gives (REFERENCE, DrivingPort), and unity keeps the default
        /// pair.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                KeyValuePair<MeasChannelEnum, uint> setNumerVal = new KeyValuePair<MeasChannelEnum, uint>(MeasChannelEnum.REFERENCE, 0xFF);

                switch (item.Name)
                {
                    case "srcSel":  //  Trans S param, set Numerator val to A port
                        setNumerVal = new KeyValuePair<MeasChannelEnum, uint>(MeasChannelEnum.REFERENCE, (uint)usrDefine.DrivingPort);
                        break;
                    case "unitySel": //  Unity S param, set Numerator val to UNITY
                        //  parameter is already default to UNITY, so just use it as is
                        break;
                    default: //  Receiver A or B S param, set Numerator val to Rcvr Port
                        if (item.ParamLabel.Contains("B"))
                        {
                            string paramLabel = item.ParamLabel;
                            string paramValue = paramLabel.Replace("B", "");
                            UInt32 rcvrPort = Convert.ToUInt32(paramValue) - 1;
                            setNumerVal = new KeyValuePair<MeasChannelEnum, uint>(MeasChannelEnum.RECEIVER, (uint)rcvrPort);
                        }
                        break;
                }

                // If the assignment is rejected with an IF bandwidth conflict, the message shows
                // 30Hz under an external 10 MHz reference and 10KHz otherwise. Other exceptions
                // are only logged.
                usrDefine.NumeratorParamDef = setNumerVal;
            }
            catch (VNAArgumentException exception)
            {
                //  Handle changing from Refletion to Transmission rule error
                if (exception.ErrorCode == ExceptionEnum.IFBW_VALUE_CONFLICT_WITH_CONNECTED_TRANSMISSION_PARAMETER)
                {
                    string freqVal = "10KHz";
                    if (SystemControl.TenMHzRefConnection == TenMHzReference.EXTERNAL)
                    {
                        freqVal = "30Hz";
                    }
                    MessageBox.Show("The IFBW must be >= " + freqVal + " before switching to a Transmission SParameter");
                }

                Console.WriteLine(exception.Message);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
            finally
            {
                // Placed in finally, so the commit flag is set and the menu returns even when the
                // assignment failed.
                SendCommit = true;
                ReturnToPrevMenu();
            }
        }

        #endregion Publiced methods

        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();

            SetParamDef(usrDefine.NumeratorParamDef);
        }

        /// <summary>
        /// Each true call adds handlers and each false call removes one, so the calls must stay
        /// balanced.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                SystemControl.ChannelCollection.ActiveChannelChangeEvent += new EventHandler(ActiveChannel_ChangeEvent);
                usrDefine.ResponseNumerEvent -= new EventHandler(usrDefine_ResponseNumerEvent);
                usrDefine.ResponseNumerParamDefEvent += new EventHandler(usrDefine_ResponseNumerParamDefEvent);
                    
            }
            else
            {
                SystemControl.ChannelCollection.ActiveChannelChangeEvent -= new EventHandler(ActiveChannel_ChangeEvent);
                usrDefine.ResponseNumerParamDefEvent -= new EventHandler(usrDefine_ResponseNumerParamDefEvent);
            }
        }

        private void ActiveChannel_ChangeEvent(object sender, EventArgs e)
        {
            EnableDisableSelection(usrDefine.ParamName);
        }

        /// <summary>
        /// The stored pair is compared first so that an unchanged value does not re-mark the radio
        /// group.
        /// </summary>
        void usrDefine_ResponseNumerParamDefEvent(object sender, EventArgs e)
        {
            OneParamEventArg<KeyValuePair<MeasChannelEnum, uint>> paramDefEvent = (OneParamEventArg<KeyValuePair<MeasChannelEnum, uint>>)e;
            if (paramDef.Key != paramDefEvent.Arg1.Key || paramDef.Value != paramDefEvent.Arg1.Value)
            {
                SetParamDef(paramDefEvent.Arg1);
            }
        }

        /// <summary>
        /// Rebuilds the strip in display order: A item, then the receiver pairs between the base
        /// class's A and B group separators, then unity. All of these items share the
        /// NumeratorSelection radio group, and the receivers stay hidden until
        /// EnableDisableSelection shows them.
        /// </summary>
        protected override void InitializeComponent()
        {
            base.InitializeComponent();

            //  Initialize the Numerator Selections dynamically
            this.srcSel = new SubRMenuItem();
            this.srcSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rcvrSel = new SubRMenuItem[MAX_NUM_SEL];
            this.rcvrSelSeparator = new System.Windows.Forms.ToolStripSeparator[MAX_NUM_SEL];

            for (int i = 0; i < MAX_NUM_SEL; i++)
            {
                this.rcvrSel[i] = new SubRMenuItem();
                this.rcvrSelSeparator[i] = new System.Windows.Forms.ToolStripSeparator();
            }

            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // rMenuStrip
            //
            rMenuStrip.Items.Clear();
            rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            srcSel,
            srcSelSeparator,
            refAGroupSeparator});
            for (int i = 0; i < MAX_NUM_SEL; i++)
            {
                rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {                   
                    rcvrSel[i],
                    rcvrSelSeparator[i]
                });
            }
            rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            refBGroupSeparator,
            unitySel,
            unitySelSeparator,
            unityGroupSeparator});

            rMenuStrip.Size = new System.Drawing.Size(165, 806);

            //  
            //  srcSel
            //                 
            this.srcSel.ActiveItem = false;
            this.srcSel.AutoSize = false;
            this.srcSel.HasAssociatedTable = false;
            this.srcSel.IsRadio = true;
            this.srcSel.Name = "srcSel";
            this.srcSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.srcSel.ParamLabel = "AY";
            this.srcSel.RadioGroupName = "NumeratorSelection";
            this.srcSel.RadioSelected = false;
            this.srcSel.ShowChecked = false;
            this.srcSel.ShowHasSubMenu = false;
            this.srcSel.Size = new System.Drawing.Size(198, 58);
            this.srcSel.SubMenuName = null;
            this.srcSel.TableName = null;
            this.srcSel.Text = "AY";
            this.srcSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // srcSelSeparator
            // 
            this.srcSelSeparator.Name = "srcSelSeparator";
            this.srcSelSeparator.Size = new System.Drawing.Size(180, 6);
                       
            //
            //  rcvrSel
            //
            for (int i = 0; i < MAX_NUM_SEL; i++)
            {
                this.rcvrSel[i].ActiveItem = false;
                this.rcvrSel[i].AutoSize = false;
                this.rcvrSel[i].HasAssociatedTable = false;
                this.rcvrSel[i].IsRadio = true;
                this.rcvrSel[i].Name = "rcvrSel[" + i + "]";
                this.rcvrSel[i].Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                this.rcvrSel[i].ParamLabel = "B" + (i + 1).ToString();
                this.rcvrSel[i].RadioGroupName = "NumeratorSelection";
                this.rcvrSel[i].RadioSelected = false;
                this.rcvrSel[i].Rollover = false;
                this.rcvrSel[i].ShowChecked = false;
                this.rcvrSel[i].ShowHasSubMenu = false;
                this.rcvrSel[i].ShowRadio = true;
                this.rcvrSel[i].Size = new System.Drawing.Size(198, 58);
                this.rcvrSel[i].SubMenuName = null;
                this.rcvrSel[i].TableName = null;
                this.rcvrSel[i].Text = "BX";
                this.rcvrSel[i].TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                this.rcvrSel[i].Visible = false;
                // 
                // rcvrSelSeparator
                // 
                this.rcvrSelSeparator[i].Name = "rcvrSelSeparator[" + i + "]";
                this.rcvrSelSeparator[i].Size = new System.Drawing.Size(163, 6);
                this.rcvrSelSeparator[i].Visible = false;
            }

            this.MenuName = "UserDefinedNumeratorMenuPoppy";
            this.Name = "UserDefinedNumeratorMenuPoppy";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
