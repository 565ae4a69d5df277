using System;
using System.Collections;
using System.Diagnostics;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;
using NmathExt = CenterSpace.NMath.Core.FloatComplexMath;
using HashTable = System.Collections.Generic.Dictionary<string, object>;

namespace Rendalor.Calibration
{
    [Serializable]
    class CalTopShelf1 : CalSOLT1
    {
        private Exception exx;
        /// <summary>
        /// constructor
        /// </summary>
        public CalTopShelf1() : base()
        {

            System.Diagnostics.Trace.WriteLine("TopShelf Cal constructor");
            // Make sure that keyname list is empty.
            StandardsKeynames.Clear();

        }

        /// <summary>
        /// Static, so every instance shares the same index; initCommon sets it.
        /// </summary>
        protected static int ASSURNN;
        protected static int ASSURxx;

        /// <summary>
        /// initialize common settings
        /// </summary>
        /// <param name="npts"></param>
        protected override void initCommon(int npts)
        {
            // Indices 18 to 23 below must stay below this count, and ASSURNN takes the last slot.
            NStandards = 24;

            CalSOLT1.LN = 18;
            CalSOLT1.LLN = 19;
            CalSOLT1.LLLN = 20;
            CalSOLT1.ON = 21;
            CalSOLT1.SN = 22;
            CalSOLT1.TXN = 0;
            ASSURNN = 23;
            ASSURxx = ASSURNN;

            // Runs after the index assignments so the base setup sees the fixture's layout.
            base.setupData();

            Rotate_init();          // device data is initialized to zeros

            m_CustomHashTable.Clear();
            m_CustomHashTable.Add("W1_1", (double)2);
            m_CustomHashTable.Add("W2_1", (double)1);
            m_CustomHashTable.Add("W3_1", (double)1);
            m_CustomHashTable.Add("W4_1", (double)1);
            m_CustomHashTable.Add("W5_1", (double)2);
            m_CustomHashTable.Add("W6_1", (double)8);
            m_CustomHashTable.Add("W7_1", (double)8);
            m_CustomHashTable.Add("W8_1", (double)8);
            m_CustomHashTable.Add("W1_2", (double)2);
            m_CustomHashTable.Add("W2_2", (double)1);
            m_CustomHashTable.Add("W3_2", (double)1);
            m_CustomHashTable.Add("W4_2", (double)1);
            m_CustomHashTable.Add("W5_2", (double)2);
            m_CustomHashTable.Add("W6_2", (double)8);
            m_CustomHashTable.Add("W7_2", (double)8);
            m_CustomHashTable.Add("W8_2", (double)8);
            m_CustomHashTable.Add("AUTOWEIGHT", (double)0);

            ifreqbinTS = new List<int>(npts);
            initListLoad(ifreqbinTS, npts);

            ACCounter = 0;

        }
        /// <summary>
        /// Initialize common settings - part 2 - sensitive to changes in sData
        /// </summary>
        /// <param name="npts"></param>
        protected override void initCommon2(int npts)
        {
            // The base entries come first; these keys must not already be present, since Add
            // throws on duplicates.
            base.initCommon2(npts);
            //Adds 1-port Cal LLN terms to Hashtable for Cal Coefficient evaluation
            m_HashTable.Add("LLN", sData[LLN]);
            //Adds 1-port Cal LLLN terms to Hashtable for Cal Coefficient evaluation
            m_HashTable.Add("LLLN", sData[LLLN]);
            //Adds 2-port Cal (ASSURN) terms to Hashtable for Cal Coefficient evaluation
            m_HashTable.Add("ASSURNN", sData[ASSURNN]);
        }
        /// <summary>
        /// save copy of cal standard models for later polar plots
        /// </summary>
        protected override void setupStandardsModels()
        {
            // Object that takes calStandard type and returns calstandardmodel object
            // Handles hard-coded types and external type
            CalDeviceFactory deviceFactory = new CalDeviceFactory();

            // Five fixed standards, sixteen thrus and one assurance standard fill all 22 slots;
            // adding a model means enlarging this array.
            m_calStandardModel = new CalStandardModel[22];
            int i=0;
            // Hard-coded calstandard models
            m_calStandardModel[i] = deviceFactory.orderCalDevice(CalStandard.Load_Fixed,NPoints);
            ModelHashTable.Add("LN",m_calStandardModel[i]);

            i++;
            m_calStandardModel[i] = deviceFactory.orderCalDevice(CalStandard.Load_Fixed,NPoints);
            ModelHashTable.Add("LLN",m_calStandardModel[i]);

            i++;
            m_calStandardModel[i] = deviceFactory.orderCalDevice(CalStandard.Load_Fixed,NPoints);
            ModelHashTable.Add("LLLN",m_calStandardModel[i]);

            i++;
            m_calStandardModel[i] = deviceFactory.orderCalDevice(CalStandard.Short,NPoints);
            ModelHashTable.Add("SN",m_calStandardModel[i]);

            i++;
            m_calStandardModel[i] = deviceFactory.orderCalDevice(CalStandard.Open,NPoints);
            ModelHashTable.Add("ON",m_calStandardModel[i]);

            // Keys run from T1N to T16N.
            for (int k = 1; k <= 16; k++)
            {
                i++;
                m_calStandardModel[i] = deviceFactory.orderCalDevice(CalStandard.Thru,NPoints);
                ModelHashTable.Add("T" + k.ToString() + "N",m_calStandardModel[i]);
            }
            i++;
            m_calStandardModel[i] = deviceFactory.orderCalDevice(CalStandard.Assurance,NPoints);
            ModelHashTable.Add("ASSURNN",m_calStandardModel[i]);
        }
        // TopShelf needs a different orientation for the calibrations
        /// <summary>
        ///  TopShelf - Top U/B, checking for U and B, independent of port numbering.
        /// </summary>
        /// <returns>orientation code</returns>
        public override MTEnum.ACOrient TestOrientation()
        {
            // The orientation is fixed and does not depend on port numbering.
            MTEnum.ACOrient oriented = MTEnum.ACOrient.HORIZ_TOP;
            return oriented;
        }
        // Route to different 1P Least Squares
        protected override void Perform1PCal(int port)
        {
            // 5 term
            Perform1PLeastSquaresCal_5(port);
        }
        /// <summary>
        /// Perform1PLeastSquaresCal_5 does 1P least squares for a given port.
        /// </summary>
        /// <param name="port">port number (as an integer)</param>
        public void Perform1PLeastSquaresCal_5(int port)
        {
            string pn = port.ToString();
            // Only the extra port is fitted here; any other port number goes to the base routine
            // and returns before the fit below.
            if (port == PORTN)
                pn = "N";
            else
            {   //if physical port
                base.Perform1PCal(port);
                return;
            }
            // initialize several working vectors (single/double port cals).
            FloatComplexVector LNData;
            FloatComplexVector ONData;
            FloatComplexVector SNData;
            FloatComplexVector LLNData;
            FloatComplexVector LLLNData;
            FloatComplexVector EDFLN;
            FloatComplexVector ESFLN;
            FloatComplexVector ETFLN;

            FloatComplexMatrix A5 = new FloatComplexMatrix(5, 3);       // 5 terms w/3 uknown vars
            FloatComplexVector B5 = new FloatComplexVector(5);          // the 5 terms
            FloatComplexVector x = new FloatComplexVector(3);           // the 3 unknown vars
            // zeroing not required because each measurement will set

            LNData = sData[LN];
            ONData = sData[ON];
            SNData = sData[SN];
            LLNData = sData[LLN];
            LLLNData = sData[LLLN];

            // These vectors are written in place, so the fit results land in the coefficient
            // storage held by OCX.
            EDFLN = OCX[0];
            ESFLN = OCX[1];
            ETFLN = OCX[2];

            // Keys are built from the port suffix, so for the extra port they resolve to SN, ON,
            // LN, LLN and LLLN registered in setupStandardsModels.
            FloatComplexVector calStandardSN = GetCalStandardModel("S" + pn);
            FloatComplexVector calStandardON = GetCalStandardModel("O" + pn);
            FloatComplexVector calStandardLN = GetCalStandardModel("L" + pn);
            FloatComplexVector calStandardLLN = GetCalStandardModel("LL" + pn);
            FloatComplexVector calStandardLLLN = GetCalStandardModel("LLL" + pn);

            // Every standard's data and model vectors must hold at least NPoints entries, or the
            // indexing below throws outside the try block.
            for (var i = 0; i < NPoints; i++)
            {
                B5[0] = LNData[i];
                B5[1] = ONData[i];
                B5[2] = SNData[i];
                B5[3] = LLNData[i];
                B5[4] = LLLNData[i];

                // The whole matrix is rewritten at each frequency point, so no stale values carry
                // over between points.
                A5[0, 0] = new FloatComplex(1.0F);
                A5[1, 0] = new FloatComplex(1.0F);
                A5[2, 0] = new FloatComplex(1.0F);
                A5[3, 0] = new FloatComplex(1.0F);
                A5[4, 0] = new FloatComplex(1.0F);

                A5[0, 1] = LNData[i] * calStandardLN[i];    // A5 is column-filled
                A5[1, 1] = ONData[i] * calStandardON[i];
                A5[2, 1] = SNData[i] * calStandardSN[i];
                A5[3, 1] = LLNData[i] * calStandardLLN[i];
                A5[4, 1] = LLLNData[i] * calStandardLLLN[i];

                A5[0, 2] = -calStandardLN[i];
                A5[1, 2] = -calStandardON[i];
                A5[2, 2] = -calStandardSN[i];
                A5[3, 2] = -calStandardLLN[i];
                A5[4, 2] = -calStandardLLLN[i];

                try
                {
                    FloatComplexLeastSquares svd = new FloatComplexLeastSquares(A5, B5);
                    x = svd.X;
                    EDFLN[i] = x[0];            // the three unknowns are Df, Sf* 
                    ESFLN[i] = x[1];            // and Df*Sf - (1/Rf)   Where Sf is the S11 term
                    // Recovers the tracking term from the third unknown, which is Df*Sf minus
                    // tracking; for example Df=0.1, Sf=0.2, x2=-0.98 gives 0.02+0.98=1.0.
                    ETFLN[i] = ((ESFLN[i] * EDFLN[i]) - x[2]);

                }
                catch (Exception xxx)
                {
                    EDFLN[i] = LNData[i];
                    exx = xxx;  // push in debugger
                }

            }
        }
        /// <summary>
        /// error model
        /// </summary>
        public override MTEnum.CalType ErrorModel
        {
            get { return m_errorModel; }
            set { m_errorModel = value; }
        }

    }
}
