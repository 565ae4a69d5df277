using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using AC_MiddleTierPublic.PostProcessing;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// Stores user input for creating Calibration by using PhaseLocalizedTypeGCrossTalk Networks.
    /// </summary>
    [Serializable]
    class PhaseLocalizedTypeGCrossTalk : PhaseLocalizedType4PortNetworks, IPhaseLocalizedTypeGCrossTalk
    {
        /// <summary>
        /// Indicates the Measurement Port Assignment for Tuning.
        /// </summary>
        private GCrossTalkMeasurementPortAssignment measurementPortAssignment;
        /// <summary>
        /// Indicates whether to use previously measured Network for Tuning or not.
        /// </summary>
        private bool usePreviousNWMeasurement;
        /// <summary>
        /// Indicates the Type of the Include port network Reflection coefficients to use.
        /// </summary>
        private GCrossTalkReflectionCoefficientsType reflectionCoefficientsType;
        /// <summary>
        /// Stores a Fixed value for each Reflection coefficients measured at the include network ports.
        /// </summary>
        private double[] reflectionCoefficientsFixedValues;
        /// <summary>
        /// Stores a S1P FilePath which will used for 4 Reflection coefficients measured at the include network ports.
        /// </summary>
        private List<string> reflectionCoefficientsS1PFilePaths;
        /// <summary>
        /// Stores the Total Estimated Fixture Length(1 per Port).
        /// </summary>
        private List<double> totalEstimatedFixtureLengths;


        /// <summary>
        /// Parameterized Conductor for object.
        /// </summary>
        /// <param name="commonParam">Common Calibration Parameters.</param>
        /// <param name="type">Indicates the PhaseLocalized Network Extraction type.</param>
        public PhaseLocalizedTypeGCrossTalk(IICommonRFCalParamAccess commonParam,  PhaseLocalizedNtwkExtractionType type)
            : base(commonParam, type)
        {
            try
            {
                // The base constructor has already run SetToDefault through virtual dispatch, so
                // this call resets the same fields a second time.
                this.SetToDefault();
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in Constructor of PhaseLocalizedTypeGCrossTalk.", ex);
            }
        }

        /// <summary>
        /// GetObjectData() override for implements ISerializable.
        /// </summary>
        /// <param name="info">Container to store serialized data.</param>
        /// <param name="context">StreamingContext.</param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Base entries go first; every key added here must match a case in the
                // deserialization constructor.
                base.GetObjectData(info, context);
                info.AddValue("MeasurementPortAssignment", this.measurementPortAssignment, typeof(GCrossTalkMeasurementPortAssignment));
                info.AddValue("UsePreviousNWMeasurement", this.usePreviousNWMeasurement);
                info.AddValue("ReflectionCoefficientsType", this.reflectionCoefficientsType, typeof(GCrossTalkReflectionCoefficientsType));
                // The array and lists are stored as whole objects, so their lengths on load are
                // whatever was saved, not necessarily four.
                info.AddValue("ReflectionCoefficientsFixedValues", this.reflectionCoefficientsFixedValues, typeof(double[]));
                info.AddValue("ReflectionCoefficientsS1PFilePaths", this.reflectionCoefficientsS1PFilePaths, typeof(List<string>));
                info.AddValue("TotalEstimatedFixtureLengths", this.totalEstimatedFixtureLengths, typeof(List<double>));
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of PhaseLocalizedTypeGCrossTalk", ex);
            }
        }
        /// <summary>
        /// Special Constructor for Deserialization.
        /// </summary>
        protected PhaseLocalizedTypeGCrossTalk(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Entries absent from the stream leave their fields at zero values, so the arrays and
            // lists can be null after loading an older stream.
            try
            {
                 
               //  Loop through all the enties 
                foreach (var entry in info)
                {
                    
                    switch (entry.Name)
                    {
                        case "MeasurementPortAssignment":                            
                            measurementPortAssignment = (GCrossTalkMeasurementPortAssignment)entry.Value;
                            break;

                        case "UsePreviousNWMeasurement":
                            usePreviousNWMeasurement = (bool)entry.Value;
                            break;
                        
                        case "ReflectionCoefficientsType":
                            reflectionCoefficientsType = (GCrossTalkReflectionCoefficientsType) entry.Value;

                            break;

                        case "ReflectionCoefficientsFixedValues":
                            reflectionCoefficientsFixedValues = (double[]) entry.Value;
                            
                            break;
                        
                        case "ReflectionCoefficientsS1PFilePaths":
                            reflectionCoefficientsS1PFilePaths = (List<string>)entry.Value;
                            
                            break;

                        case "TotalEstimatedFixtureLengths":
                            totalEstimatedFixtureLengths = (List<double>)entry.Value;

                            break;

                        default:
                            break;
                    };
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of PhaseLocalizedTypeGCrossTalk", ex);
            }
        }

        /// <summary>
        /// Initialize the internal values from the Clone provided.
        /// </summary>
        /// <param name="clone">Indicates the Clone used for Initializing the internal values.</param>
        internal void InitializeFromClone(IPhaseLocalizedTypeGCrossTalk clone)
        {
            try
            {
                if (clone != null)
                {
                    // Scalar settings are copied directly, but the fixed values and S1P paths are
                    // copied element by element into the existing collections.
                    base.InitializeFromClone(clone);

                    this.measurementPortAssignment = clone.MeasurementPortAssignment;
                    this.usePreviousNWMeasurement = clone.UsePreviousNWMeasurement;
                    this.reflectionCoefficientsType = clone.ReflectionCoefficientsType;

                    //  Now copy all the Data to Internal Array.
                    if (clone.ReflectionCoefficientsFixedValues != null)
                    {
                        // Copying by index into this array assumes it is at least as long as the
                        // clone's; a longer clone array throws and the exception is only logged,
                        // leaving a partial copy.
                        for (int index = 0; index < clone.ReflectionCoefficientsFixedValues.Length; ++index)
                        {
                            this.reflectionCoefficientsFixedValues[index] = clone.ReflectionCoefficientsFixedValues[index];
                        }
                    }
                    else
                    {
                        CreateAndInitializeReflectionCoefficientsFixedValues();
                    }

                    //  Now copy all the Data to Internal Array.
                    if (clone.ReflectionCoefficientsS1PFilePaths != null)
                    {
                        // Same rule for the path list: the indexer needs an existing slot, so a
                        // clone list longer than this one throws and is logged.
                        for (int index = 0; index < clone.ReflectionCoefficientsS1PFilePaths.Count; ++index)
                        {
                            this.reflectionCoefficientsS1PFilePaths[index] = clone.ReflectionCoefficientsS1PFilePaths[index];
                        }
                    }
                    else
                    {
                        CreateAndInitializeReflectionCoefficientsS1PFilePaths();
                    }

                    if (clone.TotalEstimatedFixtureLengths != null)
                    {
                        // Unlike the other two collections, fixture lengths are replaced by a new
                        // list, so later changes to the clone's list do not reach this one.
                        this.totalEstimatedFixtureLengths = new List<double>(clone.TotalEstimatedFixtureLengths);
                    }
                    else
                    {
                        CreateAndInitializeTotalEstimatedFixtureLengths();
                    }
                }
                else
                {
                    this.SetToDefault();
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone of PhaseLocalizedTypeGCrossTalk", ex);
            }
        }

        /// <summary>
        /// Set Default values to all Parameters.
        /// </summary>
        internal override void SetToDefault()
        {
            try
            {
                base.SetToDefault();

                // INCLUDE_1_2 fits the default dominant path PD_A under the setter's validation
                // rules.
                this.measurementPortAssignment = GCrossTalkMeasurementPortAssignment.INCLUDE_1_2;
                this.usePreviousNWMeasurement = false;
                this.reflectionCoefficientsType = GCrossTalkReflectionCoefficientsType.FIXED_VALUE;

                // Fixture lengths are not reset here; they keep whatever list they already had,
                // which may be null on a fresh object.
                CreateAndInitializeReflectionCoefficientsFixedValues();
                CreateAndInitializeReflectionCoefficientsS1PFilePaths();
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault of PhaseLocalizedTypeGCrossTalk", ex);
            }
        }

        /// <summary>
        /// Help Method for Create the reflection coefficients Fixed Value Double Array per Initial Params.
        /// </summary>
        private void CreateAndInitializeReflectionCoefficientsFixedValues()
        {
            // A new array replaces the old one, so any caller still holding the previous array no
            // longer sees this object's values; all four entries start at 0.0.
            reflectionCoefficientsFixedValues = new double[4];                
        }

        /// <summary>
        /// Help Method for Create the reflection coefficients S1P Value String List per Initial Params.
        /// </summary>
        private void CreateAndInitializeReflectionCoefficientsS1PFilePaths()
        {
            // The existing list is cleared and reused, so references handed out through the
            // property stay attached to this object.
            if (reflectionCoefficientsS1PFilePaths != null)
            {
                reflectionCoefficientsS1PFilePaths.Clear();
            }
            else
            {
                reflectionCoefficientsS1PFilePaths = new List<string>();
            }

            for (int index = 0; index < 4; ++index)
            {
                // Each of the four slots holds a single space, so a slot counts as "set" only when
                // its text differs from " ".
                reflectionCoefficientsS1PFilePaths.Add(" ");
            }

        }

        /// <summary>
        /// Help Method for Create the Total Estimated Fixture Lengths.
        /// </summary>
        private void CreateAndInitializeTotalEstimatedFixtureLengths()
        {
            if (totalEstimatedFixtureLengths != null)
            {
                totalEstimatedFixtureLengths.Clear();
            }
            else
            {
                totalEstimatedFixtureLengths = new List<double>();
            }
        }

        #region Properties

        /// <summary>
        /// Gets or sets the Measurement Port Assignment for Network Extraction.
        /// </summary>
        public GCrossTalkMeasurementPortAssignment MeasurementPortAssignment
        {
            get
            {
                return this.measurementPortAssignment;
            }
            set
            {
                //  Validate for Dominant Path----
                bool validFlag = false;
                // PD_A and PD_D allow only INCLUDE_1_2 or INCLUDE_3_4; PD_G and PD_H only
                // INCLUDE_5_6 or INCLUDE_7_8; every other path only the two reflection choices.
                if ((DominantPath == PhaseLocalizedDominantPath.PD_A) || (DominantPath == PhaseLocalizedDominantPath.PD_D))
                {
                    if ((value == GCrossTalkMeasurementPortAssignment.INCLUDE_1_2) || (value == GCrossTalkMeasurementPortAssignment.INCLUDE_3_4))
                    {
                        validFlag = true;
                    }
                }
                else if ((DominantPath == PhaseLocalizedDominantPath.PD_G) || (DominantPath == PhaseLocalizedDominantPath.PD_H))
                {
                    if ((value == GCrossTalkMeasurementPortAssignment.INCLUDE_5_6) || (value == GCrossTalkMeasurementPortAssignment.INCLUDE_7_8))
                    {
                        validFlag = true;
                    }
                }
                //  All Others.
                else 
                {
                    if ((value == GCrossTalkMeasurementPortAssignment.REFLECTION_2_PORTS) || (value == GCrossTalkMeasurementPortAssignment.REFLECTION_4_PORTS))
                    {
                        validFlag = true;
                    }
                }

                // An invalid value throws before the field changes, so the stored assignment
                // always fit the path at the time it was set.
                if (validFlag)
                {
                    this.measurementPortAssignment = value;
                    this.FireChangeParamStatusEvent();
                }
                else
                {
                    string message = "Invalid Measurement Port Assignment for current Dominant Path.";
                    throw new VNAArgumentException(ExceptionEnum.VNAARGS_INVALID_GCROSSTALK_MEASUREMENT_PORT_ASSIGNMENT, message, "Invalid Parameter");
                }
            }
        }
        /// <summary>
        /// Gets or sets whether to use previously measured Network for Tuning or not.
        /// </summary>
        public bool UsePreviousNWMeasurement
        {
            get
            {
                return this.usePreviousNWMeasurement;
            }
            set
            {
                // True is kept only when the S8P file exists now; otherwise the setting quietly
                // becomes false with no exception, and the event still fires.
                usePreviousNWMeasurement = value && CheckForValidS8PFile();
                this.FireChangeParamStatusEvent();
            }
        }

        /// <summary>
        /// Gets or sets the Type of the Include port network Reflection coefficients to use.
        /// </summary>
        public GCrossTalkReflectionCoefficientsType ReflectionCoefficientsType
        {
            get
            {
                return this.reflectionCoefficientsType;
            }
            set
            {
                this.reflectionCoefficientsType = value;
                this.FireChangeParamStatusEvent();
            }
        }

        /// <summary>
        /// Gets Fixed Value array for each Reflection coefficients measured at the include network ports.
        /// User should Edit the Values and should not Set the Array.
        /// </summary>
        public double[] ReflectionCoefficientsFixedValues
        {
            get
            {
                return this.reflectionCoefficientsFixedValues;
            }
        }

        /// <summary>
        /// Gets the S1P FilePath Array which will used for 4 Reflection coefficients measured at the include network ports.
        /// </summary>
        public List<string> ReflectionCoefficientsS1PFilePaths
        {
            get
            {
                return this.reflectionCoefficientsS1PFilePaths;
            }
        }

        /// <summary>
        /// Gets or Sets the Total Estimated Fixture Length of Ports(1 per Port).
        /// </summary>
        public List<double> TotalEstimatedFixtureLengths
        {
            get
            {
                return this.totalEstimatedFixtureLengths;
            }
            // The setter stores the given reference without copying, and null is accepted.
            set
            {
                this.totalEstimatedFixtureLengths = value;
            }
        }
        #endregion

        /// <summary>
        /// Checks for valid S8P File
        /// </summary>
        /// <returns>True if valid fullpath and else False.</returns>
        public bool CheckForValidS8PFile()
        {
            // The file name depends on the current channel number, so the same setting can be
            // valid on one channel and not on another.
            string filePath = SerializerDeserializerFilesHandler.GetNetworkExtractionsNpFilesPath() + Path.DirectorySeparatorChar +
                             SerializerDeserializerFilesHandler.GetNetworkExtractionTypeGCrossTalkS8PFileName(CommonRFStructures.ChanNum);
            if (File.Exists(filePath))
                return true;
            else
                return false;
        }
    }
}
