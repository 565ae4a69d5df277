/*
 * Defines calibration kit types that serialize themselves through custom ISerializable
 * constructors and GetObjectData. Point8MMRefModelKit and BroadbandCalCoaxRefModelKit each pair a
 * female and a male reference model. BroadbandCalCoaxRefModelKitCollection builds one broadband
 * kit per connector id in a dictionary. Within each class, the entry names written by
 * GetObjectData must match the names its deserialization constructor reads. Restoring factory
 * coefficients on a W1 or POINT1MM broadband kit also resets related kits reached through
 * SystemControl.Instance.CalKitAccess, then resets the kit's own models.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CalKitConst = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst;
using MTEnum = AC_MiddleTierPublic.MTEnum;
using IBroadbandCalCoaxRefModelKit = AC_MiddleTierPublic.PostProcessing.Calibration.IBroadbandCalCoaxRefModelKit;
using ICalKit = AC_MiddleTierPublic.PostProcessing.Calibration.ICalKit;
using IBroadbandCalRefModel = AC_MiddleTierPublic.PostProcessing.Calibration.IBroadbandCalRefModel;
using IPoint8mmKit = AC_MiddleTierPublic.PostProcessing.Calibration.IPoint8mmKit;
using IPoint8mmRefModel = AC_MiddleTierPublic.PostProcessing.Calibration.IPoint8mmRefModel;


namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    [Serializable]
    class Point8MMRefModelKit : CalKit, IPoint8mmKit
    {
        private IPoint8mmRefModel femaleModel;
        private IPoint8mmRefModel maleModel;

        public Point8MMRefModelKit()
        {
            // The constructor assigns both models through the properties, so a new kit always has
            // both sexes present.
            FemaleModel = new Point8MMRefModel(MTEnum.ConnectorSex.FEMALE);
            MaleModel = new Point8MMRefModel(MTEnum.ConnectorSex.MALE);
        }

        /// <summary>
        /// The models are cast to the concrete Point8MMRefModel, so a model of another
        /// IPoint8mmRefModel type set through the properties throws InvalidCastException here.
        /// </summary>
        public void RestoreFactoryCoef()
        {
            ((Point8MMRefModel)MaleModel).RestoreFactoryCoef(MTEnum.ConnectorSex.MALE);
            ((Point8MMRefModel)FemaleModel).RestoreFactoryCoef(MTEnum.ConnectorSex.FEMALE);
            SerialNumber = "XXXXXX";
        }

        /// <summary>
        /// The base constructor restores the CalKit data first. GetValue throws if either model
        /// entry is missing; the error is logged and rethrown.
        /// </summary>
        private Point8MMRefModelKit(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                femaleModel = (IPoint8mmRefModel)info.GetValue("FemaleModel", typeof(IPoint8mmRefModel));
                maleModel = (IPoint8mmRefModel)info.GetValue("MaleModel", typeof(IPoint8mmRefModel));
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of W1RefModelKit", e);
                throw e;
            }
        }

        /// <summary>
        /// Base data is written first, then the two models under the same names the deserialization
        /// constructor reads.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
                info.AddValue("FemaleModel", femaleModel);
                info.AddValue("MaleModel", maleModel);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of W1RefModelKit", e);
                throw e;
            }
        }

        #region IPoint8mmKit Members

        public IPoint8mmRefModel FemaleModel
        {
            get { return femaleModel; }
            set { femaleModel = value; }
        }

        public IPoint8mmRefModel MaleModel
        {
            get { return maleModel; }
            set { maleModel = value; }
        }

        #endregion
    }

    /// <summary>
    /// Broadband coax kit for one connector id: holds a female and a male model built for that id,
    /// plus the id itself and the IsLstCalKit flag.
    /// </summary>
    [Serializable]
    class BroadbandCalCoaxRefModelKit : CalKit, IBroadbandCalCoaxRefModelKit
    {      
        // ctor
        public BroadbandCalCoaxRefModelKit(CalKitConst.BroadbandCalConnectorId id)
        {
            // The label is looked up by the id's integer value, so BroadbandCalKitName must have
            // an entry at each id used here.
            Label = CalKitConst.BroadbandCalKitName[(int)id];
            KitId = id;
            FemaleModel = new BroadbandCalRefModel(id, MTEnum.ConnectorSex.FEMALE);
            MaleModel = new BroadbandCalRefModel(id, MTEnum.ConnectorSex.MALE);
        }

        /// <summary>
        /// Entries are matched by name in a loop instead of fetched with GetValue, so a missing
        /// entry leaves its field at the default (null, the enum's zero value, or false) without
        /// throwing. Unknown names are ignored. For example, data without "IsLstCalKit" loads with
        /// isLstCalKit false.
        /// </summary>
        private BroadbandCalCoaxRefModelKit(SerializationInfo info, StreamingContext context): base(info, context)
        {
            try
            {
                foreach (SerializationEntry serializationEntry in info) 
                { 
                    switch (serializationEntry.Name) 
                    { 
                        case "FemaleModel": femaleModel = (IBroadbandCalRefModel)serializationEntry.Value; 
                            break; 
                        case "MaleModel": maleModel = (IBroadbandCalRefModel)serializationEntry.Value; 
                            break; 
                        case "KitId": kitId = (CalKitConst.BroadbandCalConnectorId)serializationEntry.Value; 
                            break; 
                        case "IsLstCalKit": isLstCalKit = (bool)serializationEntry.Value; 
                            break; 
                    } 
                }
            }
            catch(Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of BroadbandCalCoaxRefModelKit.", e);
                throw;
            }
        }

        /// <summary>
        /// The four names written here are the ones the constructor above switches on.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
                info.AddValue("FemaleModel", femaleModel);
                info.AddValue("MaleModel", maleModel);
                info.AddValue("KitId", kitId);
                info.AddValue("IsLstCalKit", isLstCalKit);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of BroadbandCalCoaxRefModelKit.", e);
                throw;
            }
        }

        private IBroadbandCalRefModel femaleModel;
        private IBroadbandCalRefModel maleModel;
        private CalKitConst.BroadbandCalConnectorId kitId;
        private bool isLstCalKit;

        #region IBroadbandCalCoaxRefModelKit Members

        public IBroadbandCalRefModel FemaleModel
        {
            get { return femaleModel; }
            set { femaleModel = value; }
        }

        public CalKitConst.BroadbandCalConnectorId KitId
        {
            get { return kitId; }
            set { kitId = value; }
        }

        public IBroadbandCalRefModel MaleModel
        {
            get { return maleModel; }
            set { maleModel = value; }
        }

        /// <summary>
        /// For W1, resets the system W1 kit and the W1-excluding parts of the SSLT and SOLX coax
        /// kits. For POINT1MM, resets the system Point8MM kit and the SSLT1MM and SOLX1MM coax
        /// kits. Any other id skips these. Every case then resets this kit's own models. The shared
        /// kits come from SystemControl.Instance, which must already hold them.
        /// </summary>
        public void RestoreFactoryCoef()
        {
            switch (kitId)
            {
                case CalKitConst.BroadbandCalConnectorId.W1:
                    ((W1RefModelKit)SystemControl.Instance.CalKitAccess.W1Kit).RestoreFactoryCoef();
                    //The SSLT coax kit and SOLX coax kit must exclude W1
                    ((SSLTCoaxRefModelKit)SystemControl.Instance.CalKitAccess.SSLTCoaxKits[CalKitConst.SSLTCoaxialConnectorId.SSLT]).RestoreFactoryCoefExclW1();
                    ((SOLXCoaxRefModelKit)SystemControl.Instance.CalKitAccess.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.SOLX]).RestoreFactoryCoefExclW1();
                    break;
               case CalKitConst.BroadbandCalConnectorId.POINT1MM:
                    ((Point8MMRefModelKit)SystemControl.Instance.CalKitAccess.Point8MMKit).RestoreFactoryCoef();
                    //The SSLT coax kit and SOLX coax kit must exclude W1
                    ((SSLTCoaxRefModelKit)SystemControl.Instance.CalKitAccess.SSLTCoaxKits[CalKitConst.SSLTCoaxialConnectorId.SSLT1MM]).RestoreFactoryCoefExclW1();
                    ((SOLXCoaxRefModelKit)SystemControl.Instance.CalKitAccess.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.SOLX1MM]).RestoreFactoryCoefExclW1();
                    break;
               default:
                    break;
            }
            RestoreFactoryCoefExclW1();
        }
        /// <summary>
        /// Resets both models for this kit's id, overwrites the serial number and clears
        /// IsLstCalKit, without touching any other kit.
        /// </summary>
        internal void RestoreFactoryCoefExclW1()
        {
            ((BroadbandCalRefModel)MaleModel).RestoreFactoryCoef(kitId, MTEnum.ConnectorSex.MALE);
            ((BroadbandCalRefModel)FemaleModel).RestoreFactoryCoef(kitId, MTEnum.ConnectorSex.FEMALE);
            SerialNumber = "XXXXXX";
            IsLstCalKit = false;
        }

        public bool IsLstCalKit
        {
            get { return isLstCalKit; }
            set { isLstCalKit = value; }
        }
        #endregion
    }

    /// <summary>
    /// Dictionary of broadband coax kits keyed by coax connector id. A new collection is filled by
    /// CreateKit; a deserialized one takes its dictionary from the "Kits" entry.
    /// </summary>
    [Serializable]
    class BroadbandCalCoaxRefModelKitCollection : AC_MiddleTierPublic.PostProcessing.Calibration.IBroadbandCalCoaxRefModelKitCollection, ISerializable
    {
        private readonly Dictionary<CalKitConst.BroadbandCalCoaxialConnectorId, AC_MiddleTierPublic.PostProcessing.Calibration.IBroadbandCalCoaxRefModelKit> kits;

        #region IBroadbandCalCoaxRefModelKitCollection Members

        public System.Collections.Generic.IDictionary<CalKitConst.BroadbandCalCoaxialConnectorId, AC_MiddleTierPublic.PostProcessing.Calibration.IBroadbandCalCoaxRefModelKit> Kits
        {
            get { return kits; }
        }

        public int Count
        {
            get
            {
                return Kits.Count;
            }
        }

        /// <summary>
        /// The getter throws KeyNotFoundException for an id with no kit; the setter adds a new
        /// entry or replaces an existing one.
        /// </summary>
        public AC_MiddleTierPublic.PostProcessing.Calibration.IBroadbandCalCoaxRefModelKit this[CalKitConst.BroadbandCalCoaxialConnectorId key]
        {
            get
            {
                return Kits[key];
            }
            set
            {
                Kits[key] = value;
            }
        }

        /// <summary>
        /// Enumerates the kits only, in the dictionary's own order, without their ids.
        /// </summary>
        public System.Collections.Generic.IEnumerator<AC_MiddleTierPublic.PostProcessing.Calibration.IBroadbandCalCoaxRefModelKit> GetEnumerator()
        {
            return Kits.Values.GetEnumerator();
        }

        #endregion

        // ctor
        public BroadbandCalCoaxRefModelKitCollection()
        {
            // The dictionary must exist before CreateKit, which adds to it through Kits.
            kits = new Dictionary<CalKitConst.BroadbandCalCoaxialConnectorId, AC_MiddleTierPublic.PostProcessing.Calibration.IBroadbandCalCoaxRefModelKit>();
            CreateKit();
        }

        /// <summary>
        /// Only the "Kits" entry is read, and the readonly field is assigned here; if the entry is
        /// absent, kits stays null.
        /// </summary>
        protected BroadbandCalCoaxRefModelKitCollection(SerializationInfo info, StreamingContext context)
        {
            try
            {
                foreach (SerializationEntry serializationEntry in info) 
                { 
                    switch (serializationEntry.Name) 
                    { 
                        case "Kits": kits = 
                            (Dictionary<CalKitConst.BroadbandCalCoaxialConnectorId, AC_MiddleTierPublic.PostProcessing.Calibration.IBroadbandCalCoaxRefModelKit>)serializationEntry.Value; 
                            break; 
                    } 
                }
            }
            catch(Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of BroadbandCalCoaxRefModelKitCollection.", e);
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("Kits", kits);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of BroadbandCalCoaxRefModelKitCollection.", e);
                throw;
            }
        }

        // Use loop to create all kits.
        private void CreateKit()
        {
            // Walks ids upward from W1 up to and including NMBR_BROADBAND_CONNECTORS minus one, so
            // the count member gets no kit. If W1 is 0 and the count is 3, kits are made for ids
            // 0, 1 and 2.
            CalKitConst.BroadbandCalConnectorId connectorId = CalKitConst.BroadbandCalConnectorId.W1;

            while (connectorId <= CalKitConst.BroadbandCalConnectorId.NMBR_BROADBAND_CONNECTORS-1)
            {
                BroadbandCalCoaxRefModelKit calCoaxKit = new BroadbandCalCoaxRefModelKit(connectorId);
                // The key is the broadband id cast to the coax id enum by value, so the two enums
                // must number their connectors the same way. Add would throw on a repeated key,
                // which cannot happen on this single pass over a new dictionary.
                Kits.Add((CalKitConst.BroadbandCalCoaxialConnectorId)connectorId, calCoaxKit);
                connectorId++;
            }
        }
    }
}
