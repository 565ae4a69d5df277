/*
 * Re-references measured S-parameters from the reference impedance RefImpedance + j·RefReactance
 * to per-port impedances held in m_ArbitraryImpedance, one frequency point at a time and in place.
 * Each point's S matrix is put through S' = m_0⁻¹ (S − Γ)(I − Γ S)⁻¹ m_0, where Γ and m_0 are
 * diagonal and built from each port's impedance. ArbitraryImpedanceTransform works on outputBuff
 * for 2 or 4 ports. ArbitraryImpedanceTransform_q picks a 2-, 3- or 4-port variant from
 * ErrorModel. The _q2 and _q3 variants set CalPort.Mask and call init_Quad_ArbImp, then work on
 * the Sxxp-style buffers, indexing impedances through arb1..arb3.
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
			// Any exception in the loop, such as a bad index into the buffers or m_freqMap, lands
			// in the catch below. Points already written stay transformed.
			try
			{
				// Value of nEndIndex
				int nEndIndex = srtindex + npoints;

				// Max Ports = 4
				int nPorts = NPorts;


				// Define all the matrices - we use Nmat (DoubleComplexMatrix to do the math
				DoubleComplexMatrix E1 = new DoubleComplexMatrix( nPorts, nPorts );
				// Only diagonal entries of GammaFixture and m_0 are ever assigned, so their
				// off-diagonals stay zero from construction and both remain diagonal.
				DoubleComplexMatrix UncorrSparams = new DoubleComplexMatrix( nPorts, nPorts );
				DoubleComplexMatrix GammaFixture = new DoubleComplexMatrix( nPorts, nPorts );
				DoubleComplexMatrix m_0 = new DoubleComplexMatrix( nPorts, nPorts );
				DoubleComplexMatrix m_a = new DoubleComplexMatrix( nPorts, nPorts );
				DoubleComplexMatrix m_b = new DoubleComplexMatrix( nPorts, nPorts );
				DoubleComplexMatrix m_c = new DoubleComplexMatrix( nPorts, nPorts );

				// E1 serves as the identity in I − Γ S. The 4-port branch fills in [2,2] and [3,3]
				// inside the loop before its first use.
				E1[ 0, 0 ] = 1.0;
				E1[ 1, 1 ] = 1.0;


				// the reference impedance - restore to CW impedance
				DoubleComplex Z0 = new DoubleComplex( RefImpedance, RefReactance );

				// loop through all of the cal points (usually a full segment)
				for ( int l = srtindex; l < nEndIndex; l++ )
				{
					int n = m_freqMap[ l ];

					// If nPorts is neither 2 nor 4, neither branch runs and the buffers come back
					// unchanged with no error.
					if ( nPorts == 2 )
					{
						// The letters x, y, z, q stand for port indices 0 to 3 in row-then-column
						// order, so Sxy lands in row 0, column 1.
						UncorrSparams[ 0, 0 ] = ( DoubleComplex ) outputBuff[ SparamTableEnum.Sxx ].DataBuffer[ l ];
						UncorrSparams[ 0, 1 ] = ( DoubleComplex ) outputBuff[ SparamTableEnum.Sxy ].DataBuffer[ l ];
						UncorrSparams[ 1, 0 ] = ( DoubleComplex ) outputBuff[ SparamTableEnum.Syx ].DataBuffer[ l ];
						UncorrSparams[ 1, 1 ] = ( DoubleComplex ) outputBuff[ SparamTableEnum.Syy ].DataBuffer[ l ];

						// Df matrix
						GammaFixture[ 0, 0 ] = ( m_ArbitraryImpedance[ 0 ] - Z0 ) / ( m_ArbitraryImpedance[ 0 ] + Z0 );
						// Γi = (Zi − Z0)/(Zi + Z0). For example, Z0 = 50 and Zi = 75 gives 25/125
						// = 0.2, while Zi = Z0 gives 0.
						GammaFixture[ 1, 1 ] = ( m_ArbitraryImpedance[ 1 ] - Z0 ) / ( m_ArbitraryImpedance[ 1 ] + Z0 );

						// Kd' matrix
						m_0[ 0, 0 ] = Math.Sqrt( m_ArbitraryImpedance[ 0 ].Real / Z0.Real ) * 2 * ( Z0 / ( m_ArbitraryImpedance[ 0 ] + Z0 ) );
						// m_0 diagonal = sqrt(Re Zi / Re Z0)·2·Z0/(Zi + Z0). For Z0 = 50 and Zi =
						// 75 this is sqrt(1.5)·0.8 ≈ 0.980, and Zi = Z0 gives exactly 1. A
						// negative real-part ratio makes Math.Sqrt return NaN.
						m_0[ 1, 1 ] = Math.Sqrt( m_ArbitraryImpedance[ 1 ].Real / Z0.Real ) * 2 * ( Z0 / ( m_ArbitraryImpedance[ 1 ] + Z0 ) );

						// Kd[0,0], Kd[1,1]
						m_a = myMatrixInverse( m_0 );

						// Matrix products do not commute, so this order must be kept: inverse of
						// m_0, then (S − Γ), then (I − Γ S)⁻¹, then m_0. When the ports are
						// uncoupled, the m_0 factors cancel per entry and S'ii = (Sii − Γi)/(1 −
						// Γi Sii). For example, S11 = 0.5 and Γ = 0.2 give 0.3/0.98 ≈ 0.306, and
						// S11 = 0.2 gives 0.
						m_a = NMathFunctions.Product( m_a, UncorrSparams - GammaFixture );
						m_b = E1 - NMathFunctions.Product( GammaFixture, UncorrSparams );
						// m_b = I − Γ S must be invertible at every point. Otherwise
						// myMatrixInverse fails, or gives a result that flows into the output
						// unchecked.
						m_c = NMathFunctions.Product( myMatrixInverse( m_b ), m_0 );
						m_a = NMathFunctions.Product( m_a, m_c );

						// Populate the Data State with Sparms
						outputBuff[ SparamTableEnum.Sxx ].DataBuffer[ l ] = new FloatComplex( m_a[ 0, 0 ].Real, m_a[ 0, 0 ].Imag );
						// The math runs in double precision, but each result is narrowed to
						// single-precision FloatComplex and written back to index l, overwriting
						// the input sample.
						outputBuff[ SparamTableEnum.Sxy ].DataBuffer[ l ] = new FloatComplex( m_a[ 0, 1 ].Real, m_a[ 0, 1 ].Imag );
						outputBuff[ SparamTableEnum.Syx ].DataBuffer[ l ] = new FloatComplex( m_a[ 1, 0 ].Real, m_a[ 1, 0 ].Imag );
						outputBuff[ SparamTableEnum.Syy ].DataBuffer[ l ] = new FloatComplex( m_a[ 1, 1 ].Real, m_a[ 1, 1 ].Imag );

					}
					if ( nPorts == 4 )
					{
						// Without these two entries I − Γ S would lack ones on ports 2 and 3.
						// Setting them again on each point does no harm.
						E1[ 2, 2 ] = 1.0;
						E1[ 3, 3 ] = 1.0;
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

						// This is the same chain as the 2-port branch, now with 4×4 matrices.
						m_a = NMathFunctions.Product( m_a, UncorrSparams - GammaFixture );
						m_b = E1 - NMathFunctions.Product( GammaFixture, UncorrSparams );
						m_c = NMathFunctions.Product( myMatrixInverse( m_b ), m_0 );
						m_a = NMathFunctions.Product( m_a, m_c );


						// Populate the Data State with Sparms
						outputBuff[ SparamTableEnum.Sxx ].DataBuffer[ l ] = new FloatComplex( m_a[ 0, 0 ].Real, m_a[ 0, 0 ].Imag );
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
				// The caught exception is discarded, so callers see only this fixed message and no
				// inner cause.
				throw new CalException( "BaseCal.ArbitraryImpedanceTransform: Processing Error" );
			}
		}

	/// <summary>
	/// Routes to the variant matching ErrorModel. Any ErrorModel not listed falls through and
	/// leaves the data unchanged.
	/// </summary>
	public void ArbitraryImpedanceTransform_q(ISparamDataCollection outputBuff, int srtindex, int npoints)
	{
		try
	{
		switch (ErrorModel)
		{
			case CalType.ReducedQuadMultiPort_q4: //4 port
			// The if guards only the mask assignment, so ArbitraryImpedanceTransform_q4 runs even
			// when channelAccessPoint is null. CalPort.Mask then keeps whatever value it already
			// had.
			if(channelAccessPoint is not null)
					CalPort.Mask = (ushort)channelAccessPoint.TrCalibrator.ExistingCal.PortSelection;
					ArbitraryImpedanceTransform_q4(outputBuff, srtindex, npoints); //4 port
				break;
		case CalType.ReducedQuadMultiPort_q3:
				// Here too a null channelAccessPoint skips only the mask update, not the 3-port
				// call.
				if (channelAccessPoint is not null)
					CalPort.Mask = (ushort)channelAccessPoint.TrCalibrator.ExistingCal.PortSelection;
				ArbitraryImpedanceTransform_q3(outputBuff, srtindex, npoints); //3 port
				break;
			case CalType.QuadMultiPort: //2 port
					// The 2-port path sets CalPort.Mask itself, once per key of myCalTypes.
					ArbitraryImpedanceTransform_q2(outputBuff, srtindex, npoints); //2 port
				break;
		}
	}
	catch
	{
		// Any failure in the chosen variant is rethrown with the same fixed message.
		throw new CalException("BaseCal.ArbitraryImpedanceTransform: Processing Error");
	}
}

/// <summary>
/// Transforms uncorrected dut s params to arbitrary impedance
/// </summary>
/// <param name="outputBuff">The output buff.</param>
/// <param name="srtindex">The srtindex.</param>
/// <param name="npoints">The npoints.</param>
public void ArbitraryImpedanceTransform_q2(ISparamDataCollection outputBuff, int srtindex, int npoints)
{
try
{
			// nPorts is fixed at 2, so the nPorts == 2 test inside the loop always passes.
			int nPorts = 2;
			int port_index = 1;
			// Takes a snapshot of the myCalTypes keys. Each key is cast to a mask, and if there
			// are no keys, nothing is transformed.
			List<CalPortBitField> myCalPorts = new(myCalTypes.Keys);
			port_index = myCalPorts.Count;
			// The whole transform below is repeated once per port key, for the same point range
			// each time.
			for (int i = 0; i < port_index; i++)
			{
				CalPort.Mask = (ushort)myCalPorts[i];
				// init_Quad_ArbImp runs with the current mask before arb1, arb2 and the Sxxp-style
				// buffers are read below, so each pass uses whatever state it leaves behind.
				init_Quad_ArbImp((CalPortBit)CalPort.Mask);

			// Value of nEndIndex
			int nEndIndex = srtindex + npoints;

			// Max Ports = 4
			int nMaxPorts = NPorts;

			// Define all the matrices - we use Nmat (DoubleComplexMatrix to do the math
			DoubleComplexMatrix E1 = new DoubleComplexMatrix(nPorts, nPorts);
			// The matrices are allocated afresh for each port key.
			DoubleComplexMatrix UncorrSparams = new DoubleComplexMatrix(nPorts, nPorts);
			DoubleComplexMatrix GammaFixture = new DoubleComplexMatrix(nPorts, nPorts);
			DoubleComplexMatrix m_0 = new DoubleComplexMatrix(nPorts, nPorts);
			DoubleComplexMatrix m_a = new DoubleComplexMatrix(nPorts, nPorts);
			DoubleComplexMatrix m_b = new DoubleComplexMatrix(nPorts, nPorts);
			DoubleComplexMatrix m_c = new DoubleComplexMatrix(nPorts, nPorts);

			E1[0, 0] = 1.0;
			E1[1, 1] = 1.0;

			// the reference impedance - restore to CW impedance
			DoubleComplex Z0 = new DoubleComplex(RefImpedance, RefReactance);

			// loop through all of the cal points (usually a full segment)
			for (int l = srtindex; l < nEndIndex; l++)
			{
				int n = m_freqMap[l];

				if (nPorts == 2)
				{
					// Samples are read from the Sxxp, Sxyp, Syxp and Syyp buffers, not from
					// outputBuff.
					UncorrSparams[0, 0] = (DoubleComplex)Sxxp[l];
					UncorrSparams[0, 1] = (DoubleComplex)Sxyp[l];
					UncorrSparams[1, 0] = (DoubleComplex)Syxp[l];
					UncorrSparams[1, 1] = (DoubleComplex)Syyp[l];

					// Df matrix
					GammaFixture[0, 0] = (m_ArbitraryImpedance[arb1] - Z0) / (m_ArbitraryImpedance[arb1] + Z0);
					// arb1 and arb2 choose which entries of m_ArbitraryImpedance act as this
					// pair's port impedances.
					GammaFixture[1, 1] = (m_ArbitraryImpedance[arb2] - Z0) / (m_ArbitraryImpedance[arb2] + Z0);

					// Kd' matrix
					m_0[0, 0] = Math.Sqrt(Z0.Real / m_ArbitraryImpedance[arb1].Real) * NMathFunctions.Abs(m_ArbitraryImpedance[arb1] / Z0) * 2 * (Z0 / (m_ArbitraryImpedance[arb1] + Z0));
					// Here m_0 = sqrt(Re Z0 / Re Zi)·|Zi/Z0|·2·Z0/(Zi + Z0). For real impedances
					// this equals sqrt(Zi/Z0)·2·Z0/(Zi + Z0), matching the first method: Z0 = 50
					// and Zi = 75 give sqrt(2/3)·1.5·0.8 ≈ 0.980. For complex impedances the two
					// forms give different values.
					m_0[1, 1] = Math.Sqrt(Z0.Real / m_ArbitraryImpedance[arb2].Real) * NMathFunctions.Abs(m_ArbitraryImpedance[arb2] / Z0) * 2 * (Z0 / (m_ArbitraryImpedance[arb2] + Z0));

					// Kd[0,0], Kd[1,1]
					m_a = myMatrixInverse(m_0);
					// This is the same S' = m_0⁻¹ (S − Γ)(I − Γ S)⁻¹ m_0 chain as in
					// ArbitraryImpedanceTransform.
					m_a = NMathFunctions.Product(m_a, UncorrSparams - GammaFixture);
					m_b = E1 - NMathFunctions.Product(GammaFixture, UncorrSparams);
					m_c = NMathFunctions.Product(myMatrixInverse(m_b), m_0);
					m_a = NMathFunctions.Product(m_a, m_c);

					// Populate the Data State with Sparms
					Sxxp[l] = new FloatComplex(m_a[0, 0].Real, m_a[0, 0].Imag);
					// Results are written back into the same buffers at index l, so a later pass
					// reads already-transformed values if it touches the same buffers.
					Sxyp[l] = new FloatComplex(m_a[0, 1].Real, m_a[0, 1].Imag);
					Syxp[l] = new FloatComplex(m_a[1, 0].Real, m_a[1, 0].Imag);
					Syyp[l] = new FloatComplex(m_a[1, 1].Real, m_a[1, 1].Imag);
				}
			}
		}
	}
	catch
	{
		// Any error, including one from init_Quad_ArbImp, surfaces only as this CalException.
		throw new CalException("BaseCal.ArbitraryImpedanceTransform: Processing Error");
	}
}

/// <summary>
/// Transforms uncorrected dut s params to arbitrary impedance
/// </summary>
/// <param name="outputBuff">The output buff.</param>
/// <param name="srtindex">The srtindex.</param>
/// <param name="npoints">The npoints.</param>
public void ArbitraryImpedanceTransform_q3(ISparamDataCollection outputBuff, int srtindex, int npoints)
{
	// This 3-port form works on a single port triple rather than looping over keys.
	try
	{
		//This code is used for reduced cals that have 3 or 4 ports.
			int nPorts = 3;
			List<CalPortBitField> myCalPorts = new(myCalTypes.Keys);
			// Only the first key of myCalTypes is used. An empty dictionary throws on this index,
			// and that ends up as the CalException below.
			CalPort.Mask = (ushort)myCalPorts[0];
			init_Quad_ArbImp((CalPortBit)CalPort.Mask);
			// Value of nEndIndex
			int nEndIndex = srtindex + npoints;

		// Max Ports = 4
		int nMaxPorts = NPorts;

		// Define all the matrices - we use Nmat (DoubleComplexMatrix to do the math
		DoubleComplexMatrix E1 = new DoubleComplexMatrix(nPorts, nPorts);
		DoubleComplexMatrix UncorrSparams = new DoubleComplexMatrix(nPorts, nPorts);
		DoubleComplexMatrix GammaFixture = new DoubleComplexMatrix(nPorts, nPorts);
		DoubleComplexMatrix m_0 = new DoubleComplexMatrix(nPorts, nPorts);
		DoubleComplexMatrix m_a = new DoubleComplexMatrix(nPorts, nPorts);
		DoubleComplexMatrix m_b = new DoubleComplexMatrix(nPorts, nPorts);
		DoubleComplexMatrix m_c = new DoubleComplexMatrix(nPorts, nPorts);

		// All three diagonal entries are set, so E1 is a full 3×3 identity.
		E1[0, 0] = 1.0;
		E1[1, 1] = 1.0;
		E1[2, 2] = 1.0;

		// the reference impedance - restore to CW impedance
		DoubleComplex Z0 = new DoubleComplex(RefImpedance, RefReactance);

		// loop through all of the cal points (usually a full segment)
		for (int l = srtindex; l < nEndIndex; l++)
		{
			int n = m_freqMap[l];

				// The 3×3 S matrix is filled row by row from the Sxxp-style buffers, with x, y, z
				// mapping to rows and columns 0, 1, 2.
				UncorrSparams[0, 0] = (DoubleComplex)Sxxp[l];
				UncorrSparams[0, 1] = (DoubleComplex)Sxyp[l];
				UncorrSparams[0, 2] = (DoubleComplex)Sxzp[l];
				UncorrSparams[1, 0] = (DoubleComplex)Syxp[l];
				UncorrSparams[1, 1] = (DoubleComplex)Syyp[l];
				UncorrSparams[1, 2] = (DoubleComplex)Syzp[l];
				UncorrSparams[2, 0] = (DoubleComplex)Szxp[l];
				UncorrSparams[2, 1] = (DoubleComplex)Szyp[l];
				UncorrSparams[2, 2] = (DoubleComplex)Szzp[l];

			// Df matrix
			GammaFixture[0, 0] = (m_ArbitraryImpedance[arb1] - Z0) / (m_ArbitraryImpedance[arb1] + Z0);
			GammaFixture[1, 1] = (m_ArbitraryImpedance[arb2] - Z0) / (m_ArbitraryImpedance[arb2] + Z0);
			// arb3 supplies the third port's impedance, alongside arb1 and arb2.
			GammaFixture[2, 2] = (m_ArbitraryImpedance[arb3] - Z0) / (m_ArbitraryImpedance[arb3] + Z0);

			// Kd' matrix
			m_0[0, 0] = Math.Sqrt(Z0.Real / m_ArbitraryImpedance[arb1].Real) * NMathFunctions.Abs(m_ArbitraryImpedance[arb1] / Z0) * 2 * (Z0 / (m_ArbitraryImpedance[arb1] + Z0));
			m_0[1, 1] = Math.Sqrt(Z0.Real / m_ArbitraryImpedance[arb2].Real) * NMathFunctions.Abs(m_ArbitraryImpedance[arb2] / Z0) * 2 * (Z0 / (m_ArbitraryImpedance[arb2] + Z0));
			// This uses the same m_0 form as the 2-port quad variant. For example, Zi = Z0 gives 1
			// and leaves that port's scaling unchanged.
			m_0[2, 2] = Math.Sqrt(Z0.Real / m_ArbitraryImpedance[arb3].Real) * NMathFunctions.Abs(m_ArbitraryImpedance[arb3] / Z0) * 2 * (Z0 / (m_ArbitraryImpedance[arb3] + Z0));

			// Kd[0,0], Kd[1,1]
			m_a = myMatrixInverse(m_0);
			// This is the same transform chain as the other variants, now on 3×3 matrices.
			m_a = NMathFunctions.Product(m_a, UncorrSparams - GammaFixture);
			m_b = E1 - NMathFunctions.Product(GammaFixture, UncorrSparams);
			m_c = NMathFunctions.Product(myMatrixInverse(m_b), m_0);
			m_a = NMathFunctions.Product(m_a, m_c);

				// Populate the Data State with Sparms
				Sxxp[l] = new FloatComplex(m_a[0, 0].Real, m_a[0, 0].Imag);
				// All nine entries are overwritten in place as single-precision values.
				Sxyp[l] = new FloatComplex(m_a[0, 1].Real, m_a[0, 1].Imag);
				Sxzp[l] = new FloatComplex(m_a[0, 2].Real, m_a[0, 2].Imag);
				Syxp[l] = new FloatComplex(m_a[1, 0].Real, m_a[1, 0].Imag);
				Syyp[l] = new FloatComplex(m_a[1, 1].Real, m_a[1, 1].Imag);
				Syzp[l] = new FloatComplex(m_a[1, 2].Real, m_a[1, 2].Imag);
				Szxp[l] = new FloatComplex(m_a[2, 0].Real, m_a[2, 0].Imag);
				Szyp[l] = new FloatComplex(m_a[2, 1].Real, m_a[2, 1].Imag);
				Szzp[l] = new FloatComplex(m_a[2, 2].Real, m_a[2, 2].Imag);
		}
	}
				catch
	{
		// A failure at any point, including the empty-key case, is reported with this one fixed
		// message.
		throw new CalException("BaseCal.ArbitraryImpedanceTransform: Processing Error");
	}
}
}
}
