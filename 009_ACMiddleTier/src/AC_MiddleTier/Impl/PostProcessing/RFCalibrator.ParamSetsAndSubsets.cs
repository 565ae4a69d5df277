/*
 * Holds the calibrator's parameter sets (TRX, MTRL, MSSST, broadband) and mixer subsets, the
 * secondary-match settings, and a few pass-through operations. Each secondary-match setting stores
 * its new value and then raises its own change event. That event carries the value together with
 * the ActionClass channel number and app name, so listeners can tell which channel changed. The
 * device and MSSST measurement methods only pick the target and forward the call. The MSSST ones
 * run CheckSetupSaved first. The frequency queries both read CoefficientsCollection.FrequencyList,
 * so their results agree when called back to back.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing
{
	/// <summary>
	/// The IRFCalibrator members that no other piece of RFCalibrator holds: the TRX, MTRL, MSSST and
	/// broadband parameter sets, the mixer subsets, the secondary match settings, the frequency list
	/// of the coefficients and the LRX device measurements by device number.
	/// </summary>
	internal partial class RFCalibrator
	{
		/// <summary>
		/// Every parameter set and subset below has a public getter and an internal setter, so
		/// outside code can read the object but only this assembly can swap it. Their fields have
		/// no initializer, so each getter returns null until something assigns it.
		/// </summary>
		private ITRXCal trxCal;
		public ITRXCal TRXParams
		{
			get { return this.trxCal; }
			internal set { this.trxCal = value; }
		}

		private IMTRLCal mtrlParams;
		public IMTRLCal MTRLParams
		{
			get { return this.mtrlParams; }
			internal set { this.mtrlParams = value; }
		}

		private IMSSSTCal mssstParams;
		public IMSSSTCal MSSSTParams
		{
			get { return this.mssstParams; }
			internal set { this.mssstParams = value; }
		}

		private IBroadbandCal broadbandCalParams;
		public IBroadbandCal BroadbandCalParams
		{
			get { return this.broadbandCalParams; }
			internal set { this.broadbandCalParams = value; }
		}

		private IMixerMatchCalSubSetCollection mixerMatchCalSubSet;
		public IMixerMatchCalSubSetCollection MixerMatchCalSubSet
		{
			get { return this.mixerMatchCalSubSet; }
			internal set { this.mixerMatchCalSubSet = value; }
		}

		private IMixerGainCalSubSetCollection mixerGainCalSubSet;
		public IMixerGainCalSubSetCollection MixerGainCalSubSet
		{
			get { return this.mixerGainCalSubSet; }
			internal set { this.mixerGainCalSubSet = value; }
		}

		public ILRXSubSetCollection GetLRXTRXSubSet()
		{
			// Goes through LRXParams, so that property must already be set; on null, the member
			// access throws NullReferenceException.
			return this.LRXParams.LRXSubSetCollections;
		}

		public void GetFrequencyList(out List<double> freqList)
		{
			// Hands out a new list, so the caller can change freqList without touching the
			// coefficients' own frequency list.
			freqList = new List<double>(this.CoefficientsCollection.FrequencyList);
		}

		public void GetNumPoints(out int numPoints)
		{
			// Counts the same list GetFrequencyList copies, so numPoints equals that copy's Count
			// when both run with no change in between.
			numPoints = this.CoefficientsCollection.FrequencyList.Count;
		}

		/// <summary>
		/// Each setting below stores its value before raising its event, so a handler reading the
		/// property already sees the new value. The event fires on every set, even when the value
		/// is unchanged.
		/// </summary>
		private MTEnum.SMCSetupType secondaryMatchSetupType;
		public event EventHandler<ThreeParamEventArgs<MTEnum.SMCSetupType>> SecondaryMatchSetupTypeChangeEvent;
		public MTEnum.SMCSetupType SecondaryMatchSetupType
		{
			get { return this.secondaryMatchSetupType; }
			set
			{
				this.secondaryMatchSetupType = value;
				// With no subscribers, the value is still stored and nothing else happens.
				if (this.SecondaryMatchSetupTypeChangeEvent != null)
				{
					// The event args pair the value with ActionClass.ChannelNumber and AppName, so
					// ActionClass must be non-null whenever someone is subscribed.
					this.SecondaryMatchSetupTypeChangeEvent(this, new ThreeParamEventArgs<MTEnum.SMCSetupType>(value, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
				}
			}
		}

		private bool isSecondaryMatchCorrectionEnabled;
		public event EventHandler<ThreeParamEventArgs<bool>> IsSecondaryMatchEnabledChangeEvent;
		public bool IsSecondaryMatchCorrectionEnabled
		{
			get { return this.isSecondaryMatchCorrectionEnabled; }
			set
			{
				this.isSecondaryMatchCorrectionEnabled = value;
				if (this.IsSecondaryMatchEnabledChangeEvent != null)
				{
					this.IsSecondaryMatchEnabledChangeEvent(this, new ThreeParamEventArgs<bool>(value, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
				}
			}
		}

		private double secondaryMatchKValueToUse;
		public event EventHandler<ThreeParamEventArgs<double>> SecondaryMatchKValueChangeEvent;
		public double SecondaryMatchKValueToUse
		{
			get { return this.secondaryMatchKValueToUse; }
			set
			{
				this.secondaryMatchKValueToUse = value;
				if (this.SecondaryMatchKValueChangeEvent != null)
				{
					this.SecondaryMatchKValueChangeEvent(this, new ThreeParamEventArgs<double>(value, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
				}
			}
		}

		private bool updateOnlyOnRevSweepWithFullCal;
		public event EventHandler<ThreeParamEventArgs<bool>> UpdateOnlyOnRevSweepWithFullCalChangeEvent;
		public bool UpdateOnlyOnRevSweepWithFullCal
		{
			get { return this.updateOnlyOnRevSweepWithFullCal; }
			set
			{
				this.updateOnlyOnRevSweepWithFullCal = value;
				if (this.UpdateOnlyOnRevSweepWithFullCalChangeEvent != null)
				{
					this.UpdateOnlyOnRevSweepWithFullCalChangeEvent(this, new ThreeParamEventArgs<bool>(value, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
				}
			}
		}

		private bool displayCalData;
		/// <summary>
		/// Unlike the secondary-match events, this one carries only the value, with no channel
		/// number or app name.
		/// </summary>
		public event EventHandler<OneParamEventArg<bool>> DisplayCalDataChangeEvent;
		public bool DisplayCalData
		{
			get { return this.displayCalData; }
			set
			{
				this.displayCalData = value;
				if (this.DisplayCalDataChangeEvent != null)
				{
					this.DisplayCalDataChangeEvent(this, new OneParamEventArg<bool>(value));
				}
			}
		}

		/// <summary>The mixer cal types are those whose name speaks of a mixer.</summary>
		public bool IsMixerCalType()
		{
			// The CalType enum name is searched for "mixer" ignoring case. Any name containing
			// those letters, in any position or case, counts as a mixer type.
			return this.CalType.ToString().IndexOf("mixer", StringComparison.OrdinalIgnoreCase) >= 0;
		}

		public ushort PortSelectionBitField { get; set; }

		public MTEnum.OpticalCalType OpticalCalStatus
		{
			// The cast fails with InvalidCastException if CommonRFAccess does not implement
			// ICommonRFCalParams.
			get { return ((ICommonRFCalParams)this.CommonRFAccess).OpticalCalType; }
		}

		public void MeasureDeviceMatch(MTEnum.PortNumberEnum port, MTEnum.LRXDevicesNum device)
		{
			// Device1 to Device4 each go to their own method. Any other value, including an
			// undefined cast integer, throws before anything is measured.
			switch (device)
			{
				case MTEnum.LRXDevicesNum.Device1: MeasureDevice1Match(port); break;
				case MTEnum.LRXDevicesNum.Device2: MeasureDevice2Match(port); break;
				case MTEnum.LRXDevicesNum.Device3: MeasureDevice3Match(port); break;
				case MTEnum.LRXDevicesNum.Device4: MeasureDevice4Match(port); break;
				default: throw new ArgumentOutOfRangeException("device");
			}
		}

		public void MeasureDeviceLine(MTEnum.TransmissionPort port, MTEnum.LRXDevicesNum device)
		{
			switch (device)
			{
				case MTEnum.LRXDevicesNum.Device1: MeasureDevice1Line(port); break;
				case MTEnum.LRXDevicesNum.Device2: MeasureDevice2Line(port); break;
				case MTEnum.LRXDevicesNum.Device3: MeasureDevice3Line(port); break;
				case MTEnum.LRXDevicesNum.Device4: MeasureDevice4Line(port); break;
				default: throw new ArgumentOutOfRangeException("device");
			}
		}

		public void MeasureMSSSTMatch(MTEnum.PortNumberEnum port)
		{
			// The setup check always comes before the MSSST measurement; the same order holds in
			// MeasureMSSSTOffsetShort.
			CheckSetupSaved();
			this.MSSSTParams.MeasureMSSSTMatch(port);
		}

		public void MeasureMSSSTOffsetShort(MTEnum.PortNumberEnum port, MTEnum.MSSSShortNum shortNum)
		{
			CheckSetupSaved();
			this.MSSSTParams.MeasureMSSSTOffsetShort(port, shortNum);
		}

		public string GetExistingCalInformation(bool useOhmSymbol)
		{
			ICommonRFCalParams cal = (ICommonRFCalParams)this.CommonRFAccess;
			// The same cal object goes both to the display's constructor and to its method.
			return new ExistingCalInfoDisplay(cal, this.SysCtrl).GetExistingCalInformation(useOhmSymbol, cal);
		}

		/// <summary>
		/// Copies an S1P file for a calibration standard to DefaultData\Data\, named from the
		/// label and the standard (label_standard.s1p), replacing an earlier copy, and hands back
		/// the copy's path, as the cal kit dialogs do.
		/// </summary>
		public void CreateLocalS1PCopy(string fileName, string label, MTEnum.CalMeasurementType calStandard, ref string targetFileName)
		{
			CreateLocalS1PCopy(fileName, label, calStandard.ToString(), ref targetFileName);
		}

		public void CreateLocalS1PCopy(string fileName, string label, string standard, ref string targetFileName)
		{
			// For example, label "Kit1" with standard "Load" gives DefaultData +
			// "\Data\Kit1_Load.s1p".
			string target = SysCtrl.SystemPath.DefaultData + "\\Data\\" + label + "_" + standard + ".s1p";
			// The earlier copy is deleted first because File.Copy without an overwrite flag throws
			// IOException when the target exists.
			AC_MiddleTierPublic.Utilities.HelperClass.DeleteFile(target);
			System.IO.File.Copy(fileName, target);
			// The ref argument is assigned only after the copy succeeds; if Copy throws, the
			// caller's value is unchanged.
			targetFileName = target;
		}
	}
}
