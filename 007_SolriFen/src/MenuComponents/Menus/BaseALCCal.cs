/*
 * Base menu control for ALC calibration menus that holds the band labels for the current model and
 * low-end frequency extension option, plus the calibration band, partial step and completeness
 * state. The band, step and completeness values are static fields, so every instance and subclass
 * shares them through the virtual properties, while each instance has its own label strings.
 * Labels are built lazily: on subscribe, SubscribeEvents calls configBandString if they have not
 * been built yet or if option 070 has changed since the last subscribe.
 */
using System.ComponentModel;
using SolriFen;
using AC_DisplayControl;
using AC_MiddleTierPublic;
using SolriFen.MenuComponents;


namespace SolriFen.MenuComponents.Menus
{
	public class BaseALCCal : SolriFen.MenuComponents.BaseMenuControl
	{
		private string fullBandStr = "";
		private string lowBandStr = "";
		private string highBandStr = "";
		/// <summary>
		/// Set by configBandString and cleared when option 070 changes; while false, the next
		/// subscribe rebuilds the labels.
		/// </summary>
		private bool isBandStrConfiged = false;
		/// <summary>
		/// Option 070 state seen at the last subscribe; it starts false, so a first subscribe with
		/// the option on also counts as a change.
		/// </summary>
		private bool lastOption70setting;


		/// <summary>
		/// Reads and writes the shared static flag, so a change here is seen by every ALC
		/// calibration menu.
		/// </summary>
		protected virtual bool IsCompleteCal
		{
			get
			{
				return isCompletCal;
			}
			set
			{
				if( isCompletCal != value )
					isCompletCal = value;
			}
		}


		protected bool IsBandStrConfigured
		{
			get
			{
				return this.isBandStrConfiged;
			}
			set
			{
				this.isBandStrConfiged = value;
			}
		}

		protected virtual MTEnum.HardwareCalBand  FreqRange
		{
			get
			{
				return freqRange;
			}
			set
			{
				if( freqRange != value )
					freqRange = value;
			}
		}

		protected virtual MTEnum.ALCPartialType CalStep
		{
			get
			{
				return calStep;
			}
			set
			{
				if( calStep != value )
					calStep = value;
			}
		}


		protected virtual string LowBandStr
		{
			get
			{
				return this.lowBandStr;
			}
			set
			{
				this.lowBandStr = value;
			}
		}

		protected virtual string HighBandStr
		{
			get
			{
				return this.highBandStr;
			}
			set
			{
				this.highBandStr = value;
			}
		}

		protected virtual string FullBandStr
		{
			get
			{
				return fullBandStr;
			}
			set
			{
				this.fullBandStr = value;
			}
		}

		

		protected override void SubscribeEvents(bool subscribe)
		{
			base.SubscribeEvents (subscribe);

			if( subscribe )
			{
				// Example: subscribed with the option off, then the option is enabled; the values
				// differ, so the labels are rebuilt with the 70k ranges.
				if( SystemControl.Configuration.OptionsAvailable.LowEndFrequencyExtension_070 != this.lastOption70setting)
				{
					this.isBandStrConfiged=false;
				}

				if( !this.isBandStrConfiged )		
					this.configBandString();

				// Recorded after the rebuild so the next subscribe compares against the state the
				// labels were built for.
				lastOption70setting = SystemControl.Configuration.OptionsAvailable.LowEndFrequencyExtension_070;
			}
		}

		/// <summary>
		/// Chooses labels from option 070 and the model type; subclasses may override it to supply
		/// their own strings.
		/// </summary>
		protected virtual void configBandString()
		{
			// Set the low end frequency and top end frequency for the models
			if( SystemControl.Configuration.OptionsAvailable.LowEndFrequencyExtension_070 )
			{
				// Models not listed here leave HighBandStr and FullBandStr unchanged.
				switch(SystemControl.Configuration.ModelType)
				{
					case MTEnum.Model.Millimeter:
				
						HighBandStr = "High Bnd:10M-20GHz";
						FullBandStr = "Full Bnd:70k-20GHz";
						break;

					case MTEnum.Model.MillimeterExt:
				
						HighBandStr = "High Bnd:10M-40GHz";
						FullBandStr = "Full Bnd:70k-40GHz";
						break;

					case MTEnum.Model.MillimeterTriax:
				
						HighBandStr = "High Bnd:10M-70GHz";
						FullBandStr = "Full Bnd:70k-70GHz";
						break;

					case MTEnum.Model.MillimeterVNA:
				
						HighBandStr = "High Bnd:10M-50GHz";
						FullBandStr = "Full Bnd:70k-50GHz";
						break;
				}

				LowBandStr = "Low Bnd:70k-10MHz";
				FreqRange = MTEnum.HardwareCalBand.FULL;
			}

			// Standard option set the value correctly
			else
			{
				// Without the option only the full band label is set; LowBandStr and HighBandStr
				// keep their previous values.
				FullBandStr = "Full Band";
				FreqRange = MTEnum.HardwareCalBand.FULL;
			}

			this.isBandStrConfiged = true;
		}


		/// <summary>
		/// Static, so the selected band, partial step and completeness persist across menu
		/// instances for the life of the process.
		/// </summary>
		private static MTEnum.HardwareCalBand freqRange=MTEnum.HardwareCalBand.FULL;
		private static MTEnum.ALCPartialType calStep = MTEnum.ALCPartialType.NOT_SELECTED;
		private static bool isCompletCal = true;


		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public BaseALCCal() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
