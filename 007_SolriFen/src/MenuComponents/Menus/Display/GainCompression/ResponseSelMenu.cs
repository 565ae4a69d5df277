/*
 * Lets the user choose which S-parameter (S11, S12, S21 or S22) is written to
 * ActiveTrace.MFGC.MeasurementParam, using four radio items in one group. A click maps the item's
 * Name to a ResponseEnum, writes it to the trace, commits and returns to the previous menu. The
 * responseEnum field mirrors that property. It is loaded when events are subscribed and kept
 * current by the MeasurementParamChangeEvent handler, and SetResponse turns it into the
 * highlighted item.
 */
using System;
using Pole = AC_MiddleTierPublic.MTEnum.PoleEnum;
using AC_MiddleTierPublic;



namespace SolriFen.MenuComponents.Menus.Display.GainCompression
{
    public partial class ResponseSelMenu : BaseMenuControl
    {
        public ResponseSelMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds the last response read from or written to MeasurementParam. HandleSubClick falls
        /// back on it when a clicked item's name matches no case.
        /// </summary>
        private MTEnum.ResponseEnum responseEnum;

        /// <summary>
        /// Marks only the item matching resp as active. A value outside the four cases leaves every
        /// item as it was.
        /// </summary>
        private void SetResponse(MTEnum.ResponseEnum resp)
        {
            switch (resp)
            {
                case MTEnum.ResponseEnum.S11:
                    s11Sel.ActiveItem = true;
                    break;
                case MTEnum.ResponseEnum.S12:
                    s12Sel.ActiveItem = true;
                    break;
                case MTEnum.ResponseEnum.S21:
                    s21Sel.ActiveItem = true;
                    break;
                case MTEnum.ResponseEnum.S22:
                    s22Sel.ActiveItem = true;
                    break;
            
            }
        }

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                string name = item.Name;
                // These strings must equal the Name values set in the designer (for example
                // "s21Sel"). An unmatched name skips every case and rewrites the previous
                // responseEnum.
                switch (name)
                {
                    case "s11Sel":
                        responseEnum = MTEnum.ResponseEnum.S11;
                        break;
                    case "s12Sel":
                        responseEnum = MTEnum.ResponseEnum.S12;
                        break;
                    case "s21Sel":
                        responseEnum = MTEnum.ResponseEnum.S21;
                        break;
                    case "s22Sel":
                        responseEnum = MTEnum.ResponseEnum.S22;
                        break;
                 }

                ActiveTrace.MFGC.MeasurementParam = responseEnum;

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // This runs even when the write above throws, so every click ends with a commit
                // and a return to the previous menu.
                this.SendCommit = true;
                this.ReturnToPrevMenu();
                
            }
            return;
        }

        protected override void updateLocalVariables()
        {
            this.responseEnum = ActiveTrace.MFGC.MeasurementParam;
            SetResponse(responseEnum);
           
            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                // Loads the current value before attaching the handler, so the highlighted item
                // matches the trace as soon as the menu is shown.
                this.updateLocalVariables();
                ActiveTrace.MFGC.MeasurementParamChangeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.ResponseEnum>>(MFGC_MeasurementParamChangeEvent);
            }
            else
            {
                // A new delegate for the same method and target still removes the one added on
                // subscribe, because delegate equality compares method and target.
                ActiveTrace.MFGC.MeasurementParamChangeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.ResponseEnum>>(MFGC_MeasurementParamChangeEvent);
            }
        }

        private void MFGC_MeasurementParamChangeEvent(object sender, ThreeParamEventArgs<MTEnum.ResponseEnum> e)
        {
            // Skips SetResponse when the reported value already equals responseEnum, so repeated
            // notifications of the same value do nothing.
            if (responseEnum != e.ParamValue)
            {
                responseEnum = e.ParamValue;
                SetResponse(responseEnum);
            }
        }
    }
}
