/*
 * Routes calibration-standard parameter values into named model parameters and builds the
 * error-term lists used by the SOLT model. Each DataIn method picks a model name from the standard
 * kind and the converted port, maps the StdParam to a parameter key, and passes both with the
 * value to SetCalStandardModelParam. Model names are "S", "SS" or "SSS" plus the port, "T" plus
 * the port, the fixed "BX_1", or the standard's enum name plus "Port" or "Path" and the port. The
 * Device methods store the names they build in the shared strDevice, strPort and strPath fields.
 * The thru methods also record each thru length per port in myThruLength, and the get_T_Term and
 * Load_Calc_Derive_Terms overloads turn indices and port sets into ErrorTerms values.
 */
using AC_MiddleTierPublic;
using System.Collections.Generic;
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration {
	/// <summary>
	///  Definition for all cal types
	/// </summary>
	public partial class BaseCal  {
		#region Error Model Overrides

		//Method called to get and set the cal standard data.
		private void Short1DataIn(MTEnum.StdParam myParam, MTEnum.CalPort myPort, double myVal) {
			// Writes one parameter of the model named "S" plus the converted port. Any StdParam
			// not listed, such as Length or C0, falls to the default and is dropped without an
			// error. The keys do not follow the enum names: Offset_Delay is stored under "LS",
			// Load_Imped under "LZ" and Line_Loss_ED3 under "ATFREQ".
			switch(myParam) {
				case MTEnum.StdParam.Load_Imped:
					SetCalStandardModelParam("S" + strPortConvert(myPort), "LZ", myVal);
					break;
				case MTEnum.StdParam.L1:
					SetCalStandardModelParam("S" + strPortConvert(myPort), "L1", myVal);
					break;
				case MTEnum.StdParam.L2:
					SetCalStandardModelParam("S" + strPortConvert(myPort), "L2", myVal);
					break;
				case MTEnum.StdParam.L3:
					SetCalStandardModelParam("S" + strPortConvert(myPort), "L3", myVal);
					break;
				case MTEnum.StdParam.Offset_Delay:
					SetCalStandardModelParam("S" + strPortConvert(myPort), "LS", myVal);
					break;
				case MTEnum.StdParam.Line_Loss_EX12:
					SetCalStandardModelParam("S" + strPortConvert(myPort), "LINELOSS", myVal);
					break;
				case MTEnum.StdParam.Line_Loss_ED3:
					SetCalStandardModelParam("S" + strPortConvert(myPort), "ATFREQ", myVal);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Same parameter-to-key mapping as Short1DataIn, but with the "SS" prefix, so a second
		/// short on the same port gets its own model name. If a key changes, keep the case lists of
		/// the three short methods in step.
		/// </summary>
		private void Short2DataIn(MTEnum.StdParam myParam, MTEnum.CalPort myPort, double myVal) {
			switch(myParam) {
				case MTEnum.StdParam.Load_Imped:
					SetCalStandardModelParam("SS" + strPortConvert(myPort), "LZ", myVal);
					break;
				case MTEnum.StdParam.L1:
					SetCalStandardModelParam("SS" + strPortConvert(myPort), "L1", myVal);
					break;
				case MTEnum.StdParam.L2:
					SetCalStandardModelParam("SS" + strPortConvert(myPort), "L2", myVal);
					break;
				case MTEnum.StdParam.L3:
					SetCalStandardModelParam("SS" + strPortConvert(myPort), "L3", myVal);
					break;
				case MTEnum.StdParam.Offset_Delay:
					SetCalStandardModelParam("SS" + strPortConvert(myPort), "LS", myVal);
					break;
				case MTEnum.StdParam.Line_Loss_EX12:
					SetCalStandardModelParam("SS" + strPortConvert(myPort), "LINELOSS", myVal);
					break;
				case MTEnum.StdParam.Line_Loss_ED3:
					SetCalStandardModelParam("SS" + strPortConvert(myPort), "ATFREQ", myVal);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Third short, with the "SSS" prefix and the same keys as the other two; parameters that
		/// are not handled are ignored here as well.
		/// </summary>
		private void Short3DataIn(MTEnum.StdParam myParam, MTEnum.CalPort myPort, double myVal) {
			switch(myParam) {
				case MTEnum.StdParam.Load_Imped:
					SetCalStandardModelParam("SSS" + strPortConvert(myPort), "LZ", myVal);
					break;
				case MTEnum.StdParam.L1:
					SetCalStandardModelParam("SSS" + strPortConvert(myPort), "L1", myVal);
					break;
				case MTEnum.StdParam.L2:
					SetCalStandardModelParam("SSS" + strPortConvert(myPort), "L2", myVal);
					break;
				case MTEnum.StdParam.L3:
					SetCalStandardModelParam("SSS" + strPortConvert(myPort), "L3", myVal);
					break;
				case MTEnum.StdParam.Offset_Delay:
					SetCalStandardModelParam("SSS" + strPortConvert(myPort), "LS", myVal);
					break;
				case MTEnum.StdParam.Line_Loss_EX12:
					SetCalStandardModelParam("SSS" + strPortConvert(myPort), "LINELOSS", myVal);
					break;
				case MTEnum.StdParam.Line_Loss_ED3:
					SetCalStandardModelParam("SSS" + strPortConvert(myPort), "ATFREQ", myVal);
					break;
				default:
					break;
			}
		}

		//Method called to get and set the cal standard data.
		private void DeviceShortDataIn(MTEnum.StdType myStandard, MTEnum.StdParam myParam, MTEnum.CalPort myPort, double myVal) {
			// Unlike the Short methods, the model name is built from the standard's enum name plus
			// "Port" and the converted port. It is kept in the strDevice and strPort fields, so
			// after this call those fields hold the last device and port written, for any other
			// code that reads them.
			strDevice = myStandard.ToString();
			strPort = "Port" + strPortConvert(myPort);

			// The key mapping is the same as in the Short methods, so a device short accepts the
			// same seven parameters and silently drops all others.
			switch(myParam) {
				case MTEnum.StdParam.Load_Imped:
					SetCalStandardModelParam(strDevice+strPort, "LZ", myVal);
					break;
				case MTEnum.StdParam.L1:
					SetCalStandardModelParam(strDevice+strPort, "L1", myVal);
					break;
				case MTEnum.StdParam.L2:
					SetCalStandardModelParam(strDevice+strPort, "L2", myVal);
					break;
				case MTEnum.StdParam.L3:
					SetCalStandardModelParam(strDevice+strPort, "L3", myVal);
					break;
				case MTEnum.StdParam.Offset_Delay:
					SetCalStandardModelParam(strDevice+strPort, "LS", myVal);
					break;
				case MTEnum.StdParam.Line_Loss_EX12:
					SetCalStandardModelParam(strDevice+strPort, "LINELOSS", myVal);
					break;
				case MTEnum.StdParam.Line_Loss_ED3:
					SetCalStandardModelParam(strDevice + strPort, "ATFREQ", myVal);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Picks where thru data goes from the current ErrorModel. EX23, ED4, EX32 and EX13 go to
		/// the mixer variant; any other value, including one not yet set, goes to the per-port "T"
		/// model.
		/// </summary>
		private void ThruRecipDataIn(MTEnum.StdParam myParam, MTEnum.CalPort myPort, double myVal) {
			// cal port switching error model with mixer
			if(ErrorModel == MTEnum.CalType.EX23 || ErrorModel == MTEnum.CalType.ED4 || ErrorModel == MTEnum.CalType.EX32 || ErrorModel == MTEnum.CalType.EX13) {
				ThruRecipMixerModel(myParam, myPort, myVal);
			}
			else {
				ThruRecipModel(myParam, myPort, myVal);
			}
		}

		/// <summary>
		/// Writes thru parameters to the model named "T" plus the converted port. Only Length, the
		/// two line-loss values and R_Line_Imped are handled.
		/// </summary>
		private void ThruRecipModel(MTEnum.StdParam myParam, MTEnum.CalPort myPort, double myVal) {
			switch(myParam) {
				case MTEnum.StdParam.Length:
					// Besides writing LENGTH to the model, the length is remembered per port in
					// myThruLength.
					SetCalStandardModelParam("T" + strPortConvert(myPort), "LENGTH", myVal);
					// Overwrites the entry if the port is already present and adds it otherwise,
					// because Dictionary.Add throws on a duplicate key. Repeated calls for one
					// port therefore keep only the latest length.
					if(myThruLength.ContainsKey(myPort))
						myThruLength[myPort] = myVal;
					else
						myThruLength.Add(myPort, myVal);
					break;
				case MTEnum.StdParam.Line_Loss_EX12:
					SetCalStandardModelParam("T" + strPortConvert(myPort), "LINELOSS", myVal);
					break;
				case MTEnum.StdParam.Line_Loss_ED3:
					SetCalStandardModelParam("T" + strPortConvert(myPort), "ATFREQ", myVal);
					break;
				case MTEnum.StdParam.R_Line_Imped:
					SetCalStandardModelParam("T" + strPortConvert(myPort), "LINEIMPED", myVal);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Sends every value to the single model "BX_1", whatever port is passed, so calls for
		/// different ports target the same model parameter.
		/// </summary>
		private void ThruRecipMixerModel(MTEnum.StdParam myParam, MTEnum.CalPort myPort, double myVal) {
			switch(myParam) {
				case MTEnum.StdParam.Length:
					// myThruLength is still keyed by port here. For example, Length 10 for one
					// port and then 12 for another leaves two entries, 10 and 12, even though both
					// went to BX_1 LENGTH.
					SetCalStandardModelParam("BX_1", "LENGTH", myVal);
					if(myThruLength.ContainsKey(myPort))
						myThruLength[myPort] = myVal;
					else
						myThruLength.Add(myPort, myVal);
					break;
				case MTEnum.StdParam.Line_Loss_EX12:
					SetCalStandardModelParam("BX_1", "LINELOSS", myVal);
					break;
				case MTEnum.StdParam.Line_Loss_ED3:
					SetCalStandardModelParam("BX_1", "ATFREQ", myVal);
					break;
				case MTEnum.StdParam.R_Line_Imped:
					SetCalStandardModelParam("BX_1", "LINEIMPED", myVal);
					break;
				default:
					break;
			}
		}


		//Method called to get and set the cal standard data.
		private void DeviceLineDataIn(MTEnum.StdType myStandard, MTEnum.StdParam myParam, MTEnum.CalPort myPort, double myVal) {
			// Line standards use "Path" instead of "Port" and store the result in strPath, leaving
			// strPort unchanged. Length set here is not recorded in myThruLength, unlike in the
			// thru methods.
			strDevice = myStandard.ToString();
			strPath = "Path" + strPortConvert(myPort);

			// R_Line_Imped is stored under "LINEIMPED", the same key the thru methods use.
			switch(myParam) {
				case MTEnum.StdParam.Length:
					SetCalStandardModelParam(strDevice + strPath, "LENGTH", myVal);
					break;
				case MTEnum.StdParam.Line_Loss_EX12:
					SetCalStandardModelParam(strDevice+strPath, "LINELOSS", myVal);
					break;
				case MTEnum.StdParam.Line_Loss_ED3:
					SetCalStandardModelParam(strDevice + strPath, "ATFREQ", myVal);
					break;
				case MTEnum.StdParam.R_Line_Imped:
					SetCalStandardModelParam(strDevice + strPath, "LINEIMPED", myVal);
					break;
				default:
					break;
			}
		}
		//Method called to get and set the cal standard data.
		private void DeviceMatchDataIn(MTEnum.StdType myStandard, MTEnum.StdParam myParam, MTEnum.CalPort myPort, double myVal) {
			// Builds the match standard's name from the enum name, "Port" and the converted port,
			// and stores it in strDevice and strPort as DeviceShortDataIn does. C0 maps to "CZ",
			// and R_Line_Imped is stored under "LINEIMP", not the "LINEIMPED" used by the line and
			// thru methods.
			strDevice = myStandard.ToString();
			strPort = "Port" + strPortConvert(myPort);

			switch(myParam) {
				case MTEnum.StdParam.LoadRes:
					SetCalStandardModelParam(strDevice + strPort, "LOADRES", myVal);
					break;
				case MTEnum.StdParam.R_Line_Imped:
					SetCalStandardModelParam(strDevice + strPort, "LINEIMP", myVal);
					break;
				case MTEnum.StdParam.C0:
					SetCalStandardModelParam(strDevice + strPort, "CZ", myVal);
					break;
				case MTEnum.StdParam.C1:
					SetCalStandardModelParam(strDevice + strPort, "C1", myVal);
					break;
				case MTEnum.StdParam.C2:
					SetCalStandardModelParam(strDevice + strPort, "C2", myVal);
					break;
				case MTEnum.StdParam.C3:
					SetCalStandardModelParam(strDevice + strPort, "C3", myVal);
					break;
				case MTEnum.StdParam.Load_Ind:
					// to match with error model files, LZ term to be override by LOADIND
					SetCalStandardModelParam(strDevice + strPort, "LOADIND", myVal);
                    // The same value also goes to LZ and SLX. Because Slide_Ind writes SLX on its
                    // own, the order of calls decides what was last written to SLX: Slide_Ind
                    // after Load_Ind keeps the slide value, and Load_Ind after Slide_Ind
                    // overwrites it.
                    SetCalStandardModelParam(strDevice + strPort, "LZ", myVal);
                    SetCalStandardModelParam(strDevice + strPort, "SLX", myVal);
					break;
				case MTEnum.StdParam.Slide_Ind:
					SetCalStandardModelParam(strDevice + strPort, "SLX", myVal);
					break;
				case MTEnum.StdParam.L1:
					SetCalStandardModelParam(strDevice + strPort, "L1", myVal);
					break;
				case MTEnum.StdParam.L2:
					SetCalStandardModelParam(strDevice + strPort, "L2", myVal);
					break;
				case MTEnum.StdParam.L3:
					SetCalStandardModelParam(strDevice + strPort, "L3", myVal);
					break;
				case MTEnum.StdParam.Offset_Delay:
					// Offset_Delay is written under both LINEL and LINELZ with the same value,
					// where the short methods use the single key LS.
					SetCalStandardModelParam(strDevice + strPort, "LINEL", myVal);
                    SetCalStandardModelParam(strDevice + strPort, "LINELZ", myVal);
					break;
				case MTEnum.StdParam.Line_L1:
					SetCalStandardModelParam(strDevice + strPort, "LINEL1", myVal);
					break;
				case MTEnum.StdParam.Line_L2:
					SetCalStandardModelParam(strDevice + strPort, "LINEL2", myVal);
					break;
				case MTEnum.StdParam.Line_L3:
					SetCalStandardModelParam(strDevice + strPort, "LINEL3", myVal);
					break;
				case MTEnum.StdParam.Line_Cutoff:
					SetCalStandardModelParam(strDevice + strPort, "CUTOFF", myVal);
					break;
				default:
					break;
			}
		}
		#endregion Error Model Overrides

		#region SOLT ERROR MODEL METHODS
		/// <summary>
		/// TERM CONVERSION FROM MT TO INDEX
		/// </summary>
		protected MTEnum.ErrorTerms get_T_Term(int x) {
			// Starts at ET11 and returns it for any x that matches no case, so an unknown code
			// cannot be told apart from 2. Literal codes map 2 to ET11, 3 to ET21, 8 to ET22, 9 to
			// ET12, 15 to ET13 and 17 to ET33. The other cases compare against the named values
			// ET14, ET23 and so on, which must be compile-time constants in scope. C# rejects
			// duplicate case labels, so none of them may equal another label.
			var t = MTEnum.ErrorTerms.ET11;
			switch(x) {
				case 9:
					t = MTEnum.ErrorTerms.ET12;
					break;
				case 15:
					t = MTEnum.ErrorTerms.ET13;
					break;
				case ET14:
					t = MTEnum.ErrorTerms.ET14;
					break;
				case 3:
					t = MTEnum.ErrorTerms.ET21;
					break;
				case ET23:
					t = MTEnum.ErrorTerms.ET23;
					break;
				case ET24:
					t = MTEnum.ErrorTerms.ET24;
					break;
				case ET31:
					t = MTEnum.ErrorTerms.ET31;
					break;
				case ET32:
					t = MTEnum.ErrorTerms.ET32;
					break;
				case ET34:
					t = MTEnum.ErrorTerms.ET34;
					break;
				case ET41:
					t = MTEnum.ErrorTerms.ET41;
					break;
				case ET42:
					t = MTEnum.ErrorTerms.ET42;
					break;
				case ET43:
					t = MTEnum.ErrorTerms.ET43;
					break;
				case 2:
					t = MTEnum.ErrorTerms.ET11;
					break;
				case 8:
					t = MTEnum.ErrorTerms.ET22;
					break;
				case 17:
					t = MTEnum.ErrorTerms.ET33;
					break;
				case ET44:
					t = MTEnum.ErrorTerms.ET44;
					break;
			}
			return t;
		}

		protected MTEnum.ErrorTerms get_T_Term(int x, int y) {
			// Treats x as the row and y as the column, each from 1 to 4; for example (3,2) gives
			// ET32. If either index is out of range the result stays ET11: for (5,1) no outer case
			// matches, and for (2,0) no inner case matches.
			var t = MTEnum.ErrorTerms.ET11;
			switch(x) {
				case 1:
					switch(y) {
						case 1:
							t = MTEnum.ErrorTerms.ET11;
							break;
						case 2:
							t = MTEnum.ErrorTerms.ET12;
							break;
						case 3:
							t = MTEnum.ErrorTerms.ET13;
							break;
						case 4:
							t = MTEnum.ErrorTerms.ET14;
							break;

					}
					break;
				case 2:
					switch(y) {
						case 1:
							t = MTEnum.ErrorTerms.ET21;
							break;
						case 2:
							t = MTEnum.ErrorTerms.ET22;
							break;
						case 3:
							t = MTEnum.ErrorTerms.ET23;
							break;
						case 4:
							t = MTEnum.ErrorTerms.ET24;
							break;
					}
					break;
				case 3:
					switch(y) {
						case 1:
							t = MTEnum.ErrorTerms.ET31;
							break;
						case 2:
							t = MTEnum.ErrorTerms.ET32;
							break;
						case 3:
							t = MTEnum.ErrorTerms.ET33;
							break;
						case 4:
							t = MTEnum.ErrorTerms.ET34;
							break;
					}
					break;
				case 4:
					switch(y) {
						case 1:
							t = MTEnum.ErrorTerms.ET41;
							break;
						case 2:
							t = MTEnum.ErrorTerms.ET42;
							break;
						case 3:
							t = MTEnum.ErrorTerms.ET43;
							break;
						case 4:
							t = MTEnum.ErrorTerms.ET44;
							break;
					}
					break;
			}
			return t;
		}

		protected List<MTEnum.ErrorTerms> Load_Calc_Derive_Terms() {
			// Returns a new 16-entry list: EP1L to EP4L first, then the twelve ETxy terms with x
			// different from y, in row order. The diagonal terms ET11 to ET44 are left out. The
			// contents and order match the PORT_1234 case of the overload below.
			var list = new List<MTEnum.ErrorTerms>();
			list.Add(MTEnum.ErrorTerms.EP1L);
			list.Add(MTEnum.ErrorTerms.EP2L);
			list.Add(MTEnum.ErrorTerms.EP3L);
			list.Add(MTEnum.ErrorTerms.EP4L);
			list.Add(MTEnum.ErrorTerms.ET12);
			list.Add(MTEnum.ErrorTerms.ET13);
			list.Add(MTEnum.ErrorTerms.ET14);
			list.Add(MTEnum.ErrorTerms.ET21);
			list.Add(MTEnum.ErrorTerms.ET23);
			list.Add(MTEnum.ErrorTerms.ET24);
			list.Add(MTEnum.ErrorTerms.ET31);
			list.Add(MTEnum.ErrorTerms.ET32);
			list.Add(MTEnum.ErrorTerms.ET34);
			list.Add(MTEnum.ErrorTerms.ET41);
			list.Add(MTEnum.ErrorTerms.ET42);
			list.Add(MTEnum.ErrorTerms.ET43);

			return list;
		}


		/// <summary>
		/// For a port set, lists the EP term of each port in the set, then ETxy for each ordered
		/// pair of distinct ports, rows ascending. With n ports that is n + n(n-1) = n² terms: 16
		/// for four ports, 9 for three and 4 for two.
		/// </summary>
		protected List<MTEnum.ErrorTerms> Load_Calc_Derive_Terms(MTEnum.CalPort myPort) {
			var list = new List<MTEnum.ErrorTerms>();
			switch(myPort) {
				// The four-port case gives the same list as the parameterless overload, so a
				// change to one list should be made in both.
				case MTEnum.CalPort.PORT_1234:
					list.Add(MTEnum.ErrorTerms.EP1L);
					list.Add(MTEnum.ErrorTerms.EP2L);
					list.Add(MTEnum.ErrorTerms.EP3L);
					list.Add(MTEnum.ErrorTerms.EP4L);
					list.Add(MTEnum.ErrorTerms.ET12);
					list.Add(MTEnum.ErrorTerms.ET13);
					list.Add(MTEnum.ErrorTerms.ET14);
					list.Add(MTEnum.ErrorTerms.ET21);
					list.Add(MTEnum.ErrorTerms.ET23);
					list.Add(MTEnum.ErrorTerms.ET24);
					list.Add(MTEnum.ErrorTerms.ET31);
					list.Add(MTEnum.ErrorTerms.ET32);
					list.Add(MTEnum.ErrorTerms.ET34);
					list.Add(MTEnum.ErrorTerms.ET41);
					list.Add(MTEnum.ErrorTerms.ET42);
					list.Add(MTEnum.ErrorTerms.ET43);
					break;
				// Three-port sets drop every term that involves the missing port; here that is
				// port 4, leaving EP1L to EP3L and the six pairs among ports 1, 2 and 3.
				case MTEnum.CalPort.PORT_123:
					list.Add(MTEnum.ErrorTerms.EP1L);
					list.Add(MTEnum.ErrorTerms.EP2L);
					list.Add(MTEnum.ErrorTerms.EP3L);
					list.Add(MTEnum.ErrorTerms.ET12);
					list.Add(MTEnum.ErrorTerms.ET13);
					list.Add(MTEnum.ErrorTerms.ET21);
					list.Add(MTEnum.ErrorTerms.ET23);
					list.Add(MTEnum.ErrorTerms.ET31);
					list.Add(MTEnum.ErrorTerms.ET32);
					break;
				case MTEnum.CalPort.PORT_124:
					list.Add(MTEnum.ErrorTerms.EP1L);
					list.Add(MTEnum.ErrorTerms.EP2L);
					list.Add(MTEnum.ErrorTerms.EP4L);
					list.Add(MTEnum.ErrorTerms.ET12);
					list.Add(MTEnum.ErrorTerms.ET14);
					list.Add(MTEnum.ErrorTerms.ET21);
					list.Add(MTEnum.ErrorTerms.ET24);
					list.Add(MTEnum.ErrorTerms.ET41);
					list.Add(MTEnum.ErrorTerms.ET42);
					break;
				case MTEnum.CalPort.PORT_134:
					list.Add(MTEnum.ErrorTerms.EP1L);
					list.Add(MTEnum.ErrorTerms.EP3L);
					list.Add(MTEnum.ErrorTerms.EP4L);
					list.Add(MTEnum.ErrorTerms.ET13);
					list.Add(MTEnum.ErrorTerms.ET14);
					list.Add(MTEnum.ErrorTerms.ET31);
					list.Add(MTEnum.ErrorTerms.ET34);
					list.Add(MTEnum.ErrorTerms.ET41);
					list.Add(MTEnum.ErrorTerms.ET43);
					break;
				case MTEnum.CalPort.PORT_234:
					list.Add(MTEnum.ErrorTerms.EP2L);
					list.Add(MTEnum.ErrorTerms.EP3L);
					list.Add(MTEnum.ErrorTerms.EP4L);
					list.Add(MTEnum.ErrorTerms.ET23);
					list.Add(MTEnum.ErrorTerms.ET24);
					list.Add(MTEnum.ErrorTerms.ET32);
					list.Add(MTEnum.ErrorTerms.ET34);
					list.Add(MTEnum.ErrorTerms.ET42);
					list.Add(MTEnum.ErrorTerms.ET43);
					break;
				// Two-port sets keep just the two EP terms and the forward and reverse ETxy terms,
				// for example ET12 and ET21 for ports 1 and 2.
				case MTEnum.CalPort.PORT_12:
					list.Add(MTEnum.ErrorTerms.EP1L);
					list.Add(MTEnum.ErrorTerms.EP2L);
					list.Add(MTEnum.ErrorTerms.ET12);
					list.Add(MTEnum.ErrorTerms.ET21);
					break;
				case MTEnum.CalPort.PORT_13:
					list.Add(MTEnum.ErrorTerms.EP1L);
					list.Add(MTEnum.ErrorTerms.EP3L);
					list.Add(MTEnum.ErrorTerms.ET13);
					list.Add(MTEnum.ErrorTerms.ET31);
					break;
				case MTEnum.CalPort.PORT_14:
					list.Add(MTEnum.ErrorTerms.EP1L);
					list.Add(MTEnum.ErrorTerms.EP4L);
					list.Add(MTEnum.ErrorTerms.ET14);
					list.Add(MTEnum.ErrorTerms.ET41);
					break;
				case MTEnum.CalPort.PORT_23:
					list.Add(MTEnum.ErrorTerms.EP2L);
					list.Add(MTEnum.ErrorTerms.EP3L);
					list.Add(MTEnum.ErrorTerms.ET23);
					list.Add(MTEnum.ErrorTerms.ET32);
					break;
				case MTEnum.CalPort.PORT_24:
					list.Add(MTEnum.ErrorTerms.EP2L);
					list.Add(MTEnum.ErrorTerms.EP4L);
					list.Add(MTEnum.ErrorTerms.ET24);
					list.Add(MTEnum.ErrorTerms.ET42);
					break;
				case MTEnum.CalPort.PORT_34:
					list.Add(MTEnum.ErrorTerms.EP3L);
					list.Add(MTEnum.ErrorTerms.EP4L);
					list.Add(MTEnum.ErrorTerms.ET34);
					list.Add(MTEnum.ErrorTerms.ET43);
					break;
				// Any CalPort not listed returns an empty list rather than throwing, so callers
				// get zero terms to derive.
				default:
					break;
			}
			return list;
		}


		#endregion SOLT ERROR MODEL METHODS
	}
}
