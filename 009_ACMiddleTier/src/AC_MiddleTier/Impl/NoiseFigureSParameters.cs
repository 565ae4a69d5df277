/*
 * Holds the sixteen complex coefficients of a four-port network as public fields and carries them
 * through .NET custom serialization under the keys "S11" to "S44". The parameterless constructor
 * and SetToDefault both call InitializeSParameters, so a new object and a reset object start from
 * the same matrix. The deserialization constructor reads the same sixteen keys that GetObjectData
 * writes. Read errors are logged, not rethrown, so a damaged stream gives back a partly filled
 * object rather than an exception. InitializeFromClone changes state only when given null.
 */
using System;
using System.Runtime.Serialization;
using AC_MiddleTier.Impl;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Holds a four-port S-matrix. Two-port users read and write only s11, s12, s21 and s22.
    /// </summary>
    [Serializable()]
    class NoiseFigureSParameters : ISerializable
    {
        #region Fields

        public DoubleComplex s11;
        public DoubleComplex s12;
        public DoubleComplex s21;
        public DoubleComplex s22;
        /// <summary>
        /// The third- and fourth-port terms follow the two-port ones. Each field is serialized
        /// under its own name with a capital S, so a renamed or added field needs matching keys in
        /// both serialization methods.
        /// </summary>
        public DoubleComplex s13;
        public DoubleComplex s14;
        public DoubleComplex s23;
        public DoubleComplex s24;
        public DoubleComplex s31;
        public DoubleComplex s32;
        public DoubleComplex s33;
        public DoubleComplex s34;
        public DoubleComplex s41;
        public DoubleComplex s42;
        public DoubleComplex s43;
        public DoubleComplex s44;
        #endregion

        #region Constructors
        public NoiseFigureSParameters()
        {
            // Defaults are set through the shared initializer, so changing InitializeSParameters
            // changes both new objects and SetToDefault resets.
            InitializeSParameters();
        }

        /// <summary>
        /// Fields are not pre-initialized here. If a key is missing, GetValue throws, the error is
        /// logged, and the remaining fields stay zero instead of the InitializeSParameters
        /// defaults.
        /// </summary>
        public NoiseFigureSParameters(SerializationInfo info, StreamingContext context)
        {
            // GetValue with typeof(DoubleComplex) also throws when a stored value can't be
            // converted to that type. That failure ends up in the same catch as a missing key.
            try
            {
                // Keys are read in field order. For example, if "S23" is absent, s11 through s14
                // keep their read values and s23 through s44 stay default(DoubleComplex).
                this.s11 = (DoubleComplex)info.GetValue("S11", typeof(DoubleComplex));
                this.s12 = (DoubleComplex)info.GetValue("S12", typeof(DoubleComplex));
                this.s21 = (DoubleComplex)info.GetValue("S21", typeof(DoubleComplex));
                this.s22 = (DoubleComplex)info.GetValue("S22", typeof(DoubleComplex));
                this.s13 = (DoubleComplex)info.GetValue("S13", typeof(DoubleComplex));
                this.s14 = (DoubleComplex)info.GetValue("S14", typeof(DoubleComplex));
                this.s23 = (DoubleComplex)info.GetValue("S23", typeof(DoubleComplex));
                this.s24 = (DoubleComplex)info.GetValue("S24", typeof(DoubleComplex));
                this.s31 = (DoubleComplex)info.GetValue("S31", typeof(DoubleComplex));
                this.s32 = (DoubleComplex)info.GetValue("S32", typeof(DoubleComplex));
                this.s33 = (DoubleComplex)info.GetValue("S33", typeof(DoubleComplex));
                this.s34 = (DoubleComplex)info.GetValue("S34", typeof(DoubleComplex));
                this.s41 = (DoubleComplex)info.GetValue("S41", typeof(DoubleComplex));
                this.s42 = (DoubleComplex)info.GetValue("S42", typeof(DoubleComplex));
                this.s43 = (DoubleComplex)info.GetValue("S43", typeof(DoubleComplex));
                this.s44 = (DoubleComplex)info.GetValue("S44", typeof(DoubleComplex));
            }
            catch(Exception ex)
            {
                // The exception goes no further than the log, so deserialization completes and the
                // caller gets the object with whatever fields were read before the failure.
                MtELWrapper.WriteErrorToEventLog("Error in deserialize NoiseFigureSParameters", ex);
            }
        }
        #endregion

        #region ISerializable Members

        /// <summary>
        /// The keys must match those read by the deserialization constructor.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // An exception from any AddValue is absorbed here with no log entry. Values added
                // before it stay in info, and the later ones are never written.
                try
                {
                    // SerializationInfo looks values up by name, so the write order need not match
                    // the read order. Only the key strings must agree.
                    info.AddValue("S11", this.s11);
                    info.AddValue("S12", this.s12);
                    info.AddValue("S21", this.s21);
                    info.AddValue("S22", this.s22);
                    info.AddValue("S13", this.s13);
                    info.AddValue("S14", this.s14);
                    info.AddValue("S23", this.s23);
                    info.AddValue("S24", this.s24);
                    info.AddValue("S31", this.s31);
                    info.AddValue("S32", this.s32);
                    info.AddValue("S33", this.s33);
                    info.AddValue("S34", this.s34);
                    info.AddValue("S41", this.s41);
                    info.AddValue("S42", this.s42);
                    info.AddValue("S43", this.s43);
                    info.AddValue("S44", this.s44);
                }
                catch(Exception)
                {
                }
            }
            catch(Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialize NoiseFigureSParameters", ex);
            }
        }
        #endregion

        /// <summary>
        /// Acts only on a null clone. A non-null clone leaves the fields unchanged.
        /// </summary>
        public void InitializeFromClone(INoiseFigureDeviceCharacterization clone)
        {
            try
            {
                if(clone == null)
                {
                    this.SetToDefault();
                }
            }
            catch(Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone(NoiseFigureSParameters)", ex);
            }
        }

        /// <summary>
        /// Public reset. Any values set by callers or loaded by deserialization are overwritten
        /// with the initializer's matrix.
        /// </summary>
        public void SetToDefault()
        {
            InitializeSParameters();
        }

        /// <summary>
        /// Diagonal terms are near-zero reflection and off-diagonal terms are unit transmission.
        /// s12 is 1 here, while gain/offset interpolation sets it to 0 explicitly.
        /// </summary>
        public void InitializeSParameters()
        {
            this.s11 = new DoubleComplex(0.0001d, 0d);
            // The float arguments 1f and 0f widen exactly to double, so this gives 1+0i, the same
            // value as writing 1d and 0d.
            this.s12 = new DoubleComplex(1f, 0f);
            this.s21 = new DoubleComplex(1f, 0f);
            this.s22 = new DoubleComplex(0.0001d, 0d);
            this.s13 = new DoubleComplex(1f, 0f);
            this.s14 = new DoubleComplex(1f, 0f);
            this.s23 = new DoubleComplex(1f, 0f);
            this.s24 = new DoubleComplex(1f, 0f);
            this.s31 = new DoubleComplex(1f, 0f);
            this.s32 = new DoubleComplex(1f, 0f);
            // s33 and s44 give ports three and four the same 0.0001+0i diagonal value as s11 and
            // s22, so all four reflection terms match.
            this.s33 = new DoubleComplex(0.0001d, 0d);
            this.s34 = new DoubleComplex(1f, 0f);
            this.s41 = new DoubleComplex(1f, 0f);
            this.s42 = new DoubleComplex(1f, 0f);
            this.s43 = new DoubleComplex(1f, 0f);
            this.s44 = new DoubleComplex(0.0001d, 0d);
        }
    }
}
