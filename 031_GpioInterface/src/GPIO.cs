/*
 * Drives a set of general-purpose I/O lines through I/O ports 0x2E/0x2F and starts scripts on
 * rising input edges. Each register access enters extended mode, writes a register index to port
 * 0x2E, moves a value through port 0x2F, then exits extended mode. A lazily created singleton
 * loads its bit mask and script names from a binary file when it is built. Subscribe supplies the
 * BackgroundWorker and starts a background thread that polls the inputs. Commit pushes the mask to
 * hardware and saves it again. All port sequences run under one shared lock so that they never
 * interleave.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.ComponentModel;
using System.IO;

namespace Gpio_Interface
{
    [System.Serializable]
    public class Gpio : AC_MiddleTierPublic.IGpio
    {
		[DllImport( "Winio.dll", SetLastError = true )] static extern bool InitializeWinIo();
		[DllImport( "Winio.dll", SetLastError = true )] static extern void ShutdownWinIo();
		[DllImport( "Winio.dll", SetLastError = true )] static extern unsafe byte *MapPhysToLin( byte* pbPhysAddr, UInt32 dwPhysSize, void** pPhysicalMemoryHandle );
		[DllImport( "Winio.dll", SetLastError = true )] static extern unsafe bool UnmapPhysicalMemory( void* PhysicalMemoryHandle, byte* pbLinAddr );
		[DllImport( "Winio.dll", SetLastError = true )] static extern unsafe bool GetPhysLong( byte* pbPhysAddr, UInt32* pdwPhysVal );
		[DllImport( "Winio.dll", SetLastError = true )] static extern unsafe bool SetPhysLong( byte* pbPhysAddr, UInt32 dwPhysVal );
		[DllImport( "Winio.dll", SetLastError = true )] static extern unsafe bool GetPortVal( UInt16 wPortAddr, UInt32* pdwPortVal, byte bSize );
		[DllImport( "Winio.dll", SetLastError = true )] static extern bool SetPortVal( UInt16 wPortAddr, UInt32 dwPortVal, byte bSize );
		[DllImport( "Winio.dll", SetLastError = true )] static extern unsafe bool InstallWinIoDriver( byte* pszWinIoDriverPath, bool IsDemandLoaded );
		[DllImport( "Winio.dll", SetLastError = true )] static extern bool RemoveWinIoDriver();

		[DllImport( "msvcrt.dll", SetLastError = true )] static extern int _inp( UInt16 port );
		[DllImport( "msvcrt.dll", SetLastError = true )] static extern int _outp( UInt16 port, int databyte );

		const UInt16 EFER = 0x2E;
		const UInt16 EFIR = 0x2E;
		const UInt16 EFDR = 0x2F;
		const UInt16 ENTER_EXTENDED_FUNCTION_MODE = 0x87;
		const UInt16 EXIT_EXTENDED_FUNCTION_MODE = 0xAA;
		const string gpioConfigFile = "Dependencies\\Serialization\\GPIOConfig.xml";
		const string scriptPath = "Dependencies\\Scripts";

		int bitsConfig;
		string[] scriptName;

		int lastStatus;
		object accessLock;

		Thread GpioThread;
		BackgroundWorker backgroundWorker;

		/// <summary>
		/// Stays null until CreateInstance runs, so Instance returns null before then.
		/// </summary>
		private static Gpio instance;
		public static Gpio CreateInstance()
		{
			if( instance == null)
				instance = new Gpio();
			return instance;
		}
		public static AC_MiddleTierPublic.IGpio Instance
		{
			get{ return instance; }
		}

		/// <summary>
		/// Bit mask read by ConfigGPIO and the poll loop; a script can fire only on inputs whose
		/// bit is set here.
		/// </summary>
		public int BitIOSelect
		{
			get{ return bitsConfig; }
			set{ bitsConfig = value; }
		}
		public string[] ScriptName
		{
			get{ return scriptName; }
			set{ scriptName = value; }
		}
		/// <summary>
		/// True only for an index inside the array whose entry is non-null and non-empty, so the
		/// default "" entries never start a worker.
		/// </summary>
		private bool HasScript( int index )
		{
			string[] names = scriptName;
			return names != null && index < names.Length && names[index] != null && names[index].Length > 0;
		}

		/// <summary>
		/// Sends 0x87 to port 0x2E twice, then writes 0x07 to index 0x07. Every other sequence here
		/// assumes this prefix.
		/// </summary>
		private void EnterExtendedFunctionMode()
		{
			_outp( EFER, ENTER_EXTENDED_FUNCTION_MODE ); // SAT0012-0049
			_outp( EFER, ENTER_EXTENDED_FUNCTION_MODE ); // SAT0012-0049
			_outp( EFER, 0x07 ); // SAT0012-0049
			_outp( EFDR, 0x07 ); // SAT0012-0049
		}
		private void ExitExtendedFunctionMode()
		{
			_outp( EFER, EXIT_EXTENDED_FUNCTION_MODE );
		}
		private void DisableGPIO()
		{
			EnterExtendedFunctionMode();
			_outp( EFER, 0x30 ); // SAT0012-0049
			_outp( EFDR, 0x00 ); // SAT0012-0052
			ExitExtendedFunctionMode();
		}
		/// <summary>
		/// Writes three registers, each in its own enter/exit bracket. The last one, index 0xF0,
		/// receives bitsConfig.
		/// </summary>
		private void ConfigGPIO()
		{
			lock( accessLock )
			{
				EnterExtendedFunctionMode();
				_outp( EFER, 0x29);
				_outp( EFDR, 0x40);
				ExitExtendedFunctionMode();

				EnterExtendedFunctionMode();
				_outp( EFER, 0x30 ); // SAT0012-0049
				_outp( EFDR, 0x01 ); // SAT0012-0052
				ExitExtendedFunctionMode();

				EnterExtendedFunctionMode();
				_outp( EFER, 0xF0 );
				_outp( EFDR, bitsConfig );
				ExitExtendedFunctionMode();
			}
		}

		/// <summary>
		/// Applies the mask to the hardware before saving it, so a failing save still leaves the
		/// new setting active.
		/// </summary>
		public void Commit()
		{
			ConfigGPIO();
			SerializeConfig();
		}
		
		/// <summary>
		/// Format: int32 mask, int32 count (-1 for a null array), then one bool per entry, followed
		/// by a length-prefixed string when that bool is true. DeserializeConfig reads the same
		/// layout.
		/// </summary>
		private void SerializeConfig()
		{
			string currentDir = Directory.GetCurrentDirectory();
			int sepPos = currentDir.LastIndexOf("\\");
			// Takes the parent of the working directory. For example, "C:\App\bin" gives
			// "C:\App\Dependencies\Serialization\GPIOConfig.xml".
			string configFilePath = currentDir.Substring( 0, sepPos + 1 ) + gpioConfigFile;

			FileMode fmOpenOrCreate = FileMode.Create;
			FileStream fileStream = new FileStream( configFilePath, fmOpenOrCreate );

			BinaryWriter writer = new BinaryWriter( fileStream );
			
			writer.Write( bitsConfig );
			writer.Write( scriptName == null ? -1 : scriptName.Length );
			if( scriptName != null )
			{
				foreach( string name in scriptName )
				{
					writer.Write( name != null );
					if( name != null )
						writer.Write( name );
				}
			}
			writer.Flush();

			fileStream.Close();	

			Directory.SetCurrentDirectory( currentDir );
		}
		/// <summary>
		/// Returns false on any exception, such as a missing file or a short read. By then
		/// bitsConfig may already hold the value read from the file.
		/// </summary>
		private bool DeserializeConfig()
		{
			string currentDir = Directory.GetCurrentDirectory();

			int sepPos = currentDir.LastIndexOf( "\\" );
			string configFilePath = currentDir.Substring( 0, sepPos + 1 ) + gpioConfigFile;
			
			FileStream fileStream = null;

			bool isConfigured = true;
			try
			{
				fileStream = new FileStream( configFilePath, FileMode.Open );
				
				BinaryReader reader = new BinaryReader( fileStream );

				bitsConfig = reader.ReadInt32();
				int count = reader.ReadInt32();
				string[] names = null;
				// A count of -1 restores a null array, which matches what SerializeConfig writes.
				if( count >= 0 )
				{
					names = new string[count];
					for( int i = 0; i < count; i++ )
						names[i] = reader.ReadBoolean() ? reader.ReadString() : null;
				}
				scriptName = names;

				fileStream.Close();
			}
			catch( Exception e )
			{
				Console.WriteLine( e.Message );
				isConfigured = false;
			}
			finally
			{
				Directory.SetCurrentDirectory( currentDir );
			}

			return isConfigured;
		}


		public void Set( int bitPattern )
		{
			lock( accessLock )
			{
				EnterExtendedFunctionMode();
				_outp( EFER, 0xF1 );
				_outp( EFDR, bitPattern );
				ExitExtendedFunctionMode();
			}
		}

		/// <summary>
		/// Reads register 0xF1 and returns its full value. The argument does not affect the result.
		/// </summary>
		public int GetStatus( int bitPattern )
		{
			int bits;

			lock( accessLock )
			{
				EnterExtendedFunctionMode();
				_outp( EFER, 0xF1 );
				bits = _inp( EFDR );
				ExitExtendedFunctionMode();
			}

			return bits;
		}

		/// <summary>
		/// Must be called before any edge can fire, because the poll loop dereferences
		/// backgroundWorker and the thread starts only here.
		/// </summary>
		public void Subscribe( object obj )
		{
			lock( accessLock )
			{
				this.backgroundWorker = (BackgroundWorker) obj;
				if( GpioThread != null )
					GpioThread.Start();
			}
		}


		/// <summary>
		/// Keeps four empty script slots unless the file supplies others. If loading fails, the
		/// mask falls back to 3, which is inputs 0 and 1.
		/// </summary>
		private Gpio()
		{
			scriptName = new string[4]{ "", "", "", "" };

			if( !DeserializeConfig() )
				this.bitsConfig = 3;

			this.lastStatus = 0;

			this.accessLock = new object();

			backgroundWorker = null;

			// Builds the thread but does not start it; Subscribe starts it.
			ThreadStart job = new ThreadStart( GpioManager );
			GpioThread = new Thread( job );
			GpioThread.IsBackground = true;

		}
		~Gpio()
		{
			ShutdownWinIo();
		}

		/// <summary>
		/// If InitializeWinIo fails or throws, the hardware is still configured and read once, but
		/// the loop never runs and the method returns.
		/// </summary>
		private void GpioManager()
		{
			bool isWinioInitialized = false;
			try
			{
				isWinioInitialized = InitializeWinIo(); // SAT0016-0060 * Initialize Winio
			}
			catch( Exception e )
			{
				Console.WriteLine( "GPIO initialization failed: " + e.Message );
			}

			ConfigGPIO(); // SAT0012-0030

			this.lastStatus = GetStatus( bitsConfig ); // SAT0012-0031, SAT0016-0061

			// Each pass reads the inputs, and any exception is logged without stopping the loop.
			// The sleep sits in finally, so a failed pass still waits 100 ms.
			while( isWinioInitialized ) // SAT0012-0030, SAT0016-0061 * Always looping
			{
				int waitTime = 100;
				try
				{
					lock( accessLock )
					{
						// A script fires on a rising edge: the bit is in bitsConfig and in the
						// current reading, but not in the last one. With mask 0x03, last 0x00 and
						// current 0x05, only bit 0 fires, because bit 2 is masked out.
						int currentStatus = GetStatus(0);

						// input bit 0
						if( (bitsConfig & currentStatus & 0x01) != 0 && (lastStatus & 0x01) == 0 && HasScript( 0 ) && !backgroundWorker.IsBusy )
						{
							// RunWorkerAsync makes IsBusy true, so at most one script starts per
							// pass, and the pass then sleeps 30 s instead of 100 ms.
							backgroundWorker.RunWorkerAsync( scriptName[0] );
							waitTime = 30000; // SAT0012-0031, SAT0016-0061 * 30-second delay
						} // SAT0012-0031, SAT0016-0061 * Rising-edge triggering

						// input bit 1
						if( (bitsConfig & currentStatus & 0x02) != 0 && (lastStatus & 0x02) == 0 && HasScript( 1 ) && !backgroundWorker.IsBusy )
						{
							backgroundWorker.RunWorkerAsync( scriptName[1] );
							waitTime = 30000; // SAT0012-0031, SAT0016-0061 * 30-second delay
						} // SAT0012-0031, SAT0016-0061 * Rising-edge triggering

						// input bit 2
						if( (bitsConfig & currentStatus & 0x04) != 0 && (lastStatus & 0x04) == 0 && HasScript( 2 ) && !backgroundWorker.IsBusy )
						{
							backgroundWorker.RunWorkerAsync( scriptName[2] );
							waitTime = 30000; // SAT0012-0031, SAT0016-0061 * 30-second delay
						} // SAT0012-0031, SAT0016-0061 * Rising-edge triggering

						// input bit 3
						if( (bitsConfig & currentStatus & 0x08) != 0 && (lastStatus & 0x08) == 0 && HasScript( 3 ) && !backgroundWorker.IsBusy )
						{
							backgroundWorker.RunWorkerAsync( scriptName[3] );
							waitTime = 30000; // SAT0012-0031, SAT0016-0061 * 30-second delay
						} // SAT0012-0031, SAT0016-0061 * Rising-edge triggering

						// Updated on every pass that gets this far, so an input that stays high
						// does not fire again until it drops and rises once more.
						this.lastStatus = currentStatus;
					}
				}
				catch( Exception e)
				{
					Console.WriteLine( e.Message ); // SAT0012-0038
				}
				finally
				{
					Thread.Sleep( waitTime ); // SAT0012-0032, SAT0016-0061
				}
			}

			Console.WriteLine( "'GPIOManager' exited.\n" );
		}
	}
}
