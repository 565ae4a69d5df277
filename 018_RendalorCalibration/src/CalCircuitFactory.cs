/*
 * Builds calibration circuit models from a circuit type. The two-port path maps the type to a
 * T-line, null or RLC model that takes the type in its constructor. The four-port path builds
 * null, RLC or T-line four-port models and stamps the type afterwards with setType. The overloads
 * that take measured data size the model from the data's point count, then load the circuit data
 * and its frequency list under "FREQ"; the four-port one also binds a port. A type that neither
 * path knows yields null, so the data overloads must be given a recognised type.
 */
using System;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace Rendalor.Calibration
{
    /// <summary>
    /// Summary description for CalCircuitFactory.
    /// </summary>
    public class CalCircuitFactory
    {
        public CalCircuitFactory()
        {
        }

        #region Create Methods for various cal standards
        /// <summary>
        /// Ten lumped and network types all end in RLC_Model; since the type is passed to its
        /// constructor, that model tells them apart. Any type not listed here returns null,
        /// including the four-port ones such as L_SERIES4.
        /// </summary>
        CalCircuitModel createCalCircuit(MTEnum.CircuitType myCalCircuit, int nPoints)
        {
            CalCircuitModel newCircuit;
            if (myCalCircuit == MTEnum.CircuitType.T_LINE)
            {
                newCircuit = new T_Line_Model(nPoints);
                return newCircuit;
            }
            else if (myCalCircuit == MTEnum.CircuitType.NULL)
            {
                newCircuit = new NULL_Model(nPoints);
                return newCircuit;
            }
            else if (myCalCircuit == MTEnum.CircuitType.L_SERIES ||
                myCalCircuit == MTEnum.CircuitType.L_SHUNT ||
                myCalCircuit == MTEnum.CircuitType.C_SERIES ||
                myCalCircuit == MTEnum.CircuitType.C_SHUNT ||
                myCalCircuit == MTEnum.CircuitType.R_SERIES ||
                myCalCircuit == MTEnum.CircuitType.R_SHUNT)
            {
                newCircuit = new RLC_Model(nPoints,myCalCircuit);
                return newCircuit;
            }
            else if (myCalCircuit == MTEnum.CircuitType.L_SYMMETRIC ||
                myCalCircuit == MTEnum.CircuitType.PI_NETWORK_DIRECT)
            {
                newCircuit = new RLC_Model(nPoints, myCalCircuit);
                return newCircuit;
            }
            else if (myCalCircuit == MTEnum.CircuitType.PI_NETWORK_INDIRECT ||
                myCalCircuit == MTEnum.CircuitType.T_NETWORK)
            {
                newCircuit = new RLC_Model(nPoints, myCalCircuit);
                return newCircuit;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// These constructors take only the point count, so the setType call after each one is what
        /// distinguishes L_SERIES4, L_SHUNT4 and C_SHUNT4, which all build RLC4_Model. Two-port
        /// types such as T_LINE return null.
        /// </summary>
        CalCircuitModel createS4PCalCircuit(MTEnum.CircuitType myCalCircuit, int nPoints)
        {
            CalCircuitModel newCircuit;
            if (myCalCircuit == MTEnum.CircuitType.NULL)
            {
                newCircuit = new NULL4_Model(nPoints);
                newCircuit.setType(myCalCircuit);
                return newCircuit;
            }
            else if (myCalCircuit == MTEnum.CircuitType.L_SERIES4)
            {
                newCircuit = new RLC4_Model(nPoints);
                newCircuit.setType(myCalCircuit);
                return newCircuit;
            }
            else if (myCalCircuit == MTEnum.CircuitType.L_SHUNT4)
            {
                newCircuit = new RLC4_Model(nPoints);
                newCircuit.setType(myCalCircuit);
                return newCircuit;
            }
            else if (myCalCircuit == MTEnum.CircuitType.C_SHUNT4)
            {
                newCircuit = new RLC4_Model(nPoints);
                newCircuit.setType(myCalCircuit);
                return newCircuit;
            }
            else if (myCalCircuit == MTEnum.CircuitType.T_LINE4)
            {
                newCircuit = new TLine4_Model(nPoints);
                newCircuit.setType(myCalCircuit);
                return newCircuit;
            }
            else
            {
                return null;
            }
        }
        #endregion Create Methods for various cal standards


        #region OrderCal methods

        /// <summary>
        /// Method used to order a cal standard object, normally used
        /// in TRLCal because there are multiple standards to cal with.
        /// </summary>
        /// <param name="myCalCircuit">Enum that says which cal stan</param>
        /// <param name="nPoints">Number of points that the object cal uses</param>
        /// <returns>Pointer to a cal type object</returns>
        public CalCircuitModel orderCircuit(MTEnum.CircuitType myCalCircuit, int nPoints)
        {
            CalCircuitModel cal;
            cal = createCalCircuit(myCalCircuit, nPoints);
            return cal;
        }

        /// <summary>
        /// Pass in a touchstone(2 port) object, and redefine what circuit we are interested in.
        /// </summary>
        public CalCircuitModel orderCircuit(MTEnum.CircuitType myCalCircuit, IMTS2PData mys2p)
        {
            // The model is sized from the touchstone data's own point count rather than from a
            // caller value.
            int np = mys2p.NumPoints;
            CalCircuitModel cal;
            cal = createCalCircuit(myCalCircuit, np);
            cal.SetCircuit(mys2p);
            cal.DataIn("FREQ", mys2p.FreqList.ToArray());
            return cal;
        }


        public CalCircuitModel orderCircuit(MTEnum.CircuitType myCalCircuit, IS4PData mys4p, MTEnum.CalPort myPort)
        {
            // The four-port data is cast to IMTSXPData to read its point count and frequencies, so
            // an object that does not also implement that interface throws InvalidCastException.
            int np = ((IMTSXPData)mys4p).NumPoints;
            CalCircuitModel cal;
            cal = createS4PCalCircuit(myCalCircuit, np);
            cal.SetCircuit(mys4p);
            cal.DataIn("FREQ", ((IMTSXPData)mys4p).FreqList.ToArray());
            // setPort runs last, after the circuit data and frequencies are loaded, and binds the
            // model to the chosen port of the four-port data.
            cal.setPort(mys4p, myPort);
            return cal;
        }
        #endregion OrderCal methods
    }
}
