/*
 * Declares read access to results for a selectable response: display point count and range, on
 * state, upper and lower graph values, frequency values as numbers or strings, mixed-mode port
 * settings and export to a text file.
 */
using System;
using System.Collections.Generic;

using CenterSpace.NMath.Core;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IMFGC
    {
        event EventHandler<ThreeParamEventArgs<MTEnum.ResponseEnum>> MeasurementParamChangeEvent;

        int DisplayNumPoints { get; }
        int DisplayStart { get; }
        int DisplayStop { get; }
        bool IsOn { get; }
        MTEnum.ResponseEnum MeasurementParam { get; set; }

        /// <summary>
        /// Both lists are passed by ref, so the call may replace them; the bool reports success.
        /// </summary>
        bool GetResultData(ref List<float> upperGraphData, ref List<float> lowerGraphData);
        double[] GetFreqData();
        bool GenerateResultStrings(ref List<string> upperGraphResult,
                                    ref List<string> lowerGraphResult);
        string[] GenerateFreqStrings();
        string GetResponseString();
        void SaveToTextFile(string filename);
        IMixedModePortSettings MixedModePortSettings { get; }
        event EventHandler UpdateMixedModePortEvent;
        List<IRatioData> TraceResponseData { get; }
    }
}
