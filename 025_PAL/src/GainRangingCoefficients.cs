using System;
using System.Collections.Generic;
using System.Collections;

namespace PAL
{
    /// <summary>
    /// Contains all of the gain ranging values for three IF frequencies
    /// </summary>
    public class GainRangingCoefficients : IGainRangingCoefficients
    {
        /// <summary>
        /// The gain ranging value collection for all frequencies.
        /// </summary>
        private IDictionary<PALEnums.IFFreqEnum, IGainRangingCoeff> coefficients;

        /// <summary>
        /// Status of the Cal
        /// </summary>
        AC_MiddleTierPublic.IHardwareCalStatus calInfo;

        /// <summary>
        /// Creates an instance of a IGainRangingCoefficients.
        /// </summary>
        internal GainRangingCoefficients()
        {
            //create gain collection for all frequencies
            coefficients = new Dictionary<PALEnums.IFFreqEnum, IGainRangingCoeff>();
            // All three IF frequencies are always present, so the casts and lookups in
            // InitializeToClone find their keys.
            coefficients.Add(PALEnums.IFFreqEnum.Freq1, new GainRangingCoeff(PALEnums.IFFreqEnum.Freq1));
            coefficients.Add(PALEnums.IFFreqEnum.Freq2, new GainRangingCoeff(PALEnums.IFFreqEnum.Freq2));
            coefficients.Add(PALEnums.IFFreqEnum.Freq3, new GainRangingCoeff(PALEnums.IFFreqEnum.Freq3));

            // Starts with CalExist false and a default time stamp until SetDateAndExistFlag is
            // called.
            calInfo = new CalStatusWithoutDSPTimeStamp();
        }

        /// <summary>
        /// Initializes this object to the values of the clone.
        /// </summary>
        /// <param name="clone">Object to copy the values into this one.</param>
        internal void InitializeToClone(IGainRangingCoefficients clone)
        {
            // Any failure here, such as a clone lacking a frequency or a CalInfo of another type,
            // is swallowed with no log, leaving a partial copy.
            try
            {
                // A null clone leaves every value unchanged.
                if (clone != null)
                {
                    ((GainRangingCoeff)coefficients[PALEnums.IFFreqEnum.Freq1]).InitializeFromClone(clone.Coefficients[PALEnums.IFFreqEnum.Freq1]);
                    ((GainRangingCoeff)coefficients[PALEnums.IFFreqEnum.Freq2]).InitializeFromClone(clone.Coefficients[PALEnums.IFFreqEnum.Freq2]);
                    ((GainRangingCoeff)coefficients[PALEnums.IFFreqEnum.Freq3]).InitializeFromClone(clone.Coefficients[PALEnums.IFFreqEnum.Freq3]);
                    ((CalStatusWithoutDSPTimeStamp)CalInfo).InitializeFromClone(clone.CalInfo);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The gain ranging values for each VGA and frequency.
        /// </summary>
        /// <value>Returns or sets the IGainRangingCoeff.</value>
        public IDictionary<PALEnums.IFFreqEnum, IGainRangingCoeff> Coefficients
        {
            get { return coefficients; }
            set { coefficients = value; }
        }

        /// <summary>
        /// Indicates if the gain ranging values are valid. This is used to determine
        /// if the gain ranging values have been assigned to this object.
        /// </summary>
        /// <seealso cref="SetDateAndExistFlag()"/>
        /// <seealso cref="Date" />
        /// <value>Returns a bool whether or not this object contains valid values.</value>
        public bool Exists
        {
            // False until SetDateAndExistFlag runs or a clone copies a true flag.
            get { return CalInfo.CalExist; }
        }

        /// <summary>
        /// The time the IFCal generated the gain ranging values.
        /// This is separated from the gain ranging values until everything is verified
        /// that the Cal occurred successfully.
        /// </summary>
        /// <seealso cref="SetDateAndExistFlag()"/>
        /// <seealso cref="Exists" />
        /// <value>The DateTime of the cal.</value>
        public DateTime Date
        {
            // Whole-second local time once set; DateTime.MinValue before that.
            get { return CalInfo.TimeStamp; }
        }

        /// <summary>
        /// This will set the date and exists flag to true for the gain ranging values.
        /// </summary>
        /// <seealso cref="Exists" />
        /// <seealso cref="Date" />
        internal void SetDateAndExistFlag()
        {
            ((CalStatusWithoutDSPTimeStamp)CalInfo).SetTimeStamp(true, DateTime.Now);
        }

        /// <summary>
        /// Object containing the timestamp, lastcalstatus, and calexist flag for this object.
        /// </summary>
        /// <value>Returns an object of type AC_MiddleTierPublic.IHardwareCalStatus</value>
        public AC_MiddleTierPublic.IHardwareCalStatus CalInfo
        {
            // There is no setter, so the status object created in the constructor is the one the
            // casts rely on.
            get { return calInfo; }
        }
    }
}
