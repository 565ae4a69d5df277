using System;
using System.Collections.Generic;
using System.Xml;
using System.Collections;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Network data loaded from XML, holding both the original and the interpolated S-parameters.
    /// </summary>
    public interface IEquationEditorSnPData
    {
        event EventHandler<OneParamEventArg<String>> FileNameChangedEvent;

        /// <summary>
        /// Loads the data in an already opened XML file into an object
        /// that behaves like DataTrace
        /// </summary>
        /// <param name="filename"></param>
        void LoadDataFromXMLFile(String filename, int numPoints, XmlTextReader r);

        /// <summary>
        /// Returns a string that represents the data filename.
        /// </summary>
        string FileName { get; set; }

        /// <summary>
        /// If true, the corresponding parameter is valid and has not
        /// been interpolated
        /// </summary>
        IDictionary<MTEnum.SparamCTableEnum, Boolean> Status { get; }

        /// <summary>
        /// The corresponding interpolated parameter, if valid
        /// </summary>
        IDictionary<MTEnum.SparamCTableEnum, IEquationEditorSParam> SnP { get; }

        /// <summary>
        /// The frequency vector used to associate to the original
        /// network data (e.g. not interpolated).
        /// </summary>
        List<double> SParamFreq { get; }

        // Getter/Setters for the interpolated data.
        IDictionary<MTEnum.SparamCTableEnum, IEquationEditorSParam> SnPInterp { get; }

        /// <summary>
        /// Frequencies that go with SnPInterp, in contrast to SParamFreq, which holds the original
        /// frequencies.
        /// </summary>
        List<double> SParamFreqInterp { get; }

        /// <summary>
        /// Updates the interpolation frequencies. Call it when the sweep changes so that SnPInterp
        /// matches.
        /// </summary>
        void UpdateInterpolationDataFreq();
    }
}
