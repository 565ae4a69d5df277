using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Matrix;
using CenterSpace.NMath.Analysis;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic;

namespace Rendalor.Calibration
{
	public partial class BaseCal
	{
		/// <summary>
		/// BreakPoint is another name for LOWBREAK1, which is slot 0 of m_BreakPointList. Writing
		/// either one changes the other.
		/// </summary>
		public double BreakPoint {
			get {
				return m_BreakPointList[0];
			}
			set {
				m_BreakPointList[0] = value;
			}
		}
		/// <summary>
		/// Convenience routine to determine if user wants to add 2P S-Parameter thru
		/// </summary>
		/// <param name="thisPort"></param>
		/// <returns></returns>
		protected bool UseS2PThruOn(AC_MiddleTierPublic.MTEnum.CalPort thisPort)
		{
			// The middle tier's SOLX cal sets UseS2PThru while its S2P file's thru is in the cal.
			bool useTrueThru = this.UseS2PThru;
			// Calibration ports and transmission ports are different enum types, so they are
			// matched by their integer values. The two enums must keep the same numbering.
			foreach (AC_MiddleTierPublic.MTEnum.TransmissionPort transPort in this.ChannelAccessPoint.TrCalibrator.TransmissionPorts.Keys)
			{
				if ((int)thisPort == (int)transPort)
				{
					var thisConfig =
					   this.ChannelAccessPoint.TrCalibrator.TransmissionPorts[transPort];
					// Only a ThroughS2P line selection counts. A matching port with any other
					// selection, or no matching port, leaves the answer to UseS2PThru.
					if (thisConfig.LineSelection == AC_MiddleTierPublic.MTEnum.LineSelection.ThroughS2P)
					{
						useTrueThru = true;
						break;
					}
				}
			}
			// set a local flag so that we default back to the "TrackingThru" rather than the "Through" when we can't find it in our dictionaru
			return useTrueThru;
		}

		/// <summary>
		/// True while the thru of the cal is the characterized thru of an S2P file (its data given
		/// by SetCharData for ThroughDone); reset after the cal is performed.
		/// </summary>
		public bool UseS2PThru { get; set; }
		#region New external interface
		/// <summary>
		/// Slots 0 to 3 of m_BreakPointList hold LOWBREAK1, LOWBREAK2, HIGHBREAK1 and HIGHBREAK2 in
		/// that order. The list must have at least four entries.
		/// </summary>
		public double GetBreakPointFreq(AC_MiddleTierPublic.MTEnum.LRXBreakPointBand breakPointNum = MTEnum.LRXBreakPointBand.LOWBREAK1)
		{
			switch (breakPointNum)
			{
				case MTEnum.LRXBreakPointBand.LOWBREAK1:
					return m_BreakPointList[0];
				case MTEnum.LRXBreakPointBand.LOWBREAK2:
					return m_BreakPointList[1];
				case MTEnum.LRXBreakPointBand.HIGHBREAK1:
					return m_BreakPointList[2];
				case MTEnum.LRXBreakPointBand.HIGHBREAK2:
					return m_BreakPointList[3];
				default:
					throw new ArgumentException("Invalid argument passed to GetCalMethod");
			}
		}

		public void SetBreakPointFreq(AC_MiddleTierPublic.MTEnum.LRXBreakPointBand breakPointNum, double value)
		{
			switch (breakPointNum)
			{
				case MTEnum.LRXBreakPointBand.LOWBREAK1:
					m_BreakPointList[0] = value;
					break;
				case MTEnum.LRXBreakPointBand.LOWBREAK2:
					m_BreakPointList[1] = value;
					break;
				case MTEnum.LRXBreakPointBand.HIGHBREAK1:
					m_BreakPointList[2] = value;
					break;
				case MTEnum.LRXBreakPointBand.HIGHBREAK2:
					m_BreakPointList[3] = value;
					break;
				default:
					throw new ArgumentException("Invalid argument passed to GetCalMethod");
			}
		}

		/// <summary>
		/// Bands BAND0 to BAND4 map to m_UseShort slots 0 to 4.
		/// </summary>
		public bool GetUseShort(AC_MiddleTierPublic.MTEnum.BandNum band)
		{
			switch (band)
			{
				case MTEnum.BandNum.BAND0:
					return m_UseShort[0];
				case MTEnum.BandNum.BAND1:
					return m_UseShort[1];
				case MTEnum.BandNum.BAND2:
					return m_UseShort[2];
				case MTEnum.BandNum.BAND3:
					return m_UseShort[3];
				case MTEnum.BandNum.BAND4:
					return m_UseShort[4];
				default:
					throw new ArgumentException("Invalid argument passed to GetUseShort");
			}
		}

		public void SetUseShort(AC_MiddleTierPublic.MTEnum.BandNum band, bool value)
		{
			switch (band)
			{
				case MTEnum.BandNum.BAND0:
					m_UseShort[0] = value;
					break;
				case MTEnum.BandNum.BAND1:
					m_UseShort[1] = value;
					break;
				case MTEnum.BandNum.BAND2:
					m_UseShort[2] = value;
					break;
				case MTEnum.BandNum.BAND3:
					m_UseShort[3] = value;
					break;
				case MTEnum.BandNum.BAND4:
					m_UseShort[4] = value;
					break;
				default:
					throw new ArgumentException("Invalid argument passed to SetUseShort");
			}
		}
		#endregion

		#region Public Per-Port Specifiers
		/// <summary>
		/// Stores break point specific to a device 
		/// </summary>
		/// <param name="myPort"></param>
		/// <param name="myVal"></param>
		public void BreakPoint_Port(AC_MiddleTierPublic.MTEnum.CalPort myPort, double myVal)
		{
			// ED3 is the default port. Its value also updates the shared BreakPoint, so code
			// reading BreakPoint sees the ED3 setting.
			if (myPort == AC_MiddleTierPublic.MTEnum.CalPort.ED3)
			{
				BreakPoint = myVal;
			}
			// The per-port dictionary is an upsert, so repeated calls for the same port overwrite
			// the earlier value instead of throwing.
			if (myBandSplit.ContainsKey(myPort))
			{
				myBandSplit[myPort] = myVal;
			}
			else
			{
				myBandSplit.Add(myPort, myVal);
			}
		}
		/// <summary>
		/// Stores use short specific to a device 
		/// </summary>
		/// <param name="band"></param>
		/// <param name="myPort"></param>
		/// <param name="myVal"></param>
		public void UseShort_Port(AC_MiddleTierPublic.MTEnum.BandNum band, AC_MiddleTierPublic.MTEnum.CalPort myPort, bool myVal)
		{
			// The band is cast directly to an index here rather than going through the switch in
			// SetUseShort. A band outside the length of m_UseShort or myShort throws
			// IndexOutOfRangeException.
			if (myPort == AC_MiddleTierPublic.MTEnum.CalPort.ED3)
			{
				m_UseShort[(int)band] = myVal;
			}
			if (myShort[(int)band].ContainsKey(myPort))
			{
				myShort[(int)band][myPort] = myVal;
			}
			else
			{
				myShort[(int)band].Add(myPort, myVal);
			}
		}
		/// <summary>
		/// Stores reference plane specific to a device 
		/// </summary>
		/// <param name="myPort"></param>
		/// <param name="myVal"></param>
		public void RefPlane_Port(AC_MiddleTierPublic.MTEnum.CalPort myPort, AC_MiddleTierPublic.MTEnum.LRXRefPlaneLocation myVal)
		{
			// As with the break point, the ED3 port value also becomes the shared RefPlane.
			if (myPort == AC_MiddleTierPublic.MTEnum.CalPort.ED3)
			{
				RefPlane = myVal;
			}
			if (myRefPlane.ContainsKey(myPort))
			{
				myRefPlane[myPort] = myVal;
			}
			else
			{
				myRefPlane.Add(myPort, myVal);
			}
		}

#endregion
		public double BreakPointB
		{
			get { return m_BreakPointListB[0]; }
			set { m_BreakPointListB[0] = value; }
		}

		public AC_MiddleTierPublic.MTEnum.LRXRefPlaneLocation RefPlane
		{
			get { return m_RefPlane; }
			set { m_RefPlane = value; }
		}

		/// <summary>
		/// SLX value from the ALRM cal - dBs
		/// </summary>
		/// <returns></returns>
		public double getIndZALRM(AC_MiddleTierPublic.MTEnum.CalPort myPort, MTEnum.BandNum myBand = MTEnum.BandNum.BAND0)
		{
			return getALRMParam(myPort, "SLX", myBand);
		}
		/// <summary>
		/// Line Length value from the ALRM cal - seconds
		/// </summary>
		/// <returns></returns>
		public double getLengthZALRM(AC_MiddleTierPublic.MTEnum.CalPort myPort, MTEnum.BandNum myBand = MTEnum.BandNum.BAND0)
		{
			return getALRMParam(myPort, "LINEL", myBand);
		}

		public double getLINEIMPALRM(AC_MiddleTierPublic.MTEnum.CalPort myPort, MTEnum.BandNum myBand = MTEnum.BandNum.BAND0)
		{
			return getALRMParam(myPort, "LINEIMP", myBand);
		}

		public double getALRMParam(AC_MiddleTierPublic.MTEnum.CalPort myPort, string dataReference, MTEnum.BandNum myBand = MTEnum.BandNum.BAND0)
		{
			// The parameter is looked up by a tag built from band and port together, so the same
			// name can hold different values for each band and port.
			return GetCalStandardModelParam(GetLRXTagforDevY(myBand, myPort), dataReference);
		}

		private string GetLRXTagforDevY(AC_MiddleTierPublic.MTEnum.BandNum band, MTEnum.CalPort myPort)
		{
			// The tag is the LRXDevicesNum name one above the first device for the band, then
			// "Match", then the port name. Stored model data must use exactly this spelling.
			return ((MTEnum.LRXDevicesNum)((int)AC_MiddleTierPublic.Utilities.HelperClass.GetFirstDeviceBasedOnBandNum(band) + 1)).ToString() + "Match" + myPort.ToString();
		}

		#region  members
		/// <summary>
		/// ALR data for Load Z nonideality broken down by port
		/// </summary>
		public Hashtable ModelHashTable
		{
			get { return m_ModelHashTable; }
			set { m_ModelHashTable = value; }
		}

		/// <summary>
		/// Channel where this instance of the cal class will take data from and save error
		/// terms to.  This reference will usually be the same as 'ApplicationCore.ChannelAccessPoint'
		/// but not allways.  For example while in seetings we may create cal data for channels that
		/// are not active.
		/// </summary>
		public AC_MiddleTierPublic.IChannelAccessPoint ChannelAccessPoint
		{
			get { return channelAccessPoint; }
			set { channelAccessPoint = value; }
		}
		public virtual AC_MiddleTierPublic.MTEnum.ACOrient TestOrientation()
		{
			return AC_MiddleTierPublic.MTEnum.ACOrient.ON_WAFER;
		}
		protected int ACCounter
		{
			get { return m_acCounter; }
			set { m_acCounter = value; }
		}

		/// <summary>
		/// Defines the S-parameter error model for calibration procedures
		/// </summary>
		public virtual MTEnum.CalType ErrorModel
		{
			get { return m_errorModel; }
			set { m_errorModel = value; }
		}
		/// <summary>
		/// Stores CalMethod type per calibrated port on device Y
		/// </summary>
		protected Dictionary<AC_MiddleTierPublic.MTEnum.CalPort, AC_MiddleTierPublic.MTEnum.CalMethod> PortCalMethod
		{
			get { return portCalMethod; }
			set { portCalMethod = value; }
		}
		/// <summary>
		/// Cal Method type
		/// </summary>
		public AC_MiddleTierPublic.MTEnum.CalMethod calMethod
		{
			get { return m_calMethod; }
			set { m_calMethod = value; }
		}
		/// <summary>
		/// Current Calport setting
		/// </summary>
		public AC_MiddleTierPublic.MTEnum.CalPort CalPort
		{
			get { return m_calPort; }
			set { m_calPort = value; }
		}
		/// <summary>
		/// Current line type setting
		/// </summary>
		public AC_MiddleTierPublic.MTEnum.LineType LineType
		{
			get { return m_LineType; }
			set { m_LineType = value; }
		}
		#endregion
		#region Subclass overridable methods
		/// <summary>
		/// Determines if extra terms are needed for cal, which occurs on devices with 4 ports in a mixer port configuration, when
		/// performing broadband mode versus narrowband mode.
		/// </summary>
		/// <param name="p"></param>
		/// <param name="calType"></param>
		/// <returns></returns>
		protected int GetAppropriateTransmissiveTrackingTermsForMixerCal(MTEnum.CalPort p, MTEnum.CalType calType)
		{
			// P1P2_CAL uses 9 tracking terms. Every other calibration type uses 3.
			int nterms = 3;
			if (calType == AC_MiddleTierPublic.MTEnum.CalType.P1P2_CAL)
			{
				nterms = 9;
			}
			return nterms;
		}

		/// <summary>
		/// Provides a method to intialize error terms without first tying
		/// the cal object to any hardware.  Data points describe the location
		/// in frequency of file data and axialRatio converts nested 
		/// parameters into frequency.
		/// </summary>
		/// <param name="inFreq">In Hz, not normalized frequency scale</param>
		/// <param name="nPts">Number of points in above list</param>
		/// <param name="refImp">For example Zr=50+j0</param>
		/// <param name="tLength">transmissive line length for nested parameters.</param>
		/// <param name="allData">order is indexed as set going across -- aligned for one port</param>
		public virtual void init(double[] inFreq, int nPts, double refImp, double tLength, CenterSpace.NMath.Core.FloatComplexVector allData)
		{
		}

		/// <summary>
		/// For FCS/Mixer Cal Sets
		/// </summary>
		/// <param name="nPts"></param>
		/// <param name="nPorts"></param>
		public virtual void init(int nPts, int nPorts)
		{
		}

		public virtual void init(int nPts)
		{
		}

		public virtual void init(AC_MiddleTierPublic.IChannelAccessPoint channelAccessPoint)
		{
		}

		protected virtual void initCommon(int npts)
		{
		}
		protected virtual void initCommon2(int npts)
		{
		}
		/// <summary>
		/// Perform a broadband mixer cal, and include the high frequency region of the cal, which includes both thru of the two test cable responses
		/// </summary>
		public virtual void PerformBroadbandMixerCal(IDictionary<string, AC_MiddleTierPublic.IRFCalCoefficient> termsOut)
		{
		}

		/// <summary>
		/// Perform second half of broadband mixer calibration
		/// </summary>
		/// <param name="termsOut"></param>
		/// <param name="numPoints"></param>
		public virtual void PerformBroadbandMixerCalPart2(IDictionary<string, AC_MiddleTierPublic.IRFCalCoefficient> termsOut, int numPoints)
		{
		}


		/// <summary>
		/// Perform cal for relevant s-parameter error model
		/// </summary>
		public virtual void PerformCal()
		{
		}
		public virtual void PerformHybridCal()
		{
		}
		public virtual void PerformFactoryCal()
		{
		}
		/// <summary>
		/// Breaks up calibration in order to extract the thru from the user cal on 4-port devices.
		/// </summary>
		public virtual void PerformCal_Part_1()
		{
		}

		/// <summary>
		/// Breaks up calibration in order to extract the thru from the user cal on 4-port devices.
		/// </summary>
		public virtual void PerformCal_Part_2()
		{
		}
		/// <summary>
		/// Perform Cal Assurance
		/// </summary>
		public virtual AC_MiddleTierPublic.MTEnum.CalStatus PerformAssurance()
		{
			return AC_MiddleTierPublic.MTEnum.CalStatus.UNPERFORMED;
		}

		/// <summary>
		/// Perform update to thru at user request.  This only on
		/// ports 1 and 2 on 2-port devices and ports 1 and 4 on 
		/// 4-port devices.
		/// </summary>
		public virtual void PerformThruUpdate()
		{
		}
		/// <summary>
		/// Perform a one port cal on given port.
		/// </summary>
		/// <param name="port"></param>
		protected virtual void Perform1PCal(int port)
		{
		}

		//this is the old corrected data with page 96 eqn.
		//page 95 eqn was a (1-srmr*me) multiple of this correction and is the same old correction in thru enhanced load.
		protected virtual void Perform1PResponseCal(int port)
		{
		}
		/// <summary>
		/// Dervies inverse transmission and tracking terms from DJ orginal factors
		/// </summary>
		/// <param name="calType"></param>
		protected virtual void rf_TransFreq_correction_q(AC_MiddleTierPublic.MTEnum.CalType calType, int myStart, int myPts)
		{

		}
		#endregion

		/// <summary>
		/// Correct One Port Using regular DJ 1 port algorithm 
		/// For FCS Purposes.
		/// </summary>
		public void DJ1PCorrection(int myPort, AC_MiddleTierPublic.MTEnum.CalPort thisPort)
		{

			Sxxr = this.DataListOut(strR11);
			Sxyr = this.DataListOut(strR12);
			Syxr = this.DataListOut(strR21);
			Syyr = this.DataListOut(strR22);

			Sxxc = this.DataListOut(strC11);
			Sxyc = this.DataListOut(strC12);
			Syxc = this.DataListOut(strC21);
			Syyc = this.DataListOut(strC22);
			// Port numbers 1 to 4 select which reflection list is corrected. For port 2, only ED3
			// uses the y-side data. For port 3, EX14 uses the x-side data. A port number outside 1
			// to 4 corrects nothing, and the lists are written back unchanged.
			if (myPort == 1)
			{
				Snnr = Sxxr;
				Snnc = Sxxc;
				rf_1P_correction(1);
			}
			else if (myPort == 2)
			{
				if (thisPort == AC_MiddleTierPublic.MTEnum.CalPort.ED3)
				{
					Snnr = Syyr;
					Snnc = Syyc;
				}
				else
				{
					Snnr = Sxxr;
					Snnc = Sxxc;
				}
				rf_1P_correction(2);
			}
			else if (myPort == 3)
			{
				if (thisPort == AC_MiddleTierPublic.MTEnum.CalPort.EX14)
				{
					Snnr = Sxxr;
					Snnc = Sxxc;
				}
				else
				{
					Snnr = Syyr;
					Snnc = Syyc;
				}
				rf_1P_correction(3);
			}
			else if (myPort == 4)
			{
				Snnr = Syyr;
				Snnc = Syyc;
				rf_1P_correction(4);
			}
			// All four corrected lists are written back, even though only one reflection term was
			// selected for correction.
			DataIn(strC11, Sxxc);
			DataIn(strC12, Sxyc);
			DataIn(strC21, Syxc);
			DataIn(strC22, Syyc);

		}

		public void DJCorrection_Full2(Dictionary<string, List<CenterSpace.NMath.Core.FloatComplex>> spdata)
		{
			// Every key listed here must be present, or the dictionary indexer throws
			// KeyNotFoundException before any correction runs.
			S11r = spdata["S11R"];
			S12r = spdata["S12R"];
			S21r = spdata["S21R"];
			S22r = spdata["S22R"];
			S11c = spdata["S11C"];
			S12c = spdata["S12C"];
			S21c = spdata["S21C"];
			S22c = spdata["S22C"];

			PerformCorrection();
		}

		/// <summary>
		/// Loads the raw and corrected 4-port S-parameter data from the given dictionary.
		/// </summary>
		/// <param name="spdata">S-parameter data keyed by parameter name</param>
		public void DJCorrection(Dictionary<string, List<CenterSpace.NMath.Core.FloatComplex>> spdata)
		{
			// This overload only loads the 32 lists and runs no correction. The caller has to
			// start a correction step afterwards.
			S11r = spdata["S11R"];
			S12r = spdata["S12R"];
			S13r = spdata["S13R"];
			S14r = spdata["S14R"];
			S21r = spdata["S21R"];
			S22r = spdata["S22R"];
			S23r = spdata["S23R"];
			S24r = spdata["S24R"];
			S31r = spdata["S31R"];
			S32r = spdata["S32R"];
			S33r = spdata["S33R"];
			S34r = spdata["S34R"];
			S41r = spdata["S41R"];
			S42r = spdata["S42R"];
			S43r = spdata["S43R"];
			S44r = spdata["S44R"];
			S11c = spdata["S11C"];
			S12c = spdata["S12C"];
			S13c = spdata["S13C"];
			S14c = spdata["S14C"];
			S21c = spdata["S21C"];
			S22c = spdata["S22C"];
			S23c = spdata["S23C"];
			S24c = spdata["S24C"];
			S31c = spdata["S31C"];
			S32c = spdata["S32C"];
			S33c = spdata["S33C"];
			S34c = spdata["S34C"];
			S41c = spdata["S41C"];
			S42c = spdata["S42C"];
			S43c = spdata["S43C"];
			S44c = spdata["S44C"];
		}

		/// <summary>
		/// This function assumes that datalist for S11R, S12R, S21R, S22R, S11C, S12C, S21C, S22C
		/// are all loaded correctly.  Already ordered in order of frequency.
		/// </summary>
		public void DJCorrection_Full4()
		{
			S11r = this.DataListOut("S11R");
			S12r = this.DataListOut("S12R");
			S13r = this.DataListOut("S13R");
			S14r = this.DataListOut("S14R");
			S21r = this.DataListOut("S21R");
			S22r = this.DataListOut("S22R");
			S23r = this.DataListOut("S23R");
			S24r = this.DataListOut("S24R");
			S31r = this.DataListOut("S31R");
			S32r = this.DataListOut("S32R");
			S33r = this.DataListOut("S33R");
			S34r = this.DataListOut("S34R");
			S41r = this.DataListOut("S41R");
			S42r = this.DataListOut("S42R");
			S43r = this.DataListOut("S43R");
			S44r = this.DataListOut("S44R");
			S11c = this.DataListOut("S11C");
			S12c = this.DataListOut("S12C");
			S13c = this.DataListOut("S13C");
			S14c = this.DataListOut("S14C");
			S21c = this.DataListOut("S21C");
			S22c = this.DataListOut("S22C");
			S23c = this.DataListOut("S23C");
			S24c = this.DataListOut("S24C");
			S31c = this.DataListOut("S31C");
			S32c = this.DataListOut("S32C");
			S33c = this.DataListOut("S33C");
			S34c = this.DataListOut("S34C");
			S41c = this.DataListOut("S41C");
			S42c = this.DataListOut("S42C");
			S43c = this.DataListOut("S43C");
			S44c = this.DataListOut("S44C");

			// Only S44C is written back after the correction. Other corrected lists are kept only
			// in the fields.
			PerformCorrection();

			this.DataIn("S44C", S44c);
		}
		public void DJCorrection_Q_14()
		{
			S11r = this.DataListOut("S11R");
			S12r = this.DataListOut("S12R");
			S13r = this.DataListOut("S13R");
			S14r = this.DataListOut("S14R");
			S21r = this.DataListOut("S21R");
			S22r = this.DataListOut("S22R");
			S23r = this.DataListOut("S23R");
			S24r = this.DataListOut("S24R");
			S31r = this.DataListOut("S31R");
			S32r = this.DataListOut("S32R");
			S33r = this.DataListOut("S33R");
			S34r = this.DataListOut("S34R");
			S41r = this.DataListOut("S41R");
			S42r = this.DataListOut("S42R");
			S43r = this.DataListOut("S43R");
			S44r = this.DataListOut("S44R");
			S11c = this.DataListOut("S11C");
			S12c = this.DataListOut("S12C");
			S13c = this.DataListOut("S13C");
			S14c = this.DataListOut("S14C");
			S21c = this.DataListOut("S21C");
			S22c = this.DataListOut("S22C");
			S23c = this.DataListOut("S23C");
			S24c = this.DataListOut("S24C");
			S31c = this.DataListOut("S31C");
			S32c = this.DataListOut("S32C");
			S33c = this.DataListOut("S33C");
			S34c = this.DataListOut("S34C");
			S41c = this.DataListOut("S41C");
			S42c = this.DataListOut("S42C");
			S43c = this.DataListOut("S43C");
			S44c = this.DataListOut("S44C");
			// This leaves CalPort set to ET32 after the call returns, and later calls that read
			// CalPort will see that value.
			CalPort = MTEnum.CalPort.ET32;
			// calType is fixed to S11S21_CAL, so the 12-term quad correction below always runs,
			// over NAppPoints points starting at 0.
			AC_MiddleTierPublic.MTEnum.CalType calType = AC_MiddleTierPublic.MTEnum.CalType.S11S21_CAL;
			this.init_Quad(CalPort);
			// The quad error terms and their S-parameter setup must be initialised for the port
			// before the correction reads them.
			this.init_Quad_SP(CalPort);
			int start = 0;
			int nPointsToCorrect = NAppPoints;


			if (calType == AC_MiddleTierPublic.MTEnum.CalType.S11S21_CAL)
			{
				this.rf_12_term_correction_q(start, nPointsToCorrect);
			}

			this.DataIn("S44C", S44c);
		}

		/// <summary>
		/// Correct data for given error model given an index.  This place turns off the impliedthru flag first, because
		/// the routine our 1 there is only for retured cals.  Be careful!
		/// </summary>
		public void DJCorrection(int index)
		{
			// This indexed variant handles the same error models as DJCorrection() except EP1L_CAL
			// and P1P2R_CAL. For those models and any other unmatched model, the data is written
			// back uncorrected.
			S11r = this.DataListOut("S11R");
			S12r = this.DataListOut("S12R");
			S21r = this.DataListOut("S21R");
			S22r = this.DataListOut("S22R");
			S11c = this.DataListOut("S11C");
			S12c = this.DataListOut("S12C");
			S21c = this.DataListOut("S21C");
			S22c = this.DataListOut("S22C");

			if (this.ErrorModel == MTEnum.CalType.S11S21_CAL)
			{
				// CharacterizeFlag replaces the full 12-term correction with a one-port correction
				// on port 1 or port 2 only.
				switch (this.CharacterizeFlag)
				{
					case CharacterizeEnum.CharacterizeP1:
						Snnr = S11r;
						Snnc = S11c;
						rf_1P_correction(1, index);
						break;
					case CharacterizeEnum.CharacterizeP2:
						Snnr = S22r;
						Snnc = S22c;
						rf_1P_correction(2, index);
						break;
					case CharacterizeEnum.NoCharacterize:
					default:
						rf_12_term_correction(index);
						break;
				}

			}
			else if (this.ErrorModel == MTEnum.CalType.E14_Q14X_Q14X_CAL)
			{
				if (CalPort == AC_MiddleTierPublic.MTEnum.CalPort.ED3)
				{
					Snnr = S11r;
					Snnc = S11c;
					rf_1P_correction(1, index);
				}
				else if (CalPort == AC_MiddleTierPublic.MTEnum.CalPort.ET32)
				{
					Snnr = S22r;
					Snnc = S22c;
					rf_1P_correction(2, index);
				}
			}
			else if (this.ErrorModel == MTEnum.CalType.P1P2_CAL)
			{
				// Each call reads the shared Snnr and Snnc fields, so they have to be reassigned
				// before the second port is corrected.
				Snnr = S11r;
				Snnc = S11c;
				rf_1P_correction(1, index);
				Snnr = S22r;
				Snnc = S22c;
				rf_1P_correction(2, index);
			}
			else if (this.ErrorModel == MTEnum.CalType.S21_CAL)
			{
				Smnr = S21r;
				Smnc = S21c;
				rf_TransFreq_correction(MTEnum.CalType.S21_CAL, index);
			}
			else if (this.ErrorModel == MTEnum.CalType.S12_CAL)
			{
				Smnr = S12r;
				Smnc = S12c;
				rf_TransFreq_correction(MTEnum.CalType.S12_CAL, index);
			}
			else if (this.ErrorModel == MTEnum.CalType.S11)
			{
				Snnr = S11r;
				Snnc = S11c;
				Smnr = S21r;
				Smnc = S21c;
				rf_1P2P_correction(MTEnum.CalType.S11, index);
			}
			else if (this.ErrorModel == MTEnum.CalType.S11S12_CAL)
			{
				Snnr = S22r;
				Snnc = S22c;
				Smnr = S12r;
				Smnc = S12c;
				rf_1P2P_correction(MTEnum.CalType.S11S12_CAL, index);
			}
			else if (this.ErrorModel == MTEnum.CalType.S21S12_CAL)
			{
				// The same Smnr and Smnc fields are used for both directions, so the S21 pass must
				// finish before the fields point to S12.
				Smnr = S21r;
				Smnc = S21c;
				rf_TransFreq_correction(MTEnum.CalType.S21_CAL, index);
				Smnr = S12r;
				Smnc = S12c;
				rf_TransFreq_correction(MTEnum.CalType.S12_CAL, index);
			}
			DataIn("S11C", S11c);
			DataIn("S12C", S12c);
			DataIn("S21C", S21c);
			DataIn("S22C", S22c);
		}
		/// <summary>
		/// Correct data for the given port using the 12-term model.
		/// </summary>
		public void DJCorrection(MTEnum.CalPort thisPort)
		{
			Sxxr = this.DataListOut(strR11);
			Sxyr = this.DataListOut(strR12);
			Syxr = this.DataListOut(strR21);
			Syyr = this.DataListOut(strR22);

			Sxxc = this.DataListOut(strC11);
			Sxyc = this.DataListOut(strC12);
			Syxc = this.DataListOut(strC21);
			Syyc = this.DataListOut(strC22);
			// CalPort is stored before init_Quad so that the quad error terms are selected for
			// this port. The port stays set after the call.
			CalPort = thisPort;
			init_Quad(CalPort);
			this.rf_12_term_correction_q();  // correct data based on 12-term model

			this.DataIn(strC11, Sxxc);
			this.DataIn(strC12, Sxyc);
			this.DataIn(strC21, Syxc);
			this.DataIn(strC22, Syyc);


		}

		/// <summary>
		/// Correct data for given error model.  This place turns off the impliedthru flag first, because
		/// the routine our 1 there is only for retured cals.  Be careful!
		/// </summary>
		public void DJCorrection()
		{
			S11r = this.DataListOut("S11R");
			S12r = this.DataListOut("S12R");
			S21r = this.DataListOut("S21R");
			S22r = this.DataListOut("S22R");
			S11c = this.DataListOut("S11C");
			S12c = this.DataListOut("S12C");
			S21c = this.DataListOut("S21C");
			S22c = this.DataListOut("S22C");

			if (this.ErrorModel == MTEnum.CalType.S11S21_CAL)
			{
				switch (this.CharacterizeFlag)
				{
					case CharacterizeEnum.CharacterizeP1:
						Snnr = S11r;
						Snnc = S11c;
						rf_1P_correction(1);
						break;
					case CharacterizeEnum.CharacterizeP2:
						Snnr = S22r;
						Snnc = S22c;
						rf_1P_correction(2);
						break;
					case CharacterizeEnum.NoCharacterize:
					default:
						rf_12_term_correction();
						break;
				}

			}
			else if (this.ErrorModel == MTEnum.CalType.E14_Q14X_Q14X_CAL)
			{
				if (CalPort == AC_MiddleTierPublic.MTEnum.CalPort.ED3)
				{
					Snnr = S11r;
					Snnc = S11c;
					rf_1P_correction(1);
				}
				else if (CalPort == AC_MiddleTierPublic.MTEnum.CalPort.ET32)
				{
					Snnr = S22r;
					Snnc = S22c;
					rf_1P_correction(2);
				}
			}
			else if (this.ErrorModel == MTEnum.CalType.P1P2_CAL)
			{
				Snnr = S11r;
				Snnc = S11c;
				rf_1P_correction(1);
				Snnr = S22r;
				Snnc = S22c;
				rf_1P_correction(2);
			}
			else if (this.ErrorModel == MTEnum.CalType.S21_CAL)
			{
				Smnr = S21r;
				Smnc = S21c;
				rf_TransFreq_correction(MTEnum.CalType.S21_CAL);
			}
			else if (this.ErrorModel == MTEnum.CalType.S12_CAL)
			{
				Smnr = S12r;
				Smnc = S12c;
				rf_TransFreq_correction(MTEnum.CalType.S12_CAL);
			}
			else if (this.ErrorModel == MTEnum.CalType.S11)
			{
				Snnr = S11r;
				Snnc = S11c;
				Smnr = S21r;
				Smnc = S21c;
				rf_1P2P_correction(MTEnum.CalType.S11);
			}
			else if (this.ErrorModel == MTEnum.CalType.S11S12_CAL)
			{
				Snnr = S22r;
				Snnc = S22c;
				Smnr = S12r;
				Smnc = S12c;
				rf_1P2P_correction(MTEnum.CalType.S11S12_CAL);
			}
			else if (this.ErrorModel == MTEnum.CalType.S21S12_CAL)
			{
				Smnr = S21r;
				Smnc = S21c;
				rf_TransFreq_correction(MTEnum.CalType.S21_CAL);
				Smnr = S12r;
				Smnc = S12c;
				rf_TransFreq_correction(MTEnum.CalType.S12_CAL);
			}
			else if (this.ErrorModel == MTEnum.CalType.EP1L_CAL)
			{
				// For EP1L_CAL, any port other than ED3 or ET32 leaves the data uncorrected.
				if (CalPort == AC_MiddleTierPublic.MTEnum.CalPort.ED3)
				{
					Snnr = S11r;
					Snnc = S11c;
					rf_1P_ResponseCorrection(1);
				}
				else if (CalPort == AC_MiddleTierPublic.MTEnum.CalPort.ET32)
				{
					Snnr = S22r;
					Snnc = S22c;
					rf_1P_ResponseCorrection(2);
				}

			}
			else if (this.ErrorModel == MTEnum.CalType.P1P2R_CAL)
			{
				Snnr = S11r;
				Snnc = S11c;
				rf_1P_ResponseCorrection(1);
				Snnr = S22r;
				Snnc = S22c;
				rf_1P_ResponseCorrection(2);
			}
			DataIn("S11C", S11c);
			DataIn("S12C", S12c);
			DataIn("S21C", S21c);
			DataIn("S22C", S22c);
		}



		/// <summary>
		/// Transform S-parameter data to arbitrary complex reference impedance.
		/// </summary>
		/// <param name="srtindex">Starting index</param>
		/// <param name="npoints">Number of points to process</param>

		public void DJArbitraryImpedanceTransform(int srtindex, int npoints)
		{
			try
			{
				// Maps measured data from the system reference impedance Zs to per-port impedances
				// Zr using S' = A^-1 (S - Γ)(I - ΓS)^-1 A. Γ and A are diagonal: Γn = (Zrn -
				// Zs)/(Zrn + Zs) and An = sqrt(Re Zrn / Re Zs) * 2Zs/(Zrn + Zs). For example, with
				// Zs = 50 and Zr = 50, Γ = 0 and A = 1, so S is unchanged. With Zr = 100 and Zs =
				// 50, Γ = 50/150 = 1/3 and A = sqrt(2)*100/150 ≈ 0.943.
				int stopindex = srtindex + npoints;
				int nPorts = NPorts;
				DoubleComplexMatrix RefM = new DoubleComplexMatrix(nPorts, nPorts);
				DoubleComplexMatrix Bscat = new DoubleComplexMatrix(nPorts, nPorts);
				DoubleComplexMatrix Aref = new DoubleComplexMatrix(nPorts, nPorts);
				DoubleComplexMatrix Anm = new DoubleComplexMatrix(nPorts, nPorts);
				DoubleComplexMatrix Ainv = new DoubleComplexMatrix(nPorts, nPorts);
				DoubleComplexMatrix Discard = new DoubleComplexMatrix(nPorts, nPorts);
				DoubleComplexMatrix temp = new DoubleComplexMatrix(nPorts, nPorts);
				// Identity Matrix
				RefM[0, 0] = 1;
				RefM[1, 1] = 1;

				// Zs is built once from the channel reference, so every point uses the same
				// reference. A Zs whose real part is zero makes the square root in A divide by
				// zero.
				DoubleComplex Zs = new DoubleComplex(this.RefImpedance, this.RefReactance);
				for (int i = srtindex; i < stopindex; i++)
				{
					// mapping to account for broadband cal
					double freq = m_freqMap[i];
					if (nPorts == 2)
					{
						Bscat[0, 0] = S11c[i];
						Bscat[0, 1] = S12c[i];
						Bscat[1, 0] = S21c[i];
						Bscat[1, 1] = S22c[i];

						Aref[0, 0] = (this.m_ArbitraryImpedance[0] - Zs) / (this.m_ArbitraryImpedance[0] + Zs);
						Aref[1, 1] = (this.m_ArbitraryImpedance[1] - Zs) / (this.m_ArbitraryImpedance[1] + Zs);
						Anm[0, 0] = NMathFunctions.Sqrt(this.m_ArbitraryImpedance[0].Real / Zs.Real) * 2 * Zs / (this.m_ArbitraryImpedance[0] + Zs);
						Anm[1, 1] = NMathFunctions.Sqrt(this.m_ArbitraryImpedance[1].Real / Zs.Real) * 2 * Zs / (this.m_ArbitraryImpedance[1] + Zs);

						// Both inverses must exist. If Zrn = -Zs, or if I - ΓS is singular at a
						// point, the inversion fails and the catch below reports it.
						Ainv = myMatrixInverse(Anm);
						Ainv = NMathFunctions.Product(Ainv, Bscat - Aref);

						temp = RefM - NMathFunctions.Product(Aref, Bscat);
						Discard = NMathFunctions.Product(myMatrixInverse(temp), Anm);
						Ainv = NMathFunctions.Product(Ainv, Discard);

						// Results are computed in double precision and stored back as
						// single-precision FloatComplex, so the stored values lose precision.
						S11c[i] = new FloatComplex((float)Ainv[0, 0].Real, (float)Ainv[0, 0].Imag);
						S12c[i] = new FloatComplex((float)Ainv[0, 1].Real, (float)Ainv[0, 1].Imag);
						S21c[i] = new FloatComplex((float)Ainv[1, 0].Real, (float)Ainv[1, 0].Imag);
						S22c[i] = new FloatComplex((float)Ainv[1, 1].Real, (float)Ainv[1, 1].Imag);
					}
					DataIn("S11C", S11c);
					DataIn("S12C", S12c);
					DataIn("S21C", S21c);
					DataIn("S22C", S22c);
				}
			}
			catch
			{
				// Any failure inside the loop, including a bad index into m_freqMap or the S
				// lists, is replaced by this CalException. The original exception type is not
				// kept.
				throw new CalException("BaseCal.ArbitraryImpedanceTransform: Processing Error");
			}
		}

		/// <summary>
		/// One port correction assumes there is a thru that accompanied the cal
		/// </summary>
		/// <param name="port"></param>
		public void DJCorrection_1PQuad(int port)
		{
			// Only the four reflection lists are loaded and written back, so transmission data
			// from an earlier load is not refreshed here.
			S11r = this.DataListOut("S11R");
			S22r = this.DataListOut("S22R");
			S33r = this.DataListOut("S33R");
			S44r = this.DataListOut("S44R");
			S11c = this.DataListOut("S11C");
			S22c = this.DataListOut("S22C");
			S33c = this.DataListOut("S33C");
			S44c = this.DataListOut("S44C");

			if (port == 1)
			{
				Snnr = S11r;
				Snnc = S11c;
				rf_1P_correction(1);

			}
			else if (port == 2)
			{
				Snnr = S22r;
				Snnc = S22c;
				rf_1P_correction(2);
			}
			else if (port == 3)
			{
				Snnr = S33r;
				Snnc = S33c;
				rf_1P_correction(3);
			}
			else if (port == 4)
			{
				Snnr = S44r;
				Snnc = S44c;
				rf_1P_correction(4);
			}
			DataIn("S11C", S11c);
			DataIn("S22C", S22c);
			DataIn("S33C", S33c);
			DataIn("S44C", S44c);
		}
		public void DJFactoryCorrection_2(List<double> fc_freq)
		{
			S11r = this.DataListOut("S11R");
			S12r = this.DataListOut("S12R");
			S21r = this.DataListOut("S21R");
			S22r = this.DataListOut("S22R");
			S11c = this.DataListOut("S11C");
			S12c = this.DataListOut("S12C");
			S21c = this.DataListOut("S21C");
			S22c = this.DataListOut("S22C");
			// The loop length comes from fc_freq.Count. Every raw list and every fc_et list must
			// have at least that many points. A zero tracking term gives an infinite or NaN
			// corrected value.
			for (int i = 0; i < fc_freq.Count; i++)
			{
				// Factory correction is response only: each raw term is divided by its own
				// tracking term, with no match or directivity terms.
				S11c[i] = S11r[i] / fc_et11[i];
				S12c[i] = S12r[i] / fc_et12[i];
				S21c[i] = S21r[i] / fc_et21[i];
				S22c[i] = S22r[i] / fc_et22[i];
			}
			DataIn("S11C", S11c);
			DataIn("S12C", S12c);
			DataIn("S21C", S21c);
			DataIn("S22C", S22c);
		}
	}
}
