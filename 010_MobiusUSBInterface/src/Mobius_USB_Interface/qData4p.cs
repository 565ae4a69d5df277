/*
 * Holds four complex correction arrays, q_B1 to q_B4, for a four-port measurement and copies them
 * into the matching transmission terms of a MeasureConfigClass. The arrays come from one of three
 * places: a constructor that only takes a size, a constructor that copies caller arrays, or a
 * binary file that DeSerialize reads through a binder accepting only listed kinds of types.
 * PopulateQData then sends each array to up to three S-parameter arrays, chosen by the port pairs
 * in InUseCalThrus. It marks each pair's cal-thru record as available once the last point has been
 * written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;

namespace Mobius_USB_Interface
{
    [Serializable]
    public class qData4p : qData
    {
        /// <summary>
        /// Shared zero value of the single-precision FloatComplex type from NMath.
        /// </summary>
        public static FloatComplex ZeroComplex = new FloatComplex(0, 0);
        /// <summary>
        /// Third and fourth arrays; q_B1 and q_B2 come from qData, and all four use the length
        /// NumPoints.
        /// </summary>
        protected Complex[] q_B3;
        protected Complex[] q_B4;

        /// <summary>
        /// Allocates all four arrays with NumberOfPoints elements and sets only the real part of
        /// each element to 1. InUseCalThrus starts empty, so PopulateQData copies nothing until
        /// pairs are added.
        /// </summary>
        public qData4p(int NumberOfPoints)
        {
            q_B1 = new Complex[NumberOfPoints];
            q_B2 = new Complex[NumberOfPoints];
            q_B3 = new Complex[NumberOfPoints];
            q_B4 = new Complex[NumberOfPoints];
            NumPoints = NumberOfPoints;  //! class member set to NumberOfPoints
            InUseCalThrus = new List<MTEnum.TransmissionPort>();
            for (Int32 i = 0; i < NumPoints; i++)
            {
                q_B1[i].real = 1;
                q_B2[i].real = 1;
                q_B3[i].real = 1;
                q_B4[i].real = 1;
            }
        }

        //! This is the constructor typically used when reverting back a measurement from the DB.
        /*! @param NumberOfPoints The size of all four parameters.
        * @param q_B1_in Complex array of q_B1's data samples.
        * @param q_B2_in Complex array of q_B2's data samples.
        * @param q_B3_in Complex array of q_B3's data samples.
        * @param q_B4_in Complex array of q_B4's data samples.
        */
        public qData4p(MeasureConfigClass measConfig, Int32 NumberOfPoints, Complex[] q_B1_in, Complex[] q_B2_in, Complex[] q_B3_in, Complex[] q_B4_in)
        {
            // The in-use port pairs are taken from the PortPair of every CalThru in measConfig; a
            // null measConfig leaves the list empty.
            InUseCalThrus = new List<MTEnum.TransmissionPort>();
            if (measConfig != null)
            {
                foreach (KeyValuePair<MTEnum.TransmissionPort, CalThru> kvp in measConfig.CalThrus)
                    InUseCalThrus.Add(kvp.Value.PortPair);
            }
            // An array is allocated only when its input is non-null; a null input leaves that
            // field unassigned by this constructor.
            if (q_B1_in != null)
                q_B1 = new Complex[NumberOfPoints];
            if (q_B2_in != null)
                q_B2 = new Complex[NumberOfPoints];
            if (q_B3_in != null)
                q_B3 = new Complex[NumberOfPoints];
            if (q_B4_in != null)
                q_B4 = new Complex[NumberOfPoints];

            // Each non-null input must hold at least NumberOfPoints elements, or the loop throws
            // IndexOutOfRangeException.
            for (Int32 i = 0; i < NumberOfPoints; i++)
            {
                if (q_B2_in != null)
                    q_B2[i] = q_B2_in[i];
                if (q_B1_in != null)
                    q_B1[i] = q_B1_in[i];
                if (q_B4_in != null)
                    q_B4[i] = q_B4_in[i];
                if (q_B3_in != null)
                    q_B3[i] = q_B3_in[i];
            }
            NumPoints = NumberOfPoints;
        }

        /// <summary>
        /// Copies NumPoints elements of each array into arrays the caller supplies, which must
        /// already hold at least NumPoints elements. The parameter order is B2, B1, B4, B3. A null
        /// array here or a null output array throws NullReferenceException.
        /// </summary>
        public void GetQData(ref Complex[] q_B2_Out, ref Complex[] q_B1_Out, ref Complex[] q_B4_Out, ref Complex[] q_B3_Out)
        {
            Int32 length = NumPoints;
            for (Int32 i = 0; i < length; i++)
            {
                q_B2_Out[i] = q_B2[i];
                q_B1_Out[i] = q_B1[i];
                q_B4_Out[i] = q_B4[i];
                q_B3_Out[i] = q_B3[i];
            }
        }

        /// <summary>
        /// For each point, copies an array value into measConfig only when both its real and
        /// imaginary parts are non-zero, so a value such as 1 + 0i is skipped. q_B1 feeds S12, S13
        /// and S14; q_B2 feeds S21, S23 and S24; q_B3 feeds S31, S32 and S34; q_B4 feeds S41, S42
        /// and S43. Each copy happens only when the matching port pair is in InUseCalThrus. The
        /// measConfig arrays must hold at least NumPoints elements.
        /// </summary>
        public override void PopulateQData(MeasureConfigClass measConfig)
        {
            // This one CalThru instance is filled in and passed to UpdateCalThruInfoCollection for
            // every pair that gets marked.
            CalThru calThruInfo = new CalThru();
            for (Int32 idx = 0; idx < NumPoints; idx++)
            {
                if (q_B1 != null && q_B1.Length > 0 && q_B1[idx].real != 0.0 && q_B1[idx].imaginary != 0.0)
                {
                    if (InUseCalThrus.Contains(MTEnum.TransmissionPort.PORT12))
                    {
                        measConfig.q_S12[idx] = q_B1[idx];
                        // A pair is marked as having cal factors only at the last point, and only
                        // if that point passes the non-zero test. For example, with NumPoints 201,
                        // a zero at index 200 leaves PORT12 unmarked even if indices 0 to 199 were
                        // copied.
                        if (idx == (NumPoints - 1))
                        {
                            calThruInfo.CalFactorsAvailable = true;
                            calThruInfo.IsIncluded = true;
                            calThruInfo.PortPair = MTEnum.TransmissionPort.PORT12;
                            UpdateCalThruInfoCollection(measConfig, calThruInfo);
                        }
                    }
                    if (InUseCalThrus.Contains(MTEnum.TransmissionPort.PORT13))
                    {
                        measConfig.q_S13[idx] = q_B1[idx];
                        if (idx == (NumPoints - 1))
                        {
                            calThruInfo.CalFactorsAvailable = true;
                            calThruInfo.IsIncluded = true;
                            calThruInfo.PortPair = MTEnum.TransmissionPort.PORT13;
                            UpdateCalThruInfoCollection(measConfig, calThruInfo);
                        }
                    }
                    if (InUseCalThrus.Contains(MTEnum.TransmissionPort.PORT14))
                    {
                        measConfig.q_S14[idx] = q_B1[idx];
                        if (idx == (NumPoints - 1))
                        {
                            calThruInfo.CalFactorsAvailable = true;
                            calThruInfo.IsIncluded = true;
                            calThruInfo.PortPair = MTEnum.TransmissionPort.PORT14;
                            UpdateCalThruInfoCollection(measConfig, calThruInfo);
                        }
                    }
                }
                if (q_B2 != null && q_B2.Length > 0 && q_B2[idx].real != 0.0 && q_B2[idx].imaginary != 0.0)
                {
                    if (InUseCalThrus.Contains(MTEnum.TransmissionPort.PORT12))
                    {
                        measConfig.q_S21[idx] = q_B2[idx];
                        if (idx == (NumPoints - 1))
                        {
                            calThruInfo.CalFactorsAvailable = true;
                            calThruInfo.IsIncluded = true;
                            calThruInfo.PortPair = MTEnum.TransmissionPort.PORT12;
                            UpdateCalThruInfoCollection(measConfig, calThruInfo);
                        }
                    }
                    if (InUseCalThrus.Contains(MTEnum.TransmissionPort.PORT23))
                    {
                        measConfig.q_S23[idx] = q_B2[idx];
                        if (idx == (NumPoints - 1))
                        {
                            calThruInfo.CalFactorsAvailable = true;
                            calThruInfo.IsIncluded = true;
                            calThruInfo.PortPair = MTEnum.TransmissionPort.PORT23;
                            UpdateCalThruInfoCollection(measConfig, calThruInfo);
                        }
                    }
                    if (InUseCalThrus.Contains(MTEnum.TransmissionPort.PORT24))
                    {
                        measConfig.q_S24[idx] = q_B2[idx];
                        if (idx == (NumPoints - 1))
                        {
                            calThruInfo.CalFactorsAvailable = true;
                            calThruInfo.IsIncluded = true;
                            calThruInfo.PortPair = MTEnum.TransmissionPort.PORT24;
                            UpdateCalThruInfoCollection(measConfig, calThruInfo);
                        }
                    }
                }
                // A pair can be marked from both directions; for example, PORT13 is marked by q_B1
                // through S13 and again here by q_B3 through S31.
                if (q_B3 != null && q_B3.Length > 0 && q_B3[idx].real != 0.0 && q_B3[idx].imaginary != 0.0)
                {
                    if (InUseCalThrus.Contains(MTEnum.TransmissionPort.PORT13))
                    {
                        measConfig.q_S31[idx] = q_B3[idx];
                        if (idx == (NumPoints - 1))
                        {
                            calThruInfo.CalFactorsAvailable = true;
                            calThruInfo.IsIncluded = true;
                            calThruInfo.PortPair = MTEnum.TransmissionPort.PORT13;
                            UpdateCalThruInfoCollection(measConfig, calThruInfo);
                        }
                    }
                    if (InUseCalThrus.Contains(MTEnum.TransmissionPort.PORT23))
                    {
                        measConfig.q_S32[idx] = q_B3[idx];
                        if (idx == (NumPoints - 1))
                        {
                            calThruInfo.CalFactorsAvailable = true;
                            calThruInfo.IsIncluded = true;
                            calThruInfo.PortPair = MTEnum.TransmissionPort.PORT23;
                            UpdateCalThruInfoCollection(measConfig, calThruInfo);
                        }
                    }
                    if (InUseCalThrus.Contains(MTEnum.TransmissionPort.PORT34))
                    {
                        measConfig.q_S34[idx] = q_B3[idx];
                        if (idx == (NumPoints - 1))
                        {
                            calThruInfo.CalFactorsAvailable = true;
                            calThruInfo.IsIncluded = true;
                            calThruInfo.PortPair = MTEnum.TransmissionPort.PORT34;
                            UpdateCalThruInfoCollection(measConfig, calThruInfo);
                        }
                    }
                }
                if (q_B4 != null && q_B4.Length > 0 && q_B4[idx].real != 0.0 && q_B4[idx].imaginary != 0.0)
                {
                    if (InUseCalThrus.Contains(MTEnum.TransmissionPort.PORT14))
                    {
                        measConfig.q_S41[idx] = q_B4[idx];
                        if (idx == (NumPoints - 1))
                        {
                            calThruInfo.CalFactorsAvailable = true;
                            calThruInfo.IsIncluded = true;
                            calThruInfo.PortPair = MTEnum.TransmissionPort.PORT14;
                            UpdateCalThruInfoCollection(measConfig, calThruInfo);
                        }
                    }
                    if (InUseCalThrus.Contains(MTEnum.TransmissionPort.PORT24))
                    {
                        measConfig.q_S42[idx] = q_B4[idx];
                        if (idx == (NumPoints - 1))
                        {
                            calThruInfo.CalFactorsAvailable = true;
                            calThruInfo.IsIncluded = true;
                            calThruInfo.PortPair = MTEnum.TransmissionPort.PORT24;
                            UpdateCalThruInfoCollection(measConfig, calThruInfo);
                        }
                    }
                    if (InUseCalThrus.Contains(MTEnum.TransmissionPort.PORT34))
                    {
                        measConfig.q_S43[idx] = q_B4[idx];
                        if (idx == (NumPoints - 1))
                        {
                            calThruInfo.CalFactorsAvailable = true;
                            calThruInfo.IsIncluded = true;
                            calThruInfo.PortPair = MTEnum.TransmissionPort.PORT34;
                            UpdateCalThruInfoCollection(measConfig, calThruInfo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads a qData4p from a binary file through qData4pBinder. It returns null when the file
        /// is missing, when the binder rejects a type, or when any other exception occurs. After
        /// loading, it calls ReInflateClass with the stored point count; in this class that call
        /// does nothing.
        /// </summary>
        public static qData4p DeSerialize(String pathName)
        {
            qData4p q4 = null;
            try
            {
                if (File.Exists(pathName))
                {
                    FileStream dStream = new FileStream(pathName, FileMode.Open);
                    BinaryFormatter bFormatter = new BinaryFormatter();
                    // The binder is attached before Deserialize, so every type named in the stream
                    // must pass IsAllowed before it is used.
                    bFormatter.Binder = new qData4pBinder();
                    q4 = (qData4p)bFormatter.Deserialize(dStream);
                    dStream.Close();
                    q4.ReInflateClass(q4.GetNumberOfPoints());  // Put any other classes this requires here.
                }
            }
            catch (Exception)
            {
                q4 = null;
            }
            return q4;
        }

        public Int32 GetNumberOfPoints()
        {
            return NumPoints;
        }
        
        protected override void ReInflateClass(Int32 NumberOfPoints)
        {
        }

        // Limits the types a stored qData4p file may bring in to the application's own types,
        // primitives, enums, strings, arrays and lists of these.
        private sealed class qData4pBinder : SerializationBinder
        {
            /// <summary>
            /// Resolves the type named in the stream and throws if it cannot be loaded. It throws
            /// SerializationException for any type that IsAllowed rejects; DeSerialize turns either
            /// exception into a null result.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type t = Type.GetType(typeName + ", " + assemblyName, true);
                if (!IsAllowed(t))
                    throw new SerializationException("Unexpected type in qData4p file: " + t.FullName);
                return t;
            }

            /// <summary>
            /// Arrays are judged by their element type, so Complex[] passes just as Complex does. A
            /// generic type passes only if every argument passes and it is either List&lt;&gt; or
            /// defined in one of the four listed assemblies, so Dictionary&lt;String, Int32&gt;
            /// from the core library is refused. Primitives, enums, String, Decimal and DateTime
            /// pass; any other type must come from the assembly of qData4p, MTEnum, Complex or
            /// MeasureConfigClass.
            /// </summary>
            private static bool IsAllowed(Type t)
            {
                if (t.IsArray)
                    return IsAllowed(t.GetElementType());
                if (t.IsGenericType)
                {
                    foreach (Type arg in t.GetGenericArguments())
                        if (!IsAllowed(arg))
                            return false;
                    t = t.GetGenericTypeDefinition();
                    if (t == typeof(List<>))
                        return true;
                }
                if (t.IsPrimitive || t.IsEnum || t == typeof(String) || t == typeof(Decimal) || t == typeof(DateTime))
                    return true;
                return t.Assembly == typeof(qData4p).Assembly || t.Assembly == typeof(MTEnum).Assembly
                    || t.Assembly == typeof(Complex).Assembly || t.Assembly == typeof(MeasureConfigClass).Assembly;
            }
        }
    }
}
