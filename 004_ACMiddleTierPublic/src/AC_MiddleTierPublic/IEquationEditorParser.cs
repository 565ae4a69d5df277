using System;
using System.Collections.Generic;

using CenterSpace.NMath.Core;

namespace AC_MiddleTierPublic
{
      /// <summary>
      /// Parses, validates and stores the equation for one trace. It also exposes sub-equations and
      /// buffered subset data.
      /// </summary>
      public interface IEquationEditorParser
       {
        event EventHandler<OneParamEventArg<String>> EquationChangedEvent;

        /// <summary>
        /// Selects the trace the equation is attached to.
        /// </summary>
        MTEnum.TraceEnum TraceNum { get; set; }

        /// <summary>
        /// Set() - if value is a valid equation, saves to file path and equation,
        /// in a later callback to validate, then sets the passed parameter
        /// displayed equation to the initial equation since it is valid; otherwise,
        /// doesn't do anything and sets the passed parameter
        /// displayedEquation to "".  Get() - if parser is valid, returns a formatted
        /// version of the class internal equation; otherwise, returns "".
        /// </summary>
        string Equation { get; set; }

         /// <summary>
        /// If this method returns false, the equation needs
        /// clearing by the user - it's important that the
        /// user be informed that this is the case.
         /// If this method returns true (like at startup), the equation editor state
         /// is "ready" - that means the stop flag will be reset, the equation, fsp,
         /// fsp_list, new_fsp_list and op_list will be clean.
         /// Also, the options of changing preselector, changing display model, changing modulation dependency
         /// and changing the trace will not be possible since the "ready" method will be running in a
         /// separate thread from the main GUI thread. Once this "ready" method has exited this thread,
         /// the state of the equation editor will be able to be changed by the user through the 
         /// GUI and by changing the display model.
        /// </summary>
        /// <returns></returns>
        bool Validate();

        /// <summary>
        /// This method should be used to retrieve the equation status.
        /// It is invalidated by a "Get Equation", "Equation" = ..., "Post Equation" = ...,
        /// "Validate"
        /// </summary>
        /// <returns></returns>
        String GetEquationStatus();

        /// <summary>
        /// Returns a collection of sub equations and their names. this
        /// object does not "own" either the collection nor the items
        /// inside the collection.  This list must be "fresh"/correct
        /// at all times.
        /// </summary>
        Dictionary<int, IEquationEditorSubEquation> OperationsList { get; }

        /// <summary>
        /// Saves the equation to XML. ReadXMLFileEquation loads it back.
        /// </summary>
        void WriteXMLFileEquation(string filename);

        /// <summary>
        /// Reads the equation from an XML file and
        /// loads an equation into both the equation
        /// and the member equation list.
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="equationIsValid">Returned value is true, value of 
        /// "Validate", and is only harvested if the return of the method
        /// is "false".</param>
        /// <returns>True if the equation was successfully read.</returns>
        bool ReadXMLFileEquation(
            string filename,
            out bool equationIsValid,
            bool skipSaving);

        /// <summary>
        /// Returns true if time domain data is available
        /// using the current unposted equation and other
        /// pertinent application states.
        /// </summary>
        /// <returns></returns>
        bool IsTimeDomainAvailable();

        /// <summary>
        /// This method will set the cancellation flag for the parser in 
        /// places where the parser is performing lengthy operations.
        /// This should be used by an application
        /// that requires orderly exit of the equation editor, 
        /// since some embedded operations utilize a great deal
        /// of time.
        /// </summary>
        void Cancel();

        /// <summary>
        /// Read-only name of the temporary file the parser uses.
        /// </summary>
        string TempFileName { get; }

        /// <summary>
        /// Buffered complex data keyed by integer, matching the keys of OperationsList.
        /// </summary>
        Dictionary<int, List<FloatComplex>> SubsetDataBuffer { get; set; }
     
    }
}
