/*
 * Declares the contract for a pulse generator setup editor. It holds timing data (pri, burst
 * setup, a per-pulse delay and width list, and a burst count), generator identity, mode, polarity
 * and enable state. It also raises events when a numeric item is clicked, the text box should
 * hide, the graph needs updating, the name changes or the generator is enabled or disabled. Every
 * event except the hide-text-box one carries the generator name, which identifies the generator
 * that raised it.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using SolriFen.Events;
using SolriFen.TablesDialogsComponents.DialogItems;
using SolriFen.MenuComponents;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public interface IPulseGeneratorSetup
    {
        IPulseGeneratorBurstSetupVal BurstSetupVal { get; set; } 
        double Pri {get;set;}
        List<IPulseGeneratorSetupVal> PulseInfo { get; set; }
        event EventHandler<OneParamEventArg<MTEnum.PulseGeneratorName>> NumericItemClicked;
        event EventHandler<OneParamEventArg<bool>> HideTextBoxEvent;
        event EventHandler<OneParamEventArg<MTEnum.PulseGeneratorName>> UpdateGraphEvent;
        event EventHandler<OneParamEventArg<MTEnum.PulseGeneratorName>> DataGridNumericItemClicked;
        event EventHandler<TwoParamEventArgs<MTEnum.PulseGeneratorName, string>> NameChangeEvent;
        event EventHandler<TwoParamEventArgs<MTEnum.PulseGeneratorName, bool>> EnablePulseGeneratorEvent;

        TextBoxNumeric MActiveTextBox { get; }

        void SetAllCellToNonSelected();
        /// <summary>
        /// The flag selects subscribing or unsubscribing against the middle-tier generator, and a
        /// pr value is passed alongside.
        /// </summary>
        void Subscribe(bool subscribe, AC_MiddleTierPublic.IPulseGenerator gen, double pr);
        DataGridViewCell ActiveCell { get; }
        void ValidatePRIVal(double priInSec);
        void NumericValueChanged(NumericItemEvent args);
        decimal NumberOfBurst { get; set; }
        MTEnum.PulseGeneratorName GeneratorName { get; set; }
        bool EnablePulseGenerator { get; set; }
        bool InvertedPolarity { get; set; }
        string PulseGeneratorName { get; set; }
        MTEnum.PulseGeneratorMode GeneratorMode { get; set; }
        NumericRMenuItem GridSender { get; set; }

        bool ErrorFound { get; }
        
    }
}
