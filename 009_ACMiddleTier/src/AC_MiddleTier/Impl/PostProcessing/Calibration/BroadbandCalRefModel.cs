/*
 * Holds the reference standard models (a collection of offset shorts, one open, one short and one
 * load) for one broadband calibration connector id and connector sex, along with the labels shown
 * for it. The constructor stores the id and sex, then fills the four models through
 * CreateFemaleModel or CreateMaleModel; RestoreFactoryCoef runs the same fill again. For W1 and
 * ThreeFiveMm the models are taken from the matching kit under
 * SystemControl.Instance.CalKitAccess, and any other id gets zero-valued models. Labels are
 * rebuilt on every read from the coax kit label for the id.
 */
using System;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    [Serializable()]
    internal class BroadbandCalRefModel : IBroadbandCalRefModel
    {        
        private IShortModelCollection shortsModel;        
        private ILoadModel loadModel;        
        private IShortModel shortModel;        
        private IOpenModel openModel;        
        private MTEnum.ConnectorSex sex;        
        private CalKitConst.BroadbandCalConnectorId id;
        /// <summary>
        /// Female selects the female models; every other sex value, not just Male, falls to
        /// CreateMaleModel.
        /// </summary>
        public BroadbandCalRefModel(CalKitConst.BroadbandCalConnectorId id,MTEnum.ConnectorSex s)
        {
            Sex = s;
            Id = id;
            if (s == MTEnum.ConnectorSex.Female)
                CreateFemaleModel(id);
            else
                CreateMaleModel(id);
        }

        /// <summary>
        /// Looks up the broadband coax kit by the id mapped through
        /// HelperFunctions.GetAppropriateConnectorId and returns its label, so a label change in
        /// the kit shows on the next read.
        /// </summary>
        private string GetParentLabel()
        {
            return  SystemControl.Instance.CalKitAccess.BroadbandCalCoaxKits[HelperFunctions.GetAppropriateConnectorId(Id)].Label;
        }
        /// <summary>
        /// Marks the mating side, so its sex tag is the opposite of Label's; e.g. a Female W1 model
        /// in a kit with IsLstCalKit set gives the kit label followed by "(M)[S1P]", while Label
        /// gives "(F)[S1P]". A sex that is neither Female nor Male yields the bare kit label with
        /// no suffix.
        /// </summary>
        public string TestPortLabel
        {
            get
            {
                if (Sex == MTEnum.ConnectorSex.Female)
                    return GetParentLabel() + "(M)"+AppendS1P();               
                if (Sex == MTEnum.ConnectorSex.Male)
                    return GetParentLabel() + "(F)" + AppendS1P();
                return GetParentLabel();
            }
        }

        public string Label
        {
            get
            {
                if (Sex == MTEnum.ConnectorSex.Female)
                    return GetParentLabel()+ "(F)" + AppendS1P();                    
                if (Sex == MTEnum.ConnectorSex.Male)
                    return GetParentLabel()+"(M)" + AppendS1P();
                return GetParentLabel();
            }
        }

        /// <summary>
        /// Adds the suffix only for W1 in a kit marked IsLstCalKit; the &amp;&amp; keeps the kit
        /// lookup from running for any other id, and every other case returns an empty suffix.
        /// </summary>
        private string AppendS1P()
        {
            if ( (Id == CalKitConst.BroadbandCalConnectorId.W1) && (SystemControl.Instance.CalKitAccess.BroadbandCalCoaxKits[HelperFunctions.GetAppropriateConnectorId(Id)].IsLstCalKit))
            {
                return "[S1P]";
            }
            return string.Empty;

        }

        public CalKitConst.BroadbandCalConnectorId Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }
        
        /// <summary>
        /// W1 and ThreeFiveMm take their four models from the female side of W1Kit and Point8MMKit
        /// respectively.
        /// </summary>
        private void CreateFemaleModel(CalKitConst.BroadbandCalConnectorId id)
        {
            switch (id)
            {
                case CalKitConst.BroadbandCalConnectorId.W1:                   
                   ShortsModel = SystemControl.Instance.CalKitAccess.W1Kit.FemaleModel.OffsetShorts;                   
                   OpenModel = SystemControl.Instance.CalKitAccess.W1Kit.FemaleModel.OpenModel;
                   ShortModel=SystemControl.Instance.CalKitAccess.W1Kit.FemaleModel.ShortModel;
                   LoadModel = SystemControl.Instance.CalKitAccess.W1Kit.FemaleModel.LoadModel1;
                   break;

                case CalKitConst.BroadbandCalConnectorId.ThreeFiveMm:
                   ShortsModel = SystemControl.Instance.CalKitAccess.Point8MMKit.FemaleModel.OffsetShorts;
                   OpenModel = SystemControl.Instance.CalKitAccess.Point8MMKit.FemaleModel.OpenModel;
                   ShortModel=SystemControl.Instance.CalKitAccess.Point8MMKit.FemaleModel.ShortModel;
                   LoadModel = SystemControl.Instance.CalKitAccess.Point8MMKit.FemaleModel.LoadModel1;
                   break;

                // Any other id gets a new three-entry offset-short collection with inductance
                // terms and length zeroed and colour Metall, zero-valued open and short models,
                // and a default-constructed load.
                default:
                    ShortsModel = new ShortModelCollection(3);
                    ShortsModel[0].Inductance0 = 0;
                    ShortsModel[0].Inductance1 = 0;
                    ShortsModel[0].Inductance2 = 0;
                    ShortsModel[0].Inductance3 = 0;
                    ShortsModel[0].Length = 0;
                    ShortsModel[0].Color = MTEnum.CalKitColor.Metall;
                    ShortsModel[1].Inductance0 = 0;
                    ShortsModel[1].Inductance1 = 0;
                    ShortsModel[1].Inductance2 = 0;
                    ShortsModel[1].Inductance3 = 0;
                    ShortsModel[1].Length = 0;
                    ShortsModel[1].Color = MTEnum.CalKitColor.Metall;
                    ShortsModel[2].Inductance0 = 0;
                    ShortsModel[2].Inductance1 = 0;
                    ShortsModel[2].Inductance2 = 0;
                    ShortsModel[2].Inductance3 = 0;
                    ShortsModel[2].Length = 0;
                    ShortsModel[2].Color = MTEnum.CalKitColor.Metall;
                   OpenModel =new OpenModel (0,0,0,0,0,MTEnum.CalKitColor.Metall);
                   ShortModel =new ShortModel(0,0,0,0,0,MTEnum.CalKitColor.Metall);
                   LoadModel =new LoadModel();
                   break;
            }
        }
        /// <summary>
        /// Mirror of CreateFemaleModel, using the kits' male models.
        /// </summary>
        private void CreateMaleModel(CalKitConst.BroadbandCalConnectorId id)
        {
           switch (id)
           {
              case CalKitConst.BroadbandCalConnectorId.W1:
                  ShortsModel = SystemControl.Instance.CalKitAccess.W1Kit.MaleModel.OffsetShorts;
                  OpenModel = SystemControl.Instance.CalKitAccess.W1Kit.MaleModel.OpenModel;
                  ShortModel = SystemControl.Instance.CalKitAccess.W1Kit.MaleModel.ShortModel;
                  LoadModel = SystemControl.Instance.CalKitAccess.W1Kit.MaleModel.LoadModel1;
                 break;

              case CalKitConst.BroadbandCalConnectorId.ThreeFiveMm:
                 ShortsModel =SystemControl.Instance.CalKitAccess.Point8MMKit.MaleModel.OffsetShorts;
                 OpenModel = SystemControl.Instance.CalKitAccess.Point8MMKit.MaleModel.OpenModel;
                 ShortModel = SystemControl.Instance.CalKitAccess.Point8MMKit.MaleModel.ShortModel;
                 LoadModel=SystemControl.Instance.CalKitAccess.Point8MMKit.MaleModel.LoadModel1;
                 break;

              // Fallback for other ids; the three offset shorts get zeroed inductances and
              // lengths, and their Color is left as ShortModelCollection creates it.
              default:                        
                  ShortsModel = new ShortModelCollection(3);
                  ShortsModel[0].Inductance0 = 0;
                  ShortsModel[0].Inductance1 = 0;
                  ShortsModel[0].Inductance2 = 0;
                  ShortsModel[0].Inductance3 = 0;
                  ShortsModel[0].Length = 0;
                  ShortsModel[1].Inductance0 = 0;
                  ShortsModel[1].Inductance1 = 0;
                  ShortsModel[1].Inductance2 = 0;
                  ShortsModel[1].Inductance3 = 0;
                  ShortsModel[1].Length = 0;
                  ShortsModel[2].Inductance0 = 0;
                  ShortsModel[2].Inductance1 = 0;
                  ShortsModel[2].Inductance2 = 0;
                  ShortsModel[2].Inductance3 = 0;
                  ShortsModel[2].Length = 0;
                 OpenModel = new OpenModel(0,0,0,0,0,MTEnum.CalKitColor.Metall);
                 ShortModel = new ShortModel (0,0,0,0,0,MTEnum.CalKitColor.Metall);
                 LoadModel=new LoadModel();
                 break;
           }
        }

        /// <summary>
        /// Replaces all four models for the given id and sex; the Id and Sex properties are not
        /// changed, so the labels keep using the values set at construction or through the setters.
        /// </summary>
        public void RestoreFactoryCoef(CalKitConst.BroadbandCalConnectorId id, MTEnum.ConnectorSex connectorSex)
        {
            if (connectorSex == MTEnum.ConnectorSex.Female)
                CreateFemaleModel(id);
            else
                CreateMaleModel(id);

            
        }
      
        /// <summary>
        /// The offset-short collection, separate from the single ShortModel below.
        /// </summary>
        public IShortModelCollection ShortsModel
        {
          get{ return shortsModel;}
          set{ shortsModel = value;} 
        }    
        
        public MTEnum.ConnectorSex Sex
        {
            get { return sex; }
            set { sex = value; }
        }        
        
        public IShortModel ShortModel
        {
            get { return shortModel; }
            set { shortModel = value; }
        }        

        public IOpenModel OpenModel
        {
            get { return openModel; }
            set { openModel = value; }
        }       

        public ILoadModel LoadModel
        {
            get { return loadModel; }
            set { loadModel = value; }
        }

     }
}
