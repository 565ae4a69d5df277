/*
 * Re-expresses measured S-parameters, point by point and in place, from the reference impedance Z0
 * (RefImpedance + j·RefReactance) to a chosen impedance for each port, taken from
 * m_ArbitraryImpedance. For every point in [srtindex, srtindex + npoints) it loads the S-matrix
 * from outputBuff, builds the diagonal reflection matrix GammaFixture and the diagonal scaling
 * matrix m_0 from each port's impedance, and computes m_0⁻¹ (S − Γ) (E1 − Γ S)⁻¹ m_0. The result
 * is written back over the same buffer entries. Only NPorts of 2 or 4 are transformed; any other
 * count leaves the data as it was. Any failure is reported as a CalException.
 */
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using CenterSpace.NMath.Core;
using System;
using System.Collections.Generic;

namespace Rendalor.Calibration
{
	public partial class BaseCal
	{
		/// <summary>
		/// Transforms uncorrected DUT SParams to Arbitrary Impedance
		/// </summary>
		/// <param name="outputBuff">SParam Data Wll be transformed in place</param>
		/// <param name="srtindex"> starting index</param>
		/// <param name="npoints"> number of data points</param>
		public void ArbitraryImpedanceTransform( ISparamDataCollection outputBuff, int srtindex, int npoints )
		{
			// Every exception raised inside, whether from buffer indexing, an impedance array
			// shorter than the port count, or a matrix inversion, is replaced by the CalException
			// below, and the original exception is not kept.
			try
			{
				// Value of nEndIndex
				int nEndIndex = srtindex + npoints;

				// Max Ports = 4
				int nPorts = NPorts;


				// Define all the matrices - we use Nmat (DoubleComplexMatrix to do the math
				DoubleComplexMatrix E1 = new DoubleComplexMatrix( nPorts, nPorts );
				// The matrices are allocated once per call, with size NPorts × NPorts, and reused
				// for every point. Each point overwrites the entries that the calculation reads.
				DoubleComplexMatrix UncorrSparams = new DoubleComplexMatrix( nPorts, nPorts );
				DoubleComplexMatrix GammaFixture = new DoubleComplexMatrix( nPorts, nPorts );
				DoubleComplexMatrix m_0 = new DoubleComplexMatrix( nPorts, nPorts );
				DoubleComplexMatrix m_a = new DoubleComplexMatrix( nPorts, nPorts );
				DoubleComplexMatrix m_b = new DoubleComplexMatrix( nPorts, nPorts );
				DoubleComplexMatrix m_c = new DoubleComplexMatrix( nPorts, nPorts );

				// E1 serves as the identity matrix in the E1 − Γ S term. Here only the 2-port
				// diagonal is set, and the 4-port branch adds entries [2,2] and [3,3] itself.
				E1[ 0, 0 ] = 1.0;
				E1[ 1, 1 ] = 1.0;


				// the reference impedance - restore to CW impedance
				DoubleComplex Z0 = new DoubleComplex( RefImpedance, RefReactance );

				// loop through all of the cal points (usually a full segment)
				for ( int l = srtindex; l < nEndIndex; l++ )
				{
					int n = m_freqMap[ l ];

					// In the 2-port case, tables x and y map to rows and columns 0 and 1, so Sxy
					// goes to [0,1] and Syx to [1,0].
					if ( nPorts == 2 )
					{
						UncorrSparams[ 0, 0 ] = ( DoubleComplex ) outputBuff[ SparamTableEnum.Sxx ].DataBuffer[ l ];
						UncorrSparams[ 0, 1 ] = ( DoubleComplex ) outputBuff[ SparamTableEnum.Sxy ].DataBuffer[ l ];
						UncorrSparams[ 1, 0 ] = ( DoubleComplex ) outputBuff[ SparamTableEnum.Syx ].DataBuffer[ l ];
						UncorrSparams[ 1, 1 ] = ( DoubleComplex ) outputBuff[ SparamTableEnum.Syy ].DataBuffer[ l ];

						// Df matrix
						GammaFixture[ 0, 0 ] = ( m_ArbitraryImpedance[ 0 ] - Z0 ) / ( m_ArbitraryImpedance[ 0 ] + Z0 );
						// Γi = (Zi − Z0)/(Zi + Z0). For example, with Zi = 75 Ω and Z0 = 50 Ω this
						// gives 25/125 = 0.2, and a port left at Z0 gives 0.
						GammaFixture[ 1, 1 ] = ( m_ArbitraryImpedance[ 1 ] - Z0 ) / ( m_ArbitraryImpedance[ 1 ] + Z0 );

						// Kd' matrix
						m_0[ 0, 0 ] = Math.Sqrt( m_ArbitraryImpedance[ 0 ].Real / Z0.Real ) * 2 * ( Z0 / ( m_ArbitraryImpedance[ 0 ] + Z0 ) );
						// Ki = √(Re Zi / Re Z0) · 2 Z0/(Zi + Z0). For example, with Zi = 75 Ω and
						// Z0 = 50 Ω this gives √1.5 · 100/125 ≈ 1.2247 · 0.8 ≈ 0.980, and a port
						// left at Z0 gives exactly 1.
						m_0[ 1, 1 ] = Math.Sqrt( m_ArbitraryImpedance[ 1 ].Real / Z0.Real ) * 2 * ( Z0 / ( m_ArbitraryImpedance[ 1 ] + Z0 ) );

						// Kd[0,0], Kd[1,1]
						m_a = myMatrixInverse( m_0 );

						// The order of the products matters because matrix products do not
						// commute. The sequence is K⁻¹ · (S − Γ), then multiplied by (E1 − Γ S)⁻¹
						// · K. Reordering the factors gives a different matrix.
						m_a = NMathFunctions.Product( m_a, UncorrSparams - GammaFixture );
						m_b = E1 - NMathFunctions.Product( GammaFixture, UncorrSparams );
						m_c = NMathFunctions.Product( myMatrixInverse( m_b ), m_0 );
						m_a = NMathFunctions.Product( m_a, m_c );

						// Populate the Data State with Sparms
						outputBuff[ SparamTableEnum.Sxx ].DataBuffer[ l ] = new FloatComplex( m_a[ 0, 0 ].Real, m_a[ 0, 0 ].Imag );
						// The results overwrite the input entries at index l as FloatComplex
						// values. Calling the method again on the same range therefore transforms
						// the already transformed data a second time.
						outputBuff[ SparamTableEnum.Sxy ].DataBuffer[ l ] = new FloatComplex( m_a[ 0, 1 ].Real, m_a[ 0, 1 ].Imag );
						outputBuff[ SparamTableEnum.Syx ].DataBuffer[ l ] = new FloatComplex( m_a[ 1, 0 ].Real, m_a[ 1, 0 ].Imag );
						outputBuff[ SparamTableEnum.Syy ].DataBuffer[ l ] = new FloatComplex( m_a[ 1, 1 ].Real, m_a[ 1, 1 ].Imag );

					}
					// This is a separate if rather than an else, so each point passes both
					// port-count tests. Only the branch matching NPorts runs.
					if ( nPorts == 4 )
					{
						// This completes E1 as the 4 × 4 identity. It is set again on every point,
						// which leaves the same values.
						E1[ 2, 2 ] = 1.0;
						E1[ 3, 3 ] = 1.0;
						// The table suffixes x, y, z and q map to matrix rows and columns 0, 1, 2
						// and 3. Each Sab entry goes to [index of a, index of b].
						UncorrSparams[ 0, 0 ] = ( DoubleComplex ) outputBuff[ SparamTableEnum.Sxx ].DataBuffer[ l ];
						UncorrSparams[ 0, 1 ] = ( DoubleComplex ) outputBuff[ SparamTableEnum.Sxy ].DataBuffer[ l ];
						UncorrSparams[ 0, 2 ] = ( DoubleComplex ) outputBuff[ SparamTableEnum.Sxz ].DataBuffer[ l ];
						UncorrSparams[ 0, 3 ] = ( DoubleComplex ) outputBuff[ SparamTableEnum.Sxq ].DataBuffer[ l ];

						UncorrSparams[ 1, 0 ] = ( DoubleComplex ) outputBuff[ SparamTableEnum.Syx ].DataBuffer[ l ];
						UncorrSparams[ 1, 1 ] = ( DoubleComplex ) outputBuff[ SparamTableEnum.Syy ].DataBuffer[ l ];
						UncorrSparams[ 1, 2 ] = ( DoubleComplex ) outputBuff[ SparamTableEnum.Syz ].DataBuffer[ l ];
						UncorrSparams[ 1, 3 ] = ( DoubleComplex ) outputBuff[ SparamTableEnum.Syq ].DataBuffer[ l ];

						UncorrSparams[ 2, 0 ] = ( DoubleComplex ) outputBuff[ SparamTableEnum.Szx ].DataBuffer[ l ];
						UncorrSparams[ 2, 1 ] = ( DoubleComplex ) outputBuff[ SparamTableEnum.Szy ].DataBuffer[ l ];
						UncorrSparams[ 2, 2 ] = ( DoubleComplex ) outputBuff[ SparamTableEnum.Szz ].DataBuffer[ l ];
						UncorrSparams[ 2, 3 ] = ( DoubleComplex ) outputBuff[ SparamTableEnum.Szq ].DataBuffer[ l ];

						UncorrSparams[ 3, 0 ] = ( DoubleComplex ) outputBuff[ SparamTableEnum.Sqx ].DataBuffer[ l ];
						UncorrSparams[ 3, 1 ] = ( DoubleComplex ) outputBuff[ SparamTableEnum.Sqy ].DataBuffer[ l ];
						UncorrSparams[ 3, 2 ] = ( DoubleComplex ) outputBuff[ SparamTableEnum.Sqz ].DataBuffer[ l ];
						UncorrSparams[ 3, 3 ] = ( DoubleComplex ) outputBuff[ SparamTableEnum.Sqq ].DataBuffer[ l ];

						// Df matrix
						GammaFixture[ 0, 0 ] = ( m_ArbitraryImpedance[ 0 ] - Z0 ) / ( m_ArbitraryImpedance[ 0 ] + Z0 );
						GammaFixture[ 1, 1 ] = ( m_ArbitraryImpedance[ 1 ] - Z0 ) / ( m_ArbitraryImpedance[ 1 ] + Z0 );
						GammaFixture[ 2, 2 ] = ( m_ArbitraryImpedance[ 2 ] - Z0 ) / ( m_ArbitraryImpedance[ 2 ] + Z0 );
						GammaFixture[ 3, 3 ] = ( m_ArbitraryImpedance[ 3 ] - Z0 ) / ( m_ArbitraryImpedance[ 3 ] + Z0 );

						// Kd' matrix
						m_0[ 0, 0 ] = Math.Sqrt( m_ArbitraryImpedance[ 0 ].Real / Z0.Real ) * 2 * ( Z0 / ( m_ArbitraryImpedance[ 0 ] + Z0 ) );
						m_0[ 1, 1 ] = Math.Sqrt( m_ArbitraryImpedance[ 1 ].Real / Z0.Real ) * 2 * ( Z0 / ( m_ArbitraryImpedance[ 1 ] + Z0 ) );
						m_0[ 2, 2 ] = Math.Sqrt( m_ArbitraryImpedance[ 2 ].Real / Z0.Real ) * 2 * ( Z0 / ( m_ArbitraryImpedance[ 2 ] + Z0 ) );
						m_0[ 3, 3 ] = Math.Sqrt( m_ArbitraryImpedance[ 3 ].Real / Z0.Real ) * 2 * ( Z0 / ( m_ArbitraryImpedance[ 3 ] + Z0 ) );

						// Kd[0,0], Kd[1,1]
						m_a = myMatrixInverse( m_0 );

						// The same renormalisation as in the 2-port case, now with all four
						// diagonal entries of Γ and K filled in.
						m_a = NMathFunctions.Product( m_a, UncorrSparams - GammaFixture );
						m_b = E1 - NMathFunctions.Product( GammaFixture, UncorrSparams );
						m_c = NMathFunctions.Product( myMatrixInverse( m_b ), m_0 );
						m_a = NMathFunctions.Product( m_a, m_c );


						// Populate the Data State with Sparms
						outputBuff[ SparamTableEnum.Sxx ].DataBuffer[ l ] = new FloatComplex( m_a[ 0, 0 ].Real, m_a[ 0, 0 ].Imag );
						// All sixteen tables are overwritten in the same row-major order in which
						// they were read, so each entry returns to the table it came from.
						outputBuff[ SparamTableEnum.Sxy ].DataBuffer[ l ] = new FloatComplex( m_a[ 0, 1 ].Real, m_a[ 0, 1 ].Imag );
						outputBuff[ SparamTableEnum.Sxz ].DataBuffer[ l ] = new FloatComplex( m_a[ 0, 2 ].Real, m_a[ 0, 2 ].Imag );
						outputBuff[ SparamTableEnum.Sxq ].DataBuffer[ l ] = new FloatComplex( m_a[ 0, 3 ].Real, m_a[ 0, 3 ].Imag );
						outputBuff[ SparamTableEnum.Syx ].DataBuffer[ l ] = new FloatComplex( m_a[ 1, 0 ].Real, m_a[ 1, 0 ].Imag );
						outputBuff[ SparamTableEnum.Syy ].DataBuffer[ l ] = new FloatComplex( m_a[ 1, 1 ].Real, m_a[ 1, 1 ].Imag );
						outputBuff[ SparamTableEnum.Syz ].DataBuffer[ l ] = new FloatComplex( m_a[ 1, 2 ].Real, m_a[ 1, 2 ].Imag );
						outputBuff[ SparamTableEnum.Syq ].DataBuffer[ l ] = new FloatComplex( m_a[ 1, 3 ].Real, m_a[ 1, 3 ].Imag );
						outputBuff[ SparamTableEnum.Szx ].DataBuffer[ l ] = new FloatComplex( m_a[ 2, 0 ].Real, m_a[ 2, 0 ].Imag );
						outputBuff[ SparamTableEnum.Szy ].DataBuffer[ l ] = new FloatComplex( m_a[ 2, 1 ].Real, m_a[ 2, 1 ].Imag );
						outputBuff[ SparamTableEnum.Szz ].DataBuffer[ l ] = new FloatComplex( m_a[ 2, 2 ].Real, m_a[ 2, 2 ].Imag );
						outputBuff[ SparamTableEnum.Szq ].DataBuffer[ l ] = new FloatComplex( m_a[ 2, 3 ].Real, m_a[ 2, 3 ].Imag );
						outputBuff[ SparamTableEnum.Sqx ].DataBuffer[ l ] = new FloatComplex( m_a[ 3, 0 ].Real, m_a[ 3, 0 ].Imag );
						outputBuff[ SparamTableEnum.Sqy ].DataBuffer[ l ] = new FloatComplex( m_a[ 3, 1 ].Real, m_a[ 3, 1 ].Imag );
						outputBuff[ SparamTableEnum.Sqz ].DataBuffer[ l ] = new FloatComplex( m_a[ 3, 2 ].Real, m_a[ 3, 2 ].Imag );
						outputBuff[ SparamTableEnum.Sqq ].DataBuffer[ l ] = new FloatComplex( m_a[ 3, 3 ].Real, m_a[ 3, 3 ].Imag );
					}
				}
			}
			catch
			{
				// The caller receives only this fixed message, whatever the original failure was.
				throw new CalException( "BaseCal.ArbitraryImpedanceTransform: Processing Error" );
			}
		}
	}
}
