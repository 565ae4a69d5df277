/*
 * Automatic vertical scaling for a trace, plus a small state machine that writes numbers within a
 * character limit using SI prefix letters. MultiPointScaling takes the min and max of the trace
 * data buffer and divides that span by the channel's division count. It rounds the result up to a
 * 1-2-5 step to get the resolution, then works out a centre reference value rounded to the
 * resolution's precision. It passes both through GetFinalScaleValue and writes them to Scaling.
 * FormatStateController holds the state that FormatState subclasses share, and GetPrefix and
 * prefixValue are also reused when grading reference values. GroupDelayScaleWorker and
 * SubTraceAutoScaleWorker change the margin, the resolution floor, which buffer is read, and which
 * Scaling properties are written.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using AC_MiddleTierPublic;

using System.Diagnostics;
using System.Globalization;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// This class implements the ITrace Interface and represents the trace
    /// object held by the the channels.
    /// The trace object delivers the trace data to the user interface and
    /// is the management unit for a single trace
    /// </summary>
    internal partial class Trace : ITrace,
                                   ISerializable,
                                   IIParentTrace,
                                   IDisposable
    {


        private partial class AutoScaleWorker
        {
            /// <summary>
            /// Steps run in a fixed order: min/max, then resolution, then centre value, then
            /// grading, then GetFinalScaleValue, then writes to Scaling. Later steps use the
            /// resolution chosen earlier, and GradeReferenceValue needs the min/max for its range
            /// check.
            /// </summary>
            protected virtual void MultiPointScaling()
            {


                // Any exception in the steps below is logged here and not rethrown. Scaling keeps
                // whatever was already assigned before the failure.
                try
                {
                    // these graph type don't need scaling
                    if (GraphType >= MTEnum.GraphTypeEnum.CREATE_CALUIBRATION_PHASE && GraphType <= MTEnum.GraphTypeEnum.CALIBRATION_POWER_SWEEP)
                        return;

                    // Division count comes from the trace's channel. The override to 5 relies on
                    // enum order: every graph type declared at or after OUTPUT_LIST_LOGMAG gets nd
                    // = 5.
                    int nd = SystemControl.Instance.ChannelCollection[ActionClass.ChannelComponents.ChanNum].NumberOfDivision;

                    //***************************************
                    // for ouptput list sweep, the ND is harded code to be 5
                    if (GraphType >= MTEnum.GraphTypeEnum.OUTPUT_LIST_LOGMAG)
                        nd = 5;
                    //***************************************


                    float masimum;
                    float minmum;

                    // GetMaxValue and GetMinValue scan the same buffer. With an empty buffer they
                    // return float.MinValue and float.MaxValue, which makes the span below
                    // infinite.
                    float captureValue = GetMaxValue();
                    masimum = captureValue;

                    captureValue = GetMinValue();

                    minmum = captureValue;


                    // The span gets a 15% margin before it is split per division. Example: max 10,
                    // min 0, nd 10 gives screenRange 11.5 and beginRange 1.15.
                    float screenRange = Math.Abs(masimum - minmum) * 1.15f;
                    float beginRange = screenRange / nd;

                    // Rounds the per-division value up to the next 1-2-5 step at 1e-5 granularity.
                    // Example: 1.15 becomes 115000, whose leading '1' becomes '2', giving 200000 /
                    // 100000 = 2.0.
                    float rawResolution = GetDiscreteResolution(100000, beginRange);
         
                    // Virtual hook for a per-division floor or adjustment. GroupDelayScaleWorker
                    // uses it to keep the value at least 1e-13.
                    rawResolution = GetEffeciveScalePerDiv(rawResolution);

                    try
                    {
                        // Resolution is written here and again after GetFinalScaleValue. A failure
                        // on this first write is only logged, and the method carries on with
                        // rawResolution.
                        Scaling.Resolution = rawResolution; // single float 4 digit round
                    }
                    catch (Exception exception)
                    {
                        MtELWrapper.WriteErrorToEventLog(@"Exception caught in setting resolution: {0}" + exception.ToString(), exception);
                    }

                    // centering (effect of changing resolution)
                    Scaling.ReferenceLine = nd / 2;
                    // The reference line is set to the middle division (integer division, so nd 7
                    // gives 3) and then read back. The shift below only applies when the stored
                    // ReferenceLine differs from nd / 2.
                    int point = nd / 2;
                    float refereceLine = Scaling.ReferenceLine;
                    // Centre value is max minus half the widened range. Example: 10 - 11.5 / 2 =
                    // 4.25, which sits 0.075 * span below the true midpoint because of the 1.15
                    // margin.
                    float valueAtCenter = masimum - screenRange / 2;

                    float adjustReferenceValue = 0;

                    int move = 0;
                    if (refereceLine < point)
                    {
                        move = point - Convert.ToInt16(refereceLine);
                        adjustReferenceValue = move * rawResolution; 
                        valueAtCenter -= adjustReferenceValue;
                    }
                    if (refereceLine > point)
                    {
                        move = Convert.ToInt16(refereceLine) - point;
                        adjustReferenceValue = move * rawResolution;
                        valueAtCenter += adjustReferenceValue;
                    }



                    // Rounds the centre value to the resolution's decimal places and falls back to
                    // the unrounded value if that leaves [min, max]. Example: resolution 2 ("2",
                    // no decimal separator) turns 4.25 into 4.
                    valueAtCenter = GradeReferenceValue(rawResolution, valueAtCenter, minmum, masimum, nd);



                    ScaleItem outputScaleItem;
                    ScaleItem inputScaleItem = new ScaleItem(rawResolution, valueAtCenter);
                    // The graded pair goes through GetFinalScaleValue, and its output scale and
                    // reference are what finally reach Scaling.
                    GetFinalScaleValue(inputScaleItem, out outputScaleItem);
                    try
                    {
                        try
                        {
                            // Inner catch logs and swallows a failure of either assignment, so the
                            // finally block below always runs.
                            Scaling.Resolution = Convert.ToSingle(outputScaleItem.scale);

                            Scaling.ReferenceValue = Convert.ToSingle(outputScaleItem.reference);
                        }
                        catch (Exception exception)
                        {
                            MtELWrapper.WriteErrorToEventLog(@"Exception caught in setting ReferenceValue: {0}" + exception.ToString(), exception);
                        }

                    }
                    finally
                    {
                        // ReferenceValue is assigned once more whether the inner block succeeded
                        // or logged an error. An exception here reaches the outer catch.
                        Scaling.ReferenceValue = Convert.ToSingle(outputScaleItem.reference);

                    }


                }
                catch (Exception exception)
                {
                    // ignore error
                    MtELWrapper.WriteErrorToEventLog(@"Exception caught MultipointScaling in Trace.cs." + exception.ToString(), exception);
                }






            }

            /// <summary>
            /// Carries a resolution and reference value pair as doubles into and out of
            /// GetFinalScaleValue.
            /// </summary>
            internal class ScaleItem
            {
                public double scale;
                public double reference;

                public ScaleItem(double _scale, double _reference)
                {
                    scale = _scale;
                    reference = _reference;
                }

                public ScaleItem()
                {
                }

            }

            /// <summary>
            /// Base of the number-formatting states. Every property forwards to the shared
            /// FormatStateController, so the states pass the value, prefix, sign and result to one
            /// another only through it.
            /// </summary>
            public  abstract  class FormatState
            {
                /// <summary>
                /// Shared with every other state built by the same controller. Changes made here
                /// are seen by the next state that runs.
                /// </summary>
                private FormatStateController stateController;

             
                /// <summary>
                /// Returns true once ResultString holds the finished text. Returns false after
                /// setting the controller's NextState so the loop calls again.
                /// </summary>
                public abstract bool Run();

                protected int Nad
                {
                    get { return stateController.Nad; }
                    set { stateController.Nad = value; }
                }

                protected bool IsNegative
                {
                    get { return stateController.IsNegative; }
                    set { stateController.IsNegative = value; }
                }

                protected string ResultString
                {
                    get { return stateController.ResultString; }
                    set { stateController.ResultString = value; }
                }

                /// <summary>
                /// Counts the characters of TestValue in fixed 18-decimal form (current culture)
                /// after trailing zeros are cut. Example: 0.000123 gives "0.000123", length 8.
                /// </summary>
                protected int GetTrueStringLength()
                {
                    string completeString = TestValue.ToString("F18");

                    char[] trimZeroChar = { '0' };
                    string trimRearZeroString = completeString.TrimEnd(trimZeroChar);
                    int length = trimRearZeroString.Length;

                    return length;

                }

                public prefixEnum Prefix
                {
                    get { return stateController.Prefix; }
                    set { stateController.Prefix = value; }
                }
                /// <summary>
                /// Declaration order is the exponent order: index i stands for 10^(3 * (i - 6)),
                /// with A at index 6 meaning no multiplier. GetPrefix casts an int to this enum and
                /// prefixValue is indexed by it, so the enum and the array must stay aligned.
                /// </summary>
                public enum prefixEnum
                {

                    a,        //0.000000000000000001
                    f,        //0.000000000000001
                    p,        //0.000000000001
                    n,        //0.000000001
                    u,       //0.000001
                    m,      //0.001
                    A,      //1
                    k,        //1000
                    M,        //1000000
                    G,        //1000000000
                    T         //1000000000000
                }

                /// <summary>
                /// Multiplier for each prefixEnum value, indexed by the enum's integer value.
                /// </summary>
                public static double[] prefixValue = 
                {
      
      
       1.0e-18,				//ATTO
       1.0e-15,				//FEMTO
       1.0e-12,				//PICO
       1.0e-9,	   	//NANO
       1.0e-6,   				//MICRO
       1.0e-3,	    		//MILLI
       1.0,   	    		//NO MULTIPLIER
       1.0e+3,				//KILO
       1.0e+6,	   	//MEGA
       1.0e+9,	   	//GIGA
       1.0e+12,				//TERA
   };

                protected enum NextState
                {
                    BASIC_FORMAT_STATE, GET_PREFIX_STATE, LESS_THAN_ONE_STATE
                }

                /// <summary>
                /// Selects which of the controller's two state objects runs next. Any NextState
                /// value other than the two handled leaves NextState unchanged.
                /// </summary>
                protected void SetNextState(NextState stateEnum)
                {

                    switch (stateEnum)
                    {
                        case NextState.GET_PREFIX_STATE:
                            stateController.NextState = stateController.GetPrefixState;
                            break;
                        case NextState.BASIC_FORMAT_STATE:
                            stateController.NextState = stateController.BasicFormatState;
                            break;

                    }

                }

          
                /// <summary>
                /// Chooses the prefix that brings |value| into [1, 1000] by steps of 1000, clamped
                /// to a..T. Example: 0.0025 becomes 2.5 with m, and 2,500,000 becomes 2.5 with M.
                /// Zero and exactly 1000 both stay at A.
                /// </summary>
                public static prefixEnum GetPrefix(double value)
                {
                    int effect = 6;

                    if (value < 0)
                    {
                        value = -value;
                    }


                    // Scales small magnitudes up, stopping once the value reaches 1 or the prefix
                    // reaches a (effect 0).
                    while (value != 0 && value < 1.0 && effect > 0)
                    {
                        value *= 1000;
                        --effect;

                    }


                    // Scales large magnitudes down, stopping at 1000 or below or when the prefix
                    // reaches T (effect 10).
                    while (value != 0 && value > 1000 && effect < 10)
                    {
                        value /= 1000;
                        ++effect;
                    }


                    // effect always stays within 0..10, so the cast lands on a declared prefixEnum
                    // value.
                    prefixEnum prefixEnend = (prefixEnum)effect;

                    return prefixEnend;




                }

                /// <summary>
                /// Returns the character counts of the integer part and of the fractional part's
                /// text. A minus sign counts toward integerLength.
                /// </summary>
                public static void GetNumberPartsLength(double theDecNumber, out int integerLength, out int fractionLength)
                {


                    // Convert.ToInt64 rounds to nearest rather than truncating. Example: 2.6 gives
                    // ia 3 and da 0.4.
                    long ia = Convert.ToInt64(theDecNumber);

                    double da = Math.Abs(theDecNumber - ia);

                    string sa = ia.ToString();
                    int n1 = sa.Length;

                    // The length of the fraction's text minus one. Example: "0.4" gives 2.
                    string sb = da.ToString();
                    int n2 = sb.Length;
                    n2--;

                    integerLength = n1;
                    fractionLength = n2;




                }


                protected int NumberOfCharacter
                {
                    get { return stateController.NumberOfCharacter; }
                    set { stateController.NumberOfCharacter = value; }
                }

                public double TestValue
                {
                    get { return stateController.TestValue; }
                    set { stateController.TestValue = value; }
                }

              

            

                /// <summary>
                /// Returns true when d's current-culture text parses as an int. A FormatException
                /// gives false, and any other exception propagates.
                /// </summary>
                protected bool IsInteger(double d)
                {
                    try
                    {
                        int i = int.Parse(d.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture);
                        return true;

                    }
                    catch (FormatException)
                    {
                        return false;
                    }
                }


       
               
                public FormatState(FormatStateController controller)
                {
                    stateController = controller;
                }

                /// <summary>
                /// Splits the number into an integer part (rounded by Convert.ToInt32) and the text
                /// of the fraction, then counts both lengths together.
                /// </summary>
                protected int GetNumberOfDecimalPlace(double theDecNumber)
                {
                    int integerValue = Convert.ToInt32(theDecNumber);
                    double decimalValue = Math.Abs(theDecNumber - integerValue);

                    string integerString = integerValue.ToString();
                    int integerLength = integerString.Length;

                    string decimalString = decimalValue.ToString();
                    int decimalStringLength = decimalString.Length;
                    decimalStringLength--;

                    int unRoundingLength = integerLength + decimalStringLength;


                    int decimalPlace = 0;
                    // Only a number too long for NumberOfCharacter gets a decimal count, which
                    // leaves one character for the separator. Otherwise 0 is returned. Example:
                    // 3.14159 has length 1 + 6 = 7, which fits in 9, so the result is 0.
                    if (unRoundingLength > NumberOfCharacter)
                    {
                        decimalPlace = NumberOfCharacter - integerLength - 1;
                    }

                    return decimalPlace;


                }
            }

            /// <summary>
            /// Divides TestValue by the multiplier of its chosen prefix and always hands control
            /// back to BasicFormatState.
            /// </summary>
            private class GetPrefixState : FormatState
            {


                public GetPrefixState(FormatStateController controller)
                    : base(controller)
                {

                }
                public override bool Run()
                {
                    // After this step TestValue lies in [1, 1000] unless GetPrefix hit its a or T
                    // limit. Example: 12345678.9 gives M and 12.3456789.
                    Prefix = FormatState.GetPrefix(TestValue);
                    double data = prefixValue[(int)Prefix];
                    TestValue = TestValue / data;

                    SetNextState(NextState.BASIC_FORMAT_STATE);

                    return false;
                }
            }

            /// <summary>
            /// Writes the final text when the number fits in NumberOfCharacter. Otherwise it sends
            /// the value to GetPrefixState and returns false.
            /// </summary>
            private class BasicFormatState : FormatState
            {



                public BasicFormatState(FormatStateController controller)
                    : base(controller)
                {

                }
                public override bool Run()
                {
                    // Keeps one character for the minus sign and works on the magnitude.
                    // FormatString restores NumberOfCharacter afterwards, so this reduction does
                    // not carry into the next call.
                    if (TestValue < 0)
                    {
                        IsNegative = true;
                        NumberOfCharacter = NumberOfCharacter - 1;
                        TestValue = -TestValue;
                    }

                    int trueStringLength = GetTrueStringLength();

                    // A fraction whose full text is too long is handed to GetPrefixState to be
                    // rescaled rather than rounded away.
                    if (trueStringLength > NumberOfCharacter && TestValue < 1)
                    {
                        SetNextState(NextState.GET_PREFIX_STATE);
                        return false; // need loop agaign
                    }

                    int integerLength, fractionLength;
                    FormatState.GetNumberPartsLength(TestValue, out integerLength, out fractionLength);

                    // One character goes to the decimal separator. Example: 12345678.9 with 9
                    // characters gives integerLength 8 and decimalPlace 0, so GetPrefixState runs.
                    // After rescaling to 12.3456789 it gives 6.
                    int decimalPlace = NumberOfCharacter - integerLength - 1;

                    if (decimalPlace <= 0)
                    {
                        //cannot be representented in the n char,so try to use prefix.
                        SetNextState(NextState.GET_PREFIX_STATE);
                        return false; // need loop agaign
                    }



                    // Keeps one more character for the prefix letter. Example: the 6 above becomes
                    // 5.
                    if (Prefix != prefixEnum.A)
                        decimalPlace = decimalPlace - 1;


                    // Nad caps the decimals, 4 by default. The example gives round(12.3456789, 4)
                    // = 12.3457.
                    if (decimalPlace > Nad)
                        decimalPlace = Nad;


                    TestValue = Math.Round(TestValue, decimalPlace);

                    if (IsNegative)
                    {
                        // ResultString starts as null after Init, and concatenating onto null
                        // yields just the new text.
                        ResultString += "-" + TestValue;
                    }
                    else
                    {
                        ResultString += TestValue;
                    }

                    if (Prefix != prefixEnum.A)
                    {
                        // The enum name is the prefix letter. Example: the result above becomes
                        // "12.3457M".
                        ResultString += Prefix;
                    }

                    return true; //result is genreated, no need loop again...
                }
            }

            /// <summary>
            /// Owns the state shared by one formatting run and one instance of each state class.
            /// FormatString is the entry point that resets this state and drives the states.
            /// </summary>
            public class FormatStateController
            {
                public FormatState BasicFormatState;
               
                public FormatState GetPrefixState;
        


     

                /// <summary>
                /// nad and numberOfCharacter keep their values across FormatString calls because
                /// Init does not reset them. The defaults are 4 decimals and 9 characters.
                /// </summary>
                private int nad = 4;
                private bool isNegative = false;
                private int numberOfCharacter = 9;
                private double rawValue;
                private FormatState.prefixEnum prefix;
                private string resultString;

                /// <summary>
                /// State whose Run is called next. The states change it through SetNextState.
                /// </summary>
                public FormatState NextState;
         

                public FormatStateController()
                {
                    Init();
                }
                public int Nad
                {
                    get { return nad; }
                    set { nad = value; }
                }
                public bool IsNegative
                {
                    get { return isNegative; }
                    set { isNegative = value; }
                }
                public double TestValue
                {
                    get { return rawValue; }
                    set { rawValue = value; }
                }
                public FormatState.prefixEnum Prefix
                {
                    get { return prefix; }
                    set { prefix = value; }
                }
                public int NumberOfCharacter
                {
                    get { return numberOfCharacter; }
                    set { numberOfCharacter = value; }
                }
                public string ResultString
                {
                    get { return resultString; }
                    set { resultString = value; }
                }


                /// <summary>
                /// Builds fresh state objects bound to this controller and resets the prefix, sign,
                /// result and start state. Nad and NumberOfCharacter are left untouched.
                /// </summary>
                private void Init()
                {
                    BasicFormatState = new BasicFormatState(this);

                    GetPrefixState = new GetPrefixState(this);
            
                    Prefix = FormatState.prefixEnum.A;
                    isNegative = false;
                    resultString = null;

                    NextState = BasicFormatState;


                }

                /// <summary>
                /// Runs the states from BasicFormatState until one reports completion, and returns
                /// the built text.
                /// </summary>
                public string FormatString(double rawValue)
                {
                    Init();
                    // BasicFormatState lowers numberOfCharacter for negative values, so the
                    // configured width is saved here and restored before returning.
                    int savedNumberOfCharacter = numberOfCharacter;
                    TestValue = rawValue;
                    bool stop = false;

                    int count = 0;
                    // Bounds the back-and-forth between the two states to 20 Run calls. Reaching
                    // the cap is logged, and whatever resultString holds is returned, which is
                    // null if no state wrote to it.
                    while (!stop && count < 20)
                    {
                        stop = NextState.Run();
                        ++count;
                    }

                    if (count >= 20)
                        MtELWrapper.WriteErrorToEventLog("Could not format string correctly for AutoScale Worker, given up after 20 tries.");

                    numberOfCharacter = savedNumberOfCharacter;
                    return resultString;
                }
            }

            /// <summary>
            /// Selects which trace data buffer scaling reads: real values, imaginary values, or a
            /// type that has both parts.
            /// </summary>
            internal enum FinalDataEnum
            {
                upper = 0,
                lower = 1,
                both = 2
            }
            #region Utility


            /// <summary>
            /// This property indicates whether the amount to be used in single
            /// point scaling is with respect to real or imaginary part.
            /// </summary>

            protected FinalDataEnum GetTraceDataType()
            {

                // Graph types not listed below keep the default, upper.
                FinalDataEnum fetchDataType = FinalDataEnum.upper;
                try
                {
                    switch (GraphType)
                    {
                        /* In the below case scaling is based on only real part.hence value is assigned to upper*/
                        case MTEnum.GraphTypeEnum.LOGMAG:
                        case MTEnum.GraphTypeEnum.POWER:
                        case MTEnum.GraphTypeEnum.UPHASE:
                        case MTEnum.GraphTypeEnum.UPHASE_UNWRAPPED:
                        case MTEnum.GraphTypeEnum.SWR:
                        case MTEnum.GraphTypeEnum.IMPEDANCE_REAL:
                        case MTEnum.GraphTypeEnum.ADMITTANCE_REAL:
                        case MTEnum.GraphTypeEnum.UGAIN:
                        case MTEnum.GraphTypeEnum.NOISEFIGURE:
                            fetchDataType = FinalDataEnum.upper;
                            break;
                        /*In the below case scaling is based on only imaginary part.hence value is assigned to lower*/
                        case MTEnum.GraphTypeEnum.LINMAG:
                        case MTEnum.GraphTypeEnum.GRP_DELAY:
                        case MTEnum.GraphTypeEnum.IMPEDANCE_IMAG:
                        case MTEnum.GraphTypeEnum.ADMITTANCE_IMAG:
                        case MTEnum.GraphTypeEnum.NOISE_PHASE:
                        case MTEnum.GraphTypeEnum.INPUT_VOLTAGE:
                        case MTEnum.GraphTypeEnum.INPUT_CURRENT:
                            fetchDataType = FinalDataEnum.lower;
                            break;
                        /*In the below case scaling is based on both real part and imaginary part. Later these 2 results are compared 
                         and Indices is chosen*/
                        case MTEnum.GraphTypeEnum.PHASE:
                        case MTEnum.GraphTypeEnum.SMITH:
                        case MTEnum.GraphTypeEnum.POLAR:
                        case MTEnum.GraphTypeEnum.INVERTED_SMITH:
                        case MTEnum.GraphTypeEnum.CREATE_CALUIBRATION_PHASE:
                        case MTEnum.GraphTypeEnum.REFERCE_EMBEDDING:
                        case MTEnum.GraphTypeEnum.FIXTURED_EMBEDDING:
                        case MTEnum.GraphTypeEnum.INVERSE_FIXTURE:
                        case MTEnum.GraphTypeEnum.FIXTURED_EMBEDDINGS_2PORTS_CHARACTERIZED:
                        case MTEnum.GraphTypeEnum.WINDOW_RESULT:
                        case MTEnum.GraphTypeEnum.P_1DB_COMPRESSION:
                        case MTEnum.GraphTypeEnum.CALIBRATION_POWER_SWEEP:
                        case MTEnum.GraphTypeEnum.OUTPUT_LIST_LOGMAG:
                        case MTEnum.GraphTypeEnum.OUTPUT_LIST_GRP_DELAY:
                        case MTEnum.GraphTypeEnum.OUTPUT_POWER_LIST:
                        case MTEnum.GraphTypeEnum.OUTPUT_LIST_XAXIS:
                        case MTEnum.GraphTypeEnum.SME:
                        case MTEnum.GraphTypeEnum.CCDELAY_FOM:
                            fetchDataType = FinalDataEnum.both;
                            break;

                    }
                }
                catch
                {
                    // Rethrows unchanged, so callers see any exception from the switch as is.
                    throw;
                }


                return fetchDataType;
            }
            /// <summary>
            /// Maps upper to RealValues and lower to ImagValue. Types with both parts also read
            /// RealValues here, which SubTraceAutoScaleWorker changes.
            /// </summary>
            protected virtual List<float> GetTraceDataBuffer()
            {
                /* returns a list object that has the single point scaling points */
                List<float> dataBuffer = FinalData.RealValues;
                FinalDataEnum dataType = GetTraceDataType();
                switch (dataType)
                {
                    case FinalDataEnum.upper:
                        dataBuffer = FinalData.RealValues;

                        break;
                    case FinalDataEnum.lower:
                        dataBuffer = FinalData.ImagValue;

                        break;
                    case FinalDataEnum.both:
                        dataBuffer = FinalData.RealValues;

                        break;
                }
                return dataBuffer;
            }


            /// <summary>
            /// Scans the selected buffer for its largest value. An empty buffer returns
            /// float.MinValue.
            /// </summary>
            protected float GetMaxValue()
            {
                float maxValue = float.MinValue;
                List<float> dataBuffer = GetTraceDataBuffer();
                float element;

                // Holds the list's monitor while iterating. If enumeration throws, for example
                // because the list changed underneath it, the error is logged and the maximum
                // found so far is returned.
                lock (dataBuffer)
                {
                    try
                    {
                        foreach (float k in dataBuffer)
                        {
                            element = k;
                            maxValue = Math.Max(maxValue, element);
                        }
                    }
                    catch (Exception exception)
                    {
                        MtELWrapper.WriteErrorToEventLog(@"Exception caught in setting resolution: {0}" + exception.ToString(), exception);
                    }
                }

                return maxValue;

            }

            /// <summary>
            /// Same scan as GetMaxValue for the smallest value. An empty buffer returns
            /// float.MaxValue, and an enumeration error returns the minimum found so far.
            /// </summary>
            protected float GetMinValue()
            {
                 
                float minValue = float.MaxValue;
                List<float> dataBuffer = GetTraceDataBuffer();
                float element;

                lock (dataBuffer)
                {
                    try
                    {
                        foreach (float k in dataBuffer)
                        {
                            element = k;
                            minValue = Math.Min(minValue, element);

                        }
                    }
                    catch (Exception exception)
                    {
                        MtELWrapper.WriteErrorToEventLog(@"Exception caught in setting resolution: {0}" + exception.ToString(), exception);
                    }
                }


                return minValue;


            }

            /// <summary>
            /// Rounds a positive value up to the next 1-2-5 step. It scales by upscaleFactor, keeps
            /// only the leading digit, raises it (1 to 2, 2-4 to 5, 5-9 to 1 of the next decade),
            /// zeroes the rest and scales back. Example: 0.3 * 100000 = 30000 becomes 50000, giving
            /// 0.5. 0.7 gives 70000, which becomes 10000 / 10000 = 1.0.
            /// </summary>
            protected static float GetDiscreteResolution(float upscaleFactor, float input)
            {
                // Convert.ToInt64 rounds, so inputs below half a unit of 1/upscaleFactor give "0"
                // and a result of 0. A product beyond the Int64 range throws OverflowException to
                // the caller.
                long longInputValue = Convert.ToInt64(input * upscaleFactor);
                string inputString = longInputValue.ToString();
                Byte[] charArray = Encoding.UTF8.GetBytes(inputString);

                Byte firstByte = charArray[0];

                for (int i = 1; i < charArray.Length; i++)
                {
                    charArray[i] = 48; // "0" charactor
                }
                // Branches test the original firstByte rather than charArray[0], so at most one
                // replacement happens. A leading '0' is left as is.
                if (firstByte >= 49 && firstByte < 50)
                    charArray[0] = 50; //2
                if (firstByte >= 50 && firstByte < 53)
                    charArray[0] = 53;// 5

                if (firstByte >= 53)
                {
                    charArray[0] = 49;
                    upscaleFactor /= 10;
                }


                string outputString = Encoding.UTF8.GetString(charArray);
                Int64 integerValue = Int64.Parse(outputString, NumberStyles.Any, CultureInfo.InvariantCulture);

                // upscaleFactor was divided by 10 in the 5-9 case, so the leading 1 stands for the
                // next power of ten.
                float outputValue = integerValue / upscaleFactor;


                return outputValue;
            }

            /// <summary>
            /// Grades the reference value for the worker's own graph type. If rounding takes it
            /// outside [min, max], the ungraded value is used instead.
            /// </summary>
            protected virtual float GradeReferenceValue(float rawResolution, float rawRefernceValue, float min, float max, int nd)
            {



                float finalValue = GradeReferenceValue(rawResolution, rawRefernceValue, graphType);


                if ((finalValue > max) || (finalValue < min))
                {
                    finalValue = rawRefernceValue;
                }

                return finalValue;
            }

            /// <summary>
            /// Rounds the reference value to the precision the resolution shows. If the resolution
            /// prints in exponent form (such as 1E-05), it rounds the prefix-scaled display number
            /// instead and multiplies back by the prefix factor GetPrefix gives for the same value.
            /// </summary>
            protected virtual float GradeReferenceValue(float rawResolution, float rawRefernceValue, MTEnum.GraphTypeEnum GraphTypeThatAffectsResolution)
            {
                string resolutionString = rawResolution.ToString();
                string decimalSeperator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
                string secentificFormatIndicator = "E";

                bool containDecimalSperator = false;
                int n3; //number of char after decimal point

                int indexOfSperator = resolutionString.IndexOf(decimalSeperator);
                if (indexOfSperator != -1)
                {
                    containDecimalSperator = true;
                }

                int indexOfSecentific = resolutionString.IndexOf(secentificFormatIndicator);
                // The "E" test runs on the resolution's current-culture text, so only resolutions
                // that format in exponent notation take this branch.
                if (indexOfSecentific != -1) // it is secentific format
                {
                    FormatState.prefixEnum prefixString = FormatState.GetPrefix(rawRefernceValue);
                    double prefixValueDouble = FormatState.prefixValue[(int)prefixString];

                    char[] nonNumberChar = { 'a', 'f', 'p', 'n', 'u', 'm', 'A', 'k', 'M', 'G', 'T' };

                    string secentificString;
                    // Everything from the first prefix letter on is cut off, leaving only the
                    // number to count decimals and parse.
                    secentificString = GetDisplayString(rawRefernceValue);

                    int index = secentificString.IndexOfAny(nonNumberChar);

                    if (index != -1)
                    {

                        secentificString = secentificString.Remove(index);
                    }

                    int decimalPlace = GetDecimalPlace(secentificString);

                    float secentificFloat = float.Parse(secentificString, NumberStyles.Any, CultureInfo.CurrentCulture);


                    // Graph types outside the listed ones lose 4 decimals before rounding, clamped
                    // at 0 below. Example: "2.3456" keeps 4 decimals for GRP_DELAY but rounds to 2
                    // otherwise.
                    switch (GraphTypeThatAffectsResolution)
                    { 
                        case MTEnum.GraphTypeEnum.GRP_DELAY:
                        case MTEnum.GraphTypeEnum.SWR:
                        case MTEnum.GraphTypeEnum.SMITH:
                        case MTEnum.GraphTypeEnum.IMPEDANCE_REAL:
                        case MTEnum.GraphTypeEnum.IMPEDANCE_IMAG:
                        case MTEnum.GraphTypeEnum.POLAR:
                            break;
                        default:
                            decimalPlace = decimalPlace - 4;
                            break;
                    }



                    if (decimalPlace <= 0)
                        decimalPlace = 0;

                    // The rounded display number is multiplied back by the prefix multiplier to
                    // return to base units.
                    secentificFloat = Convert.ToSingle(Math.Round(secentificFloat, decimalPlace));

                    secentificFloat = secentificFloat * (float)prefixValueDouble;
                    return secentificFloat;
                }

                if (!containDecimalSperator)
                {
                    n3 = 0;
                }
                else
                {
                    // Counts the characters after the current-culture decimal separator. Example:
                    // "0.05" gives 2.
                    n3 = resolutionString.Length - (indexOfSperator + decimalSeperator.Length);
                }


                // The "N" format rounds to n3 decimals with invariant group separators, which
                // NumberStyles.Any accepts when parsing back. Example: 4.256 with n3 = 2 gives
                // "4.26", and 12345.678 with n3 = 0 gives "12,346", which parses to 12346.
                string n4 = rawRefernceValue.ToString(string.Format("N{0}", n3), CultureInfo.InvariantCulture);





                double finalValue = double.Parse(n4, NumberStyles.Any, CultureInfo.InvariantCulture);
                return (float)finalValue;
            }


            /// <summary>
            /// Counts the characters after the current-culture decimal separator, 0 when there is
            /// none. Example: "12.345" gives 3.
            /// </summary>
            protected int GetDecimalPlace(string testString)
            {
                string decimalSeperator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
                bool containDecimalSperator = false;
                int indexOfSperator = testString.IndexOf(decimalSeperator);
                if (indexOfSperator != -1)
                {
                    containDecimalSperator = true;
                }

                int n3;

                if (!containDecimalSperator)
                {
                    n3 = 0;
                }
                else
                {
                    n3 = testString.Length - (indexOfSperator + decimalSeperator.Length);
                }

                return n3;
            }


            #endregion
        }

        /// <summary>
        /// Scaling for group-delay traces. It adds no margin to the span, quantizes the resolution
        /// down to 1e-18 and floors it at 1e-13.
        /// </summary>
        private class GroupDelayScaleWorker : AutoScaleWorker
        {
            public GroupDelayScaleWorker(Trace parentTrace)
                : base(parentTrace)
            {

            }

            /// <summary>
            /// Single-point scaling always uses a fixed 1e-13 per division, whatever value is
            /// passed in.
            /// </summary>
            protected override float GetSinglePointEffeciveScalePerDiv(float value)
            {
                return Convert.ToSingle(1e-13); // set per division resolution, this is only for apperance purpose and not affect;
            }

            /// <summary>
            /// Lifts a computed resolution to 1e-13 when it is smaller. Example: a span that yields
            /// 2e-15 per division is shown at 1e-13.
            /// </summary>
            protected override float GetEffeciveScalePerDiv(float value)
            {
                if (value <= 1e-13f)
                    return 1e-13f; // set per division resolution, this is only for apperance purpose and not affect;

                return value;
            }



            /// <summary>
            /// Same steps as AutoScaleWorker's three-argument GradeReferenceValue. Exponent-form
            /// resolutions round the prefix-scaled display number, and others round to the
            /// resolution's shown decimals.
            /// </summary>
            protected override float GradeReferenceValue(float rawResolution, float rawRefernceValue, MTEnum.GraphTypeEnum GraphTypeThatAffectsResolution)
            {
                string resolutionString = rawResolution.ToString();
                string decimalSeperator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
                string secentificFormatIndicator = "E";

                bool containDecimalSperator = false;
                int n3; //number of char after decimal point

                int indexOfSperator = resolutionString.IndexOf(decimalSeperator);
                if (indexOfSperator != -1)
                {
                    containDecimalSperator = true;
                }

                int indexOfSecentific = resolutionString.IndexOf(secentificFormatIndicator);
                if (indexOfSecentific != -1) // it is secentific format
                {
                    FormatState.prefixEnum prefixString = FormatState.GetPrefix(rawRefernceValue);
                    double prefixValueDouble = FormatState.prefixValue[(int)prefixString];

                    char[] nonNumberChar = { 'a', 'f', 'p', 'n', 'u', 'm', 'A', 'k', 'M', 'G', 'T' };

                    string secentificString;
                    secentificString = GetDisplayString(rawRefernceValue);

                    int index = secentificString.IndexOfAny(nonNumberChar);

                    if (index != -1)
                    {

                        secentificString = secentificString.Remove(index);
                    }

                    int decimalPlace = GetDecimalPlace(secentificString);

                    float secentificFloat = float.Parse(secentificString, NumberStyles.Any, CultureInfo.CurrentCulture);


                    switch (GraphTypeThatAffectsResolution)
                    {

                        case MTEnum.GraphTypeEnum.GRP_DELAY:
                        case MTEnum.GraphTypeEnum.SWR:
                        case MTEnum.GraphTypeEnum.SMITH:
                        case MTEnum.GraphTypeEnum.IMPEDANCE_REAL:
                        case MTEnum.GraphTypeEnum.IMPEDANCE_IMAG:
                        case MTEnum.GraphTypeEnum.POLAR:
                            break;
                        default:
                            decimalPlace = decimalPlace - 4;
                            break;
                    }



                    if (decimalPlace <= 0)
                        decimalPlace = 0;

                    secentificFloat = Convert.ToSingle(Math.Round(secentificFloat, decimalPlace));

                    secentificFloat = secentificFloat * (float)prefixValueDouble;
                    return secentificFloat;
                }

                if (!containDecimalSperator)
                {
                    n3 = 0;
                }
                else
                {
                    n3 = resolutionString.Length - (indexOfSperator + decimalSeperator.Length);
                }


                string n4 = rawRefernceValue.ToString(string.Format("N{0}", n3), CultureInfo.InvariantCulture);





                double finalValue = double.Parse(n4, NumberStyles.Any, CultureInfo.InvariantCulture);
                return (float)finalValue;
            }

            /// <summary>
            /// Differs from the base method in its skip range, the narrower nd = 5 range, no 15%
            /// margin, the 1e18 scale factor, and grading without the min/max fallback.
            /// </summary>
            protected override void MultiPointScaling()
            {
                try
                {
                    // these graph type don't need scaling

                    if (GraphType > MTEnum.GraphTypeEnum.INPUT_CURRENT && GraphType < MTEnum.GraphTypeEnum.OUTPUT_LIST_LOGMAG)
                        return;

                    // The division count is forced to 5 only for types from OUTPUT_LIST_LOGMAG
                    // through OUTPUT_LIST_XAXIS.
                    int nd = SystemControl.Instance.ChannelCollection[ActionClass.ChannelComponents.ChanNum].NumberOfDivision;

                    //***************************************
                    // for ouptput list sweep, the ND is harded code to be 5
                    if (GraphType >= MTEnum.GraphTypeEnum.OUTPUT_LIST_LOGMAG && GraphType <= MTEnum.GraphTypeEnum.OUTPUT_LIST_XAXIS)
                        nd = 5;
                    //***************************************


                    float masimum;
                    float minmum;

                    float captureValue = GetMaxValue();
                    masimum = captureValue;

                    captureValue = GetMinValue();

                    minmum = captureValue;

                    // The span is used without a margin, so the scale fits the data exactly.
                    double span = masimum - minmum;

                    double screenRange = Math.Abs(span);
                    float beginRange = (float)screenRange / nd;


                    // The 1e18 factor keeps 1-2-5 steps down to 1e-18. Example: span 2e-9 over nd
                    // 10 gives 2e-10, then 2e8 becomes 5e8 and gives 5e-10. A beginRange above
                    // about 9.2 overflows Int64, and the outer catch then logs it before Scaling
                    // is touched.
                    float rawResolution = GetDiscreteResolution(1e18f, beginRange);

                    rawResolution = GetEffeciveScalePerDiv(rawResolution);


                    try
                    {
                        Scaling.Resolution = rawResolution; // single float 4 digit round
                    }
                    catch (Exception exception)
                    {
                        MtELWrapper.WriteErrorToEventLog(@"Exception caught in setting resolution: {0}" + exception.ToString(), exception);
                    }

                    // centering (effect of changing resolution)
                    Scaling.ReferenceLine = nd / 2;
                    int point = nd / 2;
                    float refereceLine = Scaling.ReferenceLine;
                    // With no margin this is the exact midpoint. Example: max 3e-9 and min 1e-9
                    // give 2e-9.
                    float valueAtCenter = masimum - Convert.ToSingle(screenRange / 2.0);

                    float adjustReferenceValue = 0;

                    int move = 0;
                    if (refereceLine < point)
                    {
                        move = point - Convert.ToInt16(refereceLine);
                        adjustReferenceValue = move * rawResolution;
                       
                        valueAtCenter -= adjustReferenceValue;
                    }
                    if (refereceLine > point)
                    {
                        move = Convert.ToInt16(refereceLine) - point;
                        adjustReferenceValue = move * rawResolution;

                        valueAtCenter += adjustReferenceValue;
                    }

                    // Uses the three-argument overload, so a graded value is kept even if it falls
                    // outside [min, max].
                    valueAtCenter = GradeReferenceValue(rawResolution, valueAtCenter, GraphType);

                    ScaleItem outputScaleItem;
                    ScaleItem inputScaleItem = new ScaleItem(rawResolution, valueAtCenter);
                    GetFinalScaleValue(inputScaleItem, out outputScaleItem);
                    try
                    {
                        
                        try
                        {
                            Scaling.Resolution = Convert.ToSingle(outputScaleItem.scale);

                            Scaling.ReferenceValue = Convert.ToSingle(outputScaleItem.reference);
                        }
                        catch (Exception exception)
                        {
                            MtELWrapper.WriteErrorToEventLog(@"Exception caught in setting ReferenceValue: {0}" + exception.ToString(), exception);
                        }

                    }
                    finally
                    {
                        // As in the base method, ReferenceValue is written again after success or
                        // a logged failure. An exception here reaches the outer catch.
                        Scaling.ReferenceValue = Convert.ToSingle(outputScaleItem.reference);
                    }

                }
                catch (Exception exception)
                {
                    MtELWrapper.WriteErrorToEventLog(@"Exception caught in multiPointScaling of trace.cs" + exception.ToString(), exception);
                }
            }




 
       
       

        }


        private partial class SubTraceAutoScaleWorker : AutoScaleWorker
        {
            /// <summary>
            /// Autoscale for a sub-trace. Types that have both parts read the imaginary buffer, and
            /// single-point scaling writes the Lower* properties of Scaling.
            /// </summary>
            public SubTraceAutoScaleWorker(Trace parentTrace)
                : base(parentTrace)
            {

            }
            /// <summary>
            /// Differs from the base mapping only for types that have both parts, which read
            /// ImagValue here.
            /// </summary>
            protected override List<float> GetTraceDataBuffer()
            {
                /* returns a list object that has the single point scaling points */
                List<float> dataBuffer = FinalData.RealValues;
                FinalDataEnum dataType = GetTraceDataType();
                switch (dataType)
                {
                    case FinalDataEnum.upper:
                        dataBuffer = FinalData.RealValues;
                        break;
                    case FinalDataEnum.lower:
                        dataBuffer = FinalData.ImagValue;
                        break;
                    case FinalDataEnum.both:
                        dataBuffer = FinalData.ImagValue;
                        break;
                }
                return dataBuffer;
            }


            /// <summary>
            /// Keeps the current LowerResolution and recentres LowerReferenceValue on the
            /// single-point value, shifted by the lower reference line's distance from the middle
            /// division.
            /// </summary>
            protected override void SinglePointScaling()
            {
                if (GraphType >= MTEnum.GraphTypeEnum.CREATE_CALUIBRATION_PHASE && GraphType <= MTEnum.GraphTypeEnum.CALIBRATION_POWER_SWEEP)
                    return;

                // An empty buffer leaves the lower scale unchanged.
                if (GetTraceDataBuffer().Count == 0)
                    return;

                int nd = SystemControl.Instance.ChannelCollection[ActionClass.ChannelComponents.ChanNum].NumberOfDivision;

                //***************************************
                // for ouptput list sweep, the ND is harded code to be 5
                if (GraphType >= MTEnum.GraphTypeEnum.OUTPUT_LIST_LOGMAG)
                    nd = 5;
                //***************************************


                float masimum;
                float minmum;

                float captureValue = GetMaxValue();
                masimum = captureValue;
                captureValue = GetMinValue();
                minmum = captureValue;

                // The current lower resolution is kept. Only the reference value is recomputed.
                float rawResolution = Scaling.LowerResolution;


                try
                {
                    Scaling.LowerResolution = rawResolution;
                }
                catch (Exception exception)
                {
                    MtELWrapper.WriteErrorToEventLog(@"Exception caught in setting resolution: {0}" + exception.ToString(), exception);
                }


                float lowerReferenceLine = Scaling.LowerReferenceLine;
                // The single-point value is the starting centre, before the reference-line shift.
                float valueAtCenter = GetSinglePointValue();

                int point = nd / 2;

                float adjustReferenceValue = 0;

                int move = 0;
                // Example: nd 10 gives point 5. A lower line at 3 with resolution 2 moves the
                // value down by 2 * 2 = 4, and a line at 7 moves it up by 4.
                if (lowerReferenceLine < point)
                {
                    move = point - Convert.ToInt16(lowerReferenceLine);
                    adjustReferenceValue = move * rawResolution; 
                    valueAtCenter -= adjustReferenceValue;
                }
                if (lowerReferenceLine > point)
                {
                    move = Convert.ToInt16(lowerReferenceLine) - point;
                    adjustReferenceValue = move * rawResolution;
                 
                    valueAtCenter += adjustReferenceValue;
                }

                // Uses the three-argument overload, so the graded value is not checked against the
                // data's min and max.
                valueAtCenter = GradeReferenceValue(rawResolution, valueAtCenter, GraphType);


                ScaleItem inputScaleItem = new ScaleItem(rawResolution, valueAtCenter);
                ScaleItem outputScaleItem;

                GetFinalScaleValue(inputScaleItem, out outputScaleItem);

                try
                {


                    // Both lower values come from GetFinalScaleValue. A failure of either
                    // assignment is logged and not retried.
                    Scaling.LowerResolution = Convert.ToSingle(outputScaleItem.scale);

                    Scaling.LowerReferenceValue = Convert.ToSingle(outputScaleItem.reference);
                }
                catch (Exception exception)
                {
                    MtELWrapper.WriteErrorToEventLog(@"Exception caught in setting ReferenceValue: {0}" + exception.ToString(), exception);
                }

            }
        }
    }

}
