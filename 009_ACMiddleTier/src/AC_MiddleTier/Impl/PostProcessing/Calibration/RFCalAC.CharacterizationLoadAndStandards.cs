using System;
using CenterSpace.NMath.Core;
using AC_MiddleTier.Impl.PostProcessing.Calibration.AutoCal;
using static AC_MiddleTierPublic.MTEnum;
using AC_SerialIO;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AUTO_CAL_PORT = AC_MiddleTierPublic.MTEnum.AUTO_CAL_PORT;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    internal partial class RFCalAC : RFCalBase, IACCal
    {
        // This function is to see if the error happened in an Autocal fucn,
        // which handled most of the calibrating process
        // In this case we need to enable "Next" when error happened
        private bool IsInBadAutocalState(AC_MiddleTierPublic.MTEnum.ACEnum type)
        {
            // Returns true only for the states listed, where the autocal routine itself was in
            // control, so the caller can enable "Next" after an error.
            bool bRetVal = false;
            switch (type)
            {
                case ACEnum.DO_PREVALIDATE:
                case ACEnum.DO_ACRESET:
                case ACEnum.DO_ACVALIDATE:
                case ACEnum.WAIT_ON_UPDATE:
                case ACEnum.WAIT_ON_USERRESPONSE:
                    bRetVal = true;
                    break;
                default:
                    bRetVal = false;
                    break;
            }
            return bRetVal;
        }

        private void setupCalSteps()
        {
            if ( m_ActiveCal!=null )
            {
                // The step array is filled by the active calibration and the count is taken from
                // its return; with no active calibration both keep their earlier values.
                numbercalsteps = m_ActiveCal.PrepareSteps(ref doCalSteps);
            }
        }

        /// <summary>
        /// This function gets the PortNumberEnum type for measurement to map
        /// to the correct Ports for the characterization file.
        /// </summary>
        /// <param name="ePortNumEnum">PortNumberEnum to get Port as its corresponding CalPort</param>
        /// <param name="ePort">Port associated with the PortNumberEnum</param>
        private void GetPortsABForCharacterization(PortNumberEnum ePortNumEnum, out CalPort ePort)
        {
            // Port enums other than ACPORT1 to ACPORT4 leave the result INVALID.
            ePort = CalPort.INVALID;

            switch (ePortNumEnum)
            {
                case PortNumberEnum.ACPORT1:
                    ePort = CalPort.Port1;
                    break;
                case PortNumberEnum.ACPORT2:
                    ePort = CalPort.Port2;
                    break;
                case PortNumberEnum.ACPORT3:
                    ePort = CalPort.Port3;
                    break;
                case PortNumberEnum.ACPORT4:
                    ePort = CalPort.Port4;
                    break;
            }

        }

        /// <summary>
        /// This function gets the TransmissionPort type for measurement to map
        /// to the correct Ports for the characterization file.
        /// </summary>
        /// <param name="eTransmissionPort">TransmissionPort to get Port as its 
        /// corresponding CalPort</param>
        /// <param name="ePort">Port associated with the TransmissionPort</param>
        private void GetTransmissionPortsForCharacterization(TransmissionPort eTransmissionPort, out CalPort ePort)
        {
            // Any pair outside the six listed leaves the result INVALID.
            ePort = CalPort.INVALID;
            switch (eTransmissionPort)
            {
                case TransmissionPort.TRANSMISSION_PORT_12:
                    ePort = CalPort.Port12;
                    break;
                case TransmissionPort.TRANSMISSION_PORT_13:
                    ePort = CalPort.Port13;
                    break;
                case TransmissionPort.TRANSMISSION_PORT_14:
                    ePort = CalPort.Port14;
                    break;
                case TransmissionPort.TRANSMISSION_PORT_23:
                    ePort = CalPort.Port23;
                    break;
                case TransmissionPort.TRANSMISSION_PORT_24:
                    ePort = CalPort.Port24;
                    break;
                case TransmissionPort.TRANSMISSION_PORT_34:
                    ePort = CalPort.Port34;
                    break;
            }

        }

        /// <summary>
        /// This function loads up the characterization file if in autocal mode
        /// Standards are loaded up for open, short, load as well as through
        /// </summary>
        public bool LoadupCharacterization()
        {
            bool bRetVal = true;
            // The characterization object is shared through system control; reading it replaces
            // its contents for every user of that object.
            characterization = (Characterization)CommonRFStructures.SysCtrl.Characterization;
            try
            {
                // A false return from the read or any exception makes the method return false, and
                // no standards are loaded.
                bRetVal = characterization.readacd();
            }
            catch (System.Exception exc)
            {
                bRetVal = false;
                MtELWrapper.WriteErrorToEventLog("AutoCal: Error in loading characterization file : " + exc.Message);
            }

            if (bRetVal)
            {
                // Thru interpolation runs before the standards are set, and only after a
                // successful read.
                BaseCal.interpTSFreq();
                try
                {
                    // A failure while setting standards is logged and makes the method return
                    // false.
                    SetCharacterizationData();
                }
                catch (System.Exception exc)
                {
                    bRetVal = false;
                    MtELWrapper.WriteErrorToEventLog("AutoCal: Error in loading up characterization data : " +
                                                         exc.Message);
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// SetCharacterizationData
        /// This funciton will set all the box characterization date to the internal standards.
        /// When this function is finished the standards should be initialized with the .acd data.
        /// Loads Standards for Open, Short, Load and Thru as well as Model Assurance standards.
        /// </summary>
        private void SetCharacterizationData()
        {
            CalPort ePortA = CalPort.INVALID;
            CalPort ePortB = CalPort.INVALID;
            CalPort eTransmissionPort = CalPort.INVALID;
            // Ports with no mapping stay CalPort.INVALID, and that value is passed on to the
            // loaders unchanged.
            GetPortsABForCharacterization(m_ePortA, out ePortA);
            GetPortsABForCharacterization(m_ePortB, out ePortB);
            GetTransmissionPortsForCharacterization(m_eActiveTransmissionPorts, out eTransmissionPort);

            // The method decides which standards are loaded; assurance data is loaded only when
            // neither auto method is active and the box is MT1810A_S, and otherwise nothing is
            // loaded.
            if (calmethod == CalMethod.AutoCal_AUTO)
            {
                LoadCharacterizationForLoads(ePortA, ePortB);
                LoadCharacterizationForOpen(ePortA, ePortB);
                LoadCharacterizationForShort(ePortA, ePortB);
                LoadCharacterizationForThrus(eTransmissionPort);
            }
            else if (calmethod == CalMethod.AutoCal_1PORT)
            {
                // The 1 port method picks each stored standard by the autocal port mapped to each
                // VNA port instead of by box orientation, so port A and port B each get their own
                // lettered property.
                LoadCharacterization(CalMeasurementType.MEAS_OSL_SHORT, m_ePortA, ePortA);
                LoadCharacterization(CalMeasurementType.MEAS_OSL_SHORT, m_ePortB, ePortB);
                LoadCharacterization(CalMeasurementType.MEAS_OSL_OPEN, m_ePortA, ePortA);
                LoadCharacterization(CalMeasurementType.MEAS_OSL_OPEN, m_ePortB, ePortB);
                LoadCharacterization(CalMeasurementType.MEAS_OSL_LOAD, m_ePortA, ePortA);
                LoadCharacterization(CalMeasurementType.MEAS_OSL_LOAD, m_ePortB, ePortB);
                LoadCharacterizationForThrus(eTransmissionPort);
            }
            else if (ACBoxType == ACType.MT1810A_S)
            {
                LoadCharacterizationForAssurances();
            }

        }

        /// <summary>
        /// This function looks up the characterization property named after the
        /// measurement type and the autocal port mapped to the given VNA port,
        /// and loads it as the standard for that measurement on the given CalPort.
        /// </summary>
        /// <param name="tpCalMeas">The currrent CalMeasurment type</param>
        /// <param name="vnaport">VNA port ~ individually mapped to the stored standard</param>
        /// <param name="calport">CalPort the standard is set for</param>
        private void LoadCharacterization(CalMeasurementType tpCalMeas, PortNumberEnum vnaport, CalPort calport)
        {
            AUTO_CAL_PORT autocalport = GetActiveACParams().GetACPortMapping(vnaport);

            string strmeas = tpCalMeas.ToString();

            // for 1 port, this field must end with 'A' or 'B'
            if (tpCalMeas == CalMeasurementType.MEAS_OSL_SHORT)
            {
                // The enum name carries a trailing character that must be dropped before the port
                // letter is appended, so the property name matches the stored short for that port.
                strmeas = strmeas.Remove(strmeas.Length - 1);
            }

            // we don't support ACPORTE & ACPORTF yet
            if (autocalport == AUTO_CAL_PORT.ACPORTA)
            {
                strmeas = String.Format("{0}A", strmeas);
            }
            else if (autocalport == AUTO_CAL_PORT.ACPORTB)
            {
                strmeas = String.Format("{0}B", strmeas);
            }
            else if (autocalport == AUTO_CAL_PORT.ACPORTC)
            {
                strmeas = String.Format("{0}C", strmeas);
            }
            else if (autocalport == AUTO_CAL_PORT.ACPORTD)
            {
                strmeas = String.Format("{0}D", strmeas);
            }

            // The standard is found by property name at run time, so renaming a Characterization
            // property or a CalMeasurementType member silently breaks this lookup rather than the
            // build.
            System.Reflection.PropertyInfo pi = characterization.GetType().GetProperty(strmeas);
            // this should not happen
            if (pi == null)
            {
                // No property with the built name means no standard is set for this measurement
                // and port; the earlier defaults for that slot stay in place and nothing is
                // logged.
                return;
            }

            // The property value is cast directly, so a property of another type under the built
            // name throws InvalidCastException here.
            DoubleComplexVector a = (DoubleComplexVector)pi.GetValue(
                characterization, null);
            BaseCal.SetCharData(tpCalMeas, calport, a);
        }

        /// <summary>
        /// This function loads the standards from the characterization to the 
        /// internal standards. This function uses two CalPorts in the case 
        /// of a two port system.
        /// </summary>
        /// <param name="ePortA">Port corresponding to Port1</param>
        /// <param name="ePortB">Port corresponding to Port2 assuming a 2 port system</param>
        private void LoadCharacterizationForLoads(CalPort ePortA, CalPort ePortB)
        {
            // Backwards orientation swaps the R and L data between ports A and B; both branches
            // must stay mirror images of each other.
            if (ACBoxBackwards)
            {
                BaseCal.SetCharData(CalMeasurementType.MEAS_OSL_LOAD, ePortA, characterization.Load1R);
                BaseCal.SetCharData(CalMeasurementType.MEAS_OSL_LOAD2, ePortA, characterization.Load2R);
                BaseCal.SetCharData(CalMeasurementType.MEAS_OSL_LOAD3, ePortA, characterization.Load3R);
                // In a single port sweep only port A gets a standard, so port B is left untouched.
                if (m_eCalMode != CalMode.SWEEP_MODE_PORT1
                    && m_eCalMode != CalMode.SWEEP_MODE_PORT2)
                {
                    BaseCal.SetCharData(CalMeasurementType.MEAS_OSL_LOAD, ePortB, characterization.Load1L);
                    BaseCal.SetCharData(CalMeasurementType.MEAS_OSL_LOAD2, ePortB, characterization.Load2L);
                    BaseCal.SetCharData(CalMeasurementType.MEAS_OSL_LOAD3, ePortB, characterization.Load3L);
                }
            }
            else
            {
                BaseCal.SetCharData(CalMeasurementType.MEAS_OSL_LOAD, ePortA, characterization.Load1L);
                BaseCal.SetCharData(CalMeasurementType.MEAS_OSL_LOAD2, ePortA, characterization.Load2L);
                BaseCal.SetCharData(CalMeasurementType.MEAS_OSL_LOAD3, ePortA, characterization.Load3L);
                if (m_eCalMode != CalMode.SWEEP_MODE_PORT1
                    && m_eCalMode != CalMode.SWEEP_MODE_PORT2)
                {
                    BaseCal.SetCharData(CalMeasurementType.MEAS_OSL_LOAD, ePortB, characterization.Load1R);
                    BaseCal.SetCharData(CalMeasurementType.MEAS_OSL_LOAD2, ePortB, characterization.Load2R);
                    BaseCal.SetCharData(CalMeasurementType.MEAS_OSL_LOAD3, ePortB, characterization.Load3R);
                }
            }
        }

        /// <summary>
        /// This function loads the standards from the characterization to the 
        /// internal standards.  Opens are set accordingly depending on the Open the box
        /// type and wether front or backwards were selected. This function uses two CalPorts 
        /// in the case of a two port system.
        /// </summary>
        /// <param name="ePortA">Port corresponding to Port1</param>
        /// <param name="ePortB">Port corresponding to Port2 assuming a 2 port system</param>
        private void LoadCharacterizationForOpen(CalPort ePortA, CalPort ePortB)
        {
            if (ACBoxBackwards)
            {
                BaseCal.SetCharData(CalMeasurementType.MEAS_OSL_OPEN, ePortA, characterization.OpenR);
                if (m_eCalMode != CalMode.SWEEP_MODE_PORT1
                    && m_eCalMode != CalMode.SWEEP_MODE_PORT2)
                {
                    BaseCal.SetCharData(CalMeasurementType.MEAS_OSL_OPEN, ePortB, characterization.OpenL);

                }
            }
            else
            {
                BaseCal.SetCharData(CalMeasurementType.MEAS_OSL_OPEN, ePortA, characterization.OpenL);
                if (m_eCalMode != CalMode.SWEEP_MODE_PORT1
                    && m_eCalMode != CalMode.SWEEP_MODE_PORT2)
                {
                    BaseCal.SetCharData(CalMeasurementType.MEAS_OSL_OPEN, ePortB, characterization.OpenR);
                }
            }
        }

        /// <summary>
        /// This function loads the standards from the characterization to the 
        /// internal standards.  Short is set accordingly depending on the Short the box
        /// type and wether front or backwards were selected. This function uses two CalPorts 
        /// in the case of a two port system.
        /// </summary>
        /// <param name="ePortA">Port corresponding to Port1</param>
        /// <param name="ePortB">Port corresponding to Port2 assuming a 2 port system</param>
        private void LoadCharacterizationForShort(CalPort ePortA, CalPort ePortB)
        {
            if (ACBoxBackwards)
            {
                BaseCal.SetCharData(CalMeasurementType.MEAS_OSL_SHORT, ePortA, characterization.ShortR);
                if (m_eCalMode != CalMode.SWEEP_MODE_PORT1
                    && m_eCalMode != CalMode.SWEEP_MODE_PORT2)
                {
                    BaseCal.SetCharData(CalMeasurementType.MEAS_OSL_SHORT, ePortB, characterization.ShortL);
                }
            }
            else
            {
                BaseCal.SetCharData(CalMeasurementType.MEAS_OSL_SHORT, ePortA, characterization.ShortL);
                if (m_eCalMode != CalMode.SWEEP_MODE_PORT1
                    && m_eCalMode != CalMode.SWEEP_MODE_PORT2)
                {
                    BaseCal.SetCharData(CalMeasurementType.MEAS_OSL_SHORT, ePortB, characterization.ShortR);
                }
            }
        }

        /// <summary>
        /// This function loads the standards from the characterization to the 
        /// internal standards.  Thrus are set accordingly depending on the thru path. 
        /// This function uses two CalPorts in the case of a two port system.
        /// </summary>
        /// <param name="eTransmissionPort">Port1 or Port2</param>
        private void LoadCharacterizationForThrus(CalPort eTransmissionPort)
        {
            // acport1 acport2 backwards on one box. We don't support 
            // ACPORTE ACPORTF yet.
            bool bronetwo = false;
            if (ACBoxType == ACType.MT1810B_S_AD)
            {
                AUTO_CAL_PORT acPortA = GetActiveACParams().GetACPortMapping(m_ePortA);
                AUTO_CAL_PORT acPortB = GetActiveACParams().GetACPortMapping(m_ePortB);
                // Comparing the enum values orders the autocal ports; when port A maps to a later
                // autocal port than port B, the thru data is loaded reversed, the same as a
                // backwards box.
                if (acPortA > acPortB)
                {
                    bronetwo = true;
                }
            }

            // Reversed loading swaps both the thru index pairs and the response order: MEAS22F
            // takes Thru122 here but Thru111 in the forward branch, so the two branches must be
            // edited together.
            if (ACBoxBackwards || bronetwo)
            {
                BaseCal.SetCharData(CalMeasurementType.MEAS_TRM, eTransmissionPort, ResponseEnum.MEAS22F, characterization.Thru122);
                BaseCal.SetCharData(CalMeasurementType.MEAS_TRM, eTransmissionPort, ResponseEnum.MEAS21F, characterization.Thru121);
                BaseCal.SetCharData(CalMeasurementType.MEAS_TRM, eTransmissionPort, ResponseEnum.MEAS12F, characterization.Thru112);
                BaseCal.SetCharData(CalMeasurementType.MEAS_TRM, eTransmissionPort, ResponseEnum.MEAS11F, characterization.Thru111);
                // Only full auto calibration loads the second to fourth thru sets; the 1 port
                // method loads the first set alone.
                if (calmethod == CalMethod.AutoCal_AUTO)
                {
                    BaseCal.SetCharData(CalMeasurementType.MEAS_TRM2, eTransmissionPort, ResponseEnum.MEAS22F, characterization.Thru222);
                    BaseCal.SetCharData(CalMeasurementType.MEAS_TRM2, eTransmissionPort, ResponseEnum.MEAS21F, characterization.Thru221);
                    BaseCal.SetCharData(CalMeasurementType.MEAS_TRM2, eTransmissionPort, ResponseEnum.MEAS12F, characterization.Thru212);
                    BaseCal.SetCharData(CalMeasurementType.MEAS_TRM2, eTransmissionPort, ResponseEnum.MEAS11F, characterization.Thru211);
                    BaseCal.SetCharData(CalMeasurementType.MEAS_TRM3, eTransmissionPort, ResponseEnum.MEAS22F, characterization.Thru322);
                    BaseCal.SetCharData(CalMeasurementType.MEAS_TRM3, eTransmissionPort, ResponseEnum.MEAS21F, characterization.Thru321);
                    BaseCal.SetCharData(CalMeasurementType.MEAS_TRM3, eTransmissionPort, ResponseEnum.MEAS12F, characterization.Thru312);
                    BaseCal.SetCharData(CalMeasurementType.MEAS_TRM3, eTransmissionPort, ResponseEnum.MEAS11F, characterization.Thru311);
                    BaseCal.SetCharData(CalMeasurementType.MEAS_TRM4, eTransmissionPort, ResponseEnum.MEAS22F, characterization.Thru422);
                    BaseCal.SetCharData(CalMeasurementType.MEAS_TRM4, eTransmissionPort, ResponseEnum.MEAS21F, characterization.Thru421);
                    BaseCal.SetCharData(CalMeasurementType.MEAS_TRM4, eTransmissionPort, ResponseEnum.MEAS12F, characterization.Thru412);
                    BaseCal.SetCharData(CalMeasurementType.MEAS_TRM4, eTransmissionPort, ResponseEnum.MEAS11F, characterization.Thru411);
                }
            }
            else
            {
                BaseCal.SetCharData(CalMeasurementType.MEAS_TRM, eTransmissionPort, ResponseEnum.MEAS22F, characterization.Thru111);
                BaseCal.SetCharData(CalMeasurementType.MEAS_TRM, eTransmissionPort, ResponseEnum.MEAS21F, characterization.Thru112);
                BaseCal.SetCharData(CalMeasurementType.MEAS_TRM, eTransmissionPort, ResponseEnum.MEAS12F, characterization.Thru121);
                BaseCal.SetCharData(CalMeasurementType.MEAS_TRM, eTransmissionPort, ResponseEnum.MEAS11F, characterization.Thru122);
                if (calmethod == CalMethod.AutoCal_AUTO)
                {
                    BaseCal.SetCharData(CalMeasurementType.MEAS_TRM2, eTransmissionPort, ResponseEnum.MEAS22F, characterization.Thru211);
                    BaseCal.SetCharData(CalMeasurementType.MEAS_TRM2, eTransmissionPort, ResponseEnum.MEAS21F, characterization.Thru212);
                    BaseCal.SetCharData(CalMeasurementType.MEAS_TRM2, eTransmissionPort, ResponseEnum.MEAS12F, characterization.Thru221);
                    BaseCal.SetCharData(CalMeasurementType.MEAS_TRM2, eTransmissionPort, ResponseEnum.MEAS11F, characterization.Thru222);
                    BaseCal.SetCharData(CalMeasurementType.MEAS_TRM3, eTransmissionPort, ResponseEnum.MEAS22F, characterization.Thru311);
                    BaseCal.SetCharData(CalMeasurementType.MEAS_TRM3, eTransmissionPort, ResponseEnum.MEAS21F, characterization.Thru312);
                    BaseCal.SetCharData(CalMeasurementType.MEAS_TRM3, eTransmissionPort, ResponseEnum.MEAS12F, characterization.Thru321);
                    BaseCal.SetCharData(CalMeasurementType.MEAS_TRM3, eTransmissionPort, ResponseEnum.MEAS11F, characterization.Thru322);
                    BaseCal.SetCharData(CalMeasurementType.MEAS_TRM4, eTransmissionPort, ResponseEnum.MEAS22F, characterization.Thru411);
                    BaseCal.SetCharData(CalMeasurementType.MEAS_TRM4, eTransmissionPort, ResponseEnum.MEAS21F, characterization.Thru412);
                    BaseCal.SetCharData(CalMeasurementType.MEAS_TRM4, eTransmissionPort, ResponseEnum.MEAS12F, characterization.Thru421);
                    BaseCal.SetCharData(CalMeasurementType.MEAS_TRM4, eTransmissionPort, ResponseEnum.MEAS11F, characterization.Thru422);
                }
            }

        }

        /// <summary>
        /// This function loads the standards from the characterization to the 
        /// internal standards.  Model Assurance standards are set accordingly 
        /// from the characterization file.
        /// </summary>
        private void LoadCharacterizationForAssurances()
        {
            // A backwards box swaps the assurance indices, so ASSUR11 takes Assurance22 and
            // ASSUR12 takes Assurance21.
            if (ACBoxBackwards)
            {
                BaseCal.SetCalStandardModelInterpData("ASSUR11", characterization.Assurance22);
                BaseCal.SetCalStandardModelInterpData("ASSUR12", characterization.Assurance21);
                BaseCal.SetCalStandardModelInterpData("ASSUR21", characterization.Assurance12);
                BaseCal.SetCalStandardModelInterpData("ASSUR22", characterization.Assurance11);
            }
            else
            {
                BaseCal.SetCalStandardModelInterpData("ASSUR11", characterization.Assurance11);
                BaseCal.SetCalStandardModelInterpData("ASSUR12", characterization.Assurance12);
                BaseCal.SetCalStandardModelInterpData("ASSUR21", characterization.Assurance21);
                BaseCal.SetCalStandardModelInterpData("ASSUR22", characterization.Assurance22);
            }
        }

        public override void MeasureLoad(PortNumberEnum port)
        {
            base.MeasureLoad(port);
        }
        public override void MeasureLoad2(PortNumberEnum port)
        {
            base.MeasureLoad2(port);
        }
        public override void MeasureLoad3(PortNumberEnum port)
        {
            base.MeasureLoad3(port);
        }
        public override void MeasureOpen(PortNumberEnum port)
        {
            base.MeasureOpen(port);
        }
        public override void MeasureShort(PortNumberEnum port)
        {
            base.MeasureShort(port);
        }
        public override void MeasureThrough(TransmissionPort port)
        {
            base.MeasureThrough(port);
        }
        public override void MeasureThrough2(TransmissionPort port)
        {
            base.MeasureThrough2(port);
        }
        public override void MeasureThrough3(TransmissionPort port)
        {
            base.MeasureThrough3(port);
        }
        public override void MeasureThrough4(TransmissionPort port)
        {
            base.MeasureThrough4(port);
        }
        public override void MeasureAssurance(TransmissionPort port)
        {
            base.MeasureAssurance(port);
        }
        public override void MeasureTrueThrough(TransmissionPort port)
        {
            base.MeasureTrueThrough(port);
        }
        public override void MeasureIsolation(TransmissionPort port)
        {
            // Isolation is measured only on the PNA model; on other models this call does nothing
            // and raises no error.
            if (SysCtrl.ValleNor == ValleNor.PNA)
            {
                base.MeasureIsolation(port);
            }
        }

        #region unsupported

        /// <summary>
        /// Measurements in this region are not part of AC calibration and always throw, so callers
        /// must not schedule them for this calibration type.
        /// </summary>
        public override void MeasureTransmission(TransmissionPort port)
        {
            throw new Exception("MeasureTransmission is not available in AC cal.");
        }

        public override void MeasureOffsetShort1(PortNumberEnum port)
        {
            throw new Exception("MeasureOffsetShort1 is not available in AC cal.");
        }

        public override void MeasureOffsetShort2(PortNumberEnum port)
        {
            throw new Exception("MeasureOffsetShort2 is not available in AC cal.");
        }

        public override void MeasureOffsetShort3(PortNumberEnum port)
        {
            throw new Exception("MeasureOffsetShort3 is not available in AC cal.");
        }

        public override void MeasureSlidingLoad1(PortNumberEnum port)
        {
            throw new Exception("MeasureSlidingLoad1 is not available in AC cal.");
        }

        public override void MeasureSlidingLoad2(PortNumberEnum port)
        {
            throw new Exception("MeasureSlidingLoad2 is not available in AC cal.");
        }

        public override void MeasureSlidingLoad3(PortNumberEnum port)
        {
            throw new Exception("MeasureSlidingLoad3 is not available in AC cal.");
        }

        public override void MeasureSlidingLoad4(PortNumberEnum port)
        {
            throw new Exception("MeasureSlidingLoad4 is not available in AC cal.");
        }

        public override void MeasureSlidingLoad5(PortNumberEnum port)
        {
            throw new Exception("MeasureSlidingLoad5 is not available in AC cal.");
        }

        public override void MeasureSlidingLoad6(PortNumberEnum port)
        {
            throw new Exception("MeasureSlidingLoad6 is not available in AC cal.");
        }

        // Device through calibration
        public override void MeasureDevice1Line(TransmissionPort port)
        {
            throw new Exception("MeasureDevice1Line is not available in AC cal.");
        }

        public override void MeasureDevice2Line(TransmissionPort port)
        {
            throw new Exception("MeasureDevice2Line is not available in AC cal.");
        }

        public override void MeasureDevice3Line(TransmissionPort port)
        {
            throw new Exception("MeasureDevice3Line is not available in AC cal.");
        }

        public override void MeasureDevice4Line(TransmissionPort port)
        {
            throw new Exception("MeasureDevice4Line is not available in AC cal.");
        }
        // Device reflection calibration
        public override void MeasureDevice1Match(PortNumberEnum port)
        {
            throw new Exception("MeasureDevice1Match is not available in AC cal.");
        }

        public override void MeasureDevice2Match(PortNumberEnum port)
        {
            throw new Exception("MeasureDevice2Match is not available in AC cal.");
        }

        public override void MeasureDevice3Match(PortNumberEnum port)
        {
            throw new Exception("MeasureDevice3Match is not available in AC cal.");
        }

        public override void MeasureDevice4Match(PortNumberEnum port)
        {
            throw new Exception("MeasureDevice4Match is not available in AC cal.");
        }
        #endregion

    }
}
