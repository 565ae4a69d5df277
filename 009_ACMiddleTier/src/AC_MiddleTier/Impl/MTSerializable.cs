/*
 * A base class for setup objects that adds a common header to their serialized data: version
 * strings, port count, instrument type, the ValleNor value and the Is100KSetup flag. When saving,
 * GetObjectData lets the base class write first, then takes the version strings and port count
 * from SysConfig. When loading, the protected constructor reads each key separately and keeps the
 * field's initial value when that key is missing. The exception is Is100KSetup: if it is missing
 * during a recall, loading aborts with a VNA exception.
 */
using System;
using System.Runtime.Serialization;

using VNAException = AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic;
using AC_MiddleTier;
using System.Text;
namespace AC_MiddleTier.Impl
{
	/// <summary>
	/// Summary description for MTSerializable.
	/// </summary>
	#region SerializableData

	#endregion

	internal abstract class MTSerializable : MTObjectsWithSystemControl, ISerializable
	{
		#region Base Abstract Methods
		internal MTSerializable(ISystemControl sysCtrl) : base(sysCtrl)
		{	}
		internal MTSerializable() : base ()
		{}

		#endregion
		#region Public Properties
		public MTEnum.InstrumentType InstrumentType 
		{
			get 
			{
				return this.instrumentType;
			}
			set 
			{
				this.instrumentType = value;
			}
		}

		public MTEnum.ValleNor ValleNor 
		{
			get {
				return this.m_ValleNor;
			}
		}

		// this is used for serialising.
		internal uint GetNumPorts()
		{			
			// Without a SysConfig the count stays at 2. With one, it is 4 only when the external
			// ports test set is on.
			uint ports = 2; // default

			if (this.SysConfig != null)
			{
				if (this.SysConfig.IsExternalPortsTestSetOn)
				{
					ports = 4;
				}
				else
				{
					ports = 2;
				}
			}
			return ports;		
		}
		
		// this is used for retreiving from file
		public uint NumPorts
		{
			// Returns the count read back from a file, which can differ from what GetNumPorts
			// reports for the current configuration.
			get 
			{
				return this.numPorts;
			}
		}
		/// <summary>
		/// Dereferences SysConfig directly. If that throws inside GetObjectData, the error is
		/// logged and the VersionNum key is skipped.
		/// </summary>
		private string GetVersionNum()
		{
			return this.SysConfig.VersionNumber;
		}
		private string GetLastBackwardCompatibleVersionNum()
		{
			return this.SysConfig.LastBackwardCompatibleVersionNumber;
		}
		public string VersionNum 
		{
			get 
			{
				return this.versionNum;
			}
		}
		public string LastBackwardCompatibleVersionNum
		{
			get 
			{
				return this.lastBackwardVersionNum;
			}
		}
		public bool Is100KSetup
		{
			get
			{
				return this.is100KSetup;		
			}
			set
			{
				this.is100KSetup = value;
			}
		}

		#endregion
		#region private globals
		private MTEnum.InstrumentType instrumentType;
		/// <summary>
		/// These initial values remain whenever the matching key is missing from a recalled file,
		/// because field initializers run before the deserialization constructor body.
		/// </summary>
		private string		versionNum = "V1.1.05.0002";
		bool				is100KSetup = IntMTConstants.Is100KSetup;
		private uint		numPorts = 2;
		private string		lastBackwardVersionNum = "1.0.0f0";
		public MTEnum.ValleNor m_ValleNor = MTEnum.ValleNor.Whikers;
		#endregion
	
		#region Serialization
		#region NON PUBLIC
		// Constructor needed for Deserialization
		protected MTSerializable(SerializationInfo info, StreamingContext context)
			:base(info, context)
		{
			
			try
			{
				// Both version strings share one try. If VersionNum is missing, LastVersionNum is
				// not read either, and both keep their initial values.
				this.versionNum  = info.GetString("VersionNum");
				this.lastBackwardVersionNum  = info.GetString("LastVersionNum");
			}
			catch (Exception)
			{
			}
			try
			{
				// GetObjectData writes a uint, and GetUInt16 converts it on read; the written
				// values 2 and 4 both fit.
				this.numPorts = info.GetUInt16("NumPorts");
			}
			catch (Exception)
			{
			}
			try
			{
				this.instrumentType = (MTEnum.InstrumentType)info.GetValue("InstrumentType", typeof(MTEnum.InstrumentType));
			}
			catch (Exception)
			{
			}
			try
			{
				this.m_ValleNor = (MTEnum.ValleNor)info.GetValue("ValleNor",  typeof(MTEnum.ValleNor));
			}
			catch (Exception)
			{
			}
			try
			{
				// Only SerializationException is caught here, so unlike the keys above, any other
				// exception propagates.
				this.is100KSetup = info.GetBoolean ("Is100KSetup");
			}
			catch(SerializationException)
			{
				// A missing flag during a recall rejects the file as an incompatible older
				// version. Outside a recall, the initial value from IntMTConstants is kept.
				if (this.SysCtrl != null && this.SysCtrl.InRecallState)
				{
					throw new VNAException.VNASystemException(VNAException.ExceptionEnum.ERROR_RECIPE_OPERATION,"Version recalled is not compatible,version recalled is older than that supported by this version.", "Incompatible version.");
				}
			}
		}

		// If we get to here, we are serializing. ie creating a setup file...
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			try
			{
				try
				{
					// Each key, and the base class, has its own try, so one failure does not stop
					// the rest.
					try
					{
						// The base class writes its keys first. A failure there is logged, and the
						// header keys below are still written.
						base.GetObjectData(info, context);
					}
					catch (Exception ex)
					{
						MtELWrapper.WriteErrorToEventLog("error in GetObjectData of MTSerializable", ex);
					}

					//*** General Serialization Info
					try
					{
						info.AddValue("VersionNum", this.GetVersionNum());
					}
					catch (Exception ex)
					{
						MtELWrapper.WriteErrorToEventLog("error in GetObjectData of MTSerializable", ex);
					}
					try
					{
						info.AddValue ("Is100KSetup", this.is100KSetup);
					}
					catch (Exception)
					{
					}
					try
					{
						info.AddValue ("LastVersionNum", this.GetLastBackwardCompatibleVersionNum());
					}
					catch (Exception)
					{
					}
					try
					{
						// Writes the live port count from GetNumPorts, not the numPorts field read
						// from an earlier file.
						info.AddValue("NumPorts", GetNumPorts());
					}
					catch (Exception)
					{
					}
					try
					{
						// Always writes vna, whatever the instrumentType field holds.
						info.AddValue("InstrumentType", MTEnum.InstrumentType.vna);
					}
					catch (Exception)
					{
					}
					try
					{
						info.AddValue("ValleNor", this.m_ValleNor);
					}
					catch (Exception)
					{
					}
				}
				catch (Exception)
				{
				}
			}
			catch (Exception e)
			{
				MtELWrapper.WriteErrorToEventLog("error in GetObjectData of MTSerializable", e);
				
			}
			return;
		}
		#endregion
		#endregion

	}
}
