/*
 * Applies two-port fixture networks to the per-point OCX correction rows and prepares factory data
 * for four-port correction. The de-embed methods rewrite OCX rows 0–4 and 6–10 in place, point by
 * point, from a port-1 network and an other-port network. The single-network variants put an ideal
 * thru on whichever side the caller did not choose. The embed methods build the same pair of
 * networks and pass it to Emb_common. PerformFactoryCorrection4p copies the channel's raw and
 * corrected S-parameter buffers into fields, picks a start index and point count, and runs two
 * factory-correction passes. setupSplineFunctions4p gathers factory error terms and frequencies
 * for setupRFFactoryCorrection_AdditionalTerms.
 */
using System.Collections.Generic;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

using CenterSpace.NMath.Core;
using CenterSpace.NMath.Analysis;

namespace Rendalor.Calibration
{
	public partial class BaseCal
	{	
		#region Public Methods
		/// <summary>
		/// De-embeds one two-port network. With PORT2 the network goes on the other-port side; with
		/// any other calPort value it goes on the port-1 side. The unused side gets an ideal thru.
		/// myS2P's S11, S12, S21 and S22 lists, and every OCX row touched, need at least NPoints
		/// entries.
		/// </summary>
		public void Deembed_1P( MTEnum.CalPortBit calPort, IMTS2PData myS2P )
		{
			int n;
			FloatComplex temp1, temp2, temp3, temp4, temp5, temp6;
					
			List<FloatComplex> s11_data, s12_data, s21_data, s22_data;
			s11_data = myS2P.S11;
			s12_data = myS2P.S12;
			s21_data = myS2P.S21;
			s22_data = myS2P.S22;
			
			// Ideal thru (S11 = S22 = 0, S12 = S21 = 1). Used on this side, it leaves the OCX
			// terms that depend on it unchanged, so a one-network call reuses the same two-sided
			// update.
			List<FloatComplex>  pt_s11_data = new List<FloatComplex>(); 
			List<FloatComplex>  pt_s12_data = new List<FloatComplex>();
			List<FloatComplex>  pt_s21_data = new List<FloatComplex>();
			List<FloatComplex>  pt_s22_data = new List<FloatComplex>();
			for( int i=0; i<this.NPoints; i++ )
			{
		   		pt_s11_data.Add((FloatComplex)0);
		   		pt_s12_data.Add((FloatComplex)1);
		   		pt_s21_data.Add((FloatComplex)1);
		   		pt_s22_data.Add((FloatComplex)0);
			}
			// For PORT2 the caller's lists become the other-port network and the port-1 side
			// becomes the thru. The lists are reassigned, not copied, and the loop below only
			// reads them.
			if( calPort == MTEnum.CalPortBit.PORT2 )
			{
				pt_s11_data = myS2P.S11;
				pt_s12_data = myS2P.S12;
				pt_s21_data = myS2P.S21;
				pt_s22_data = myS2P.S22;
				s11_data = new List<FloatComplex>();
				s12_data = new List<FloatComplex>();
				s21_data = new List<FloatComplex>();
				s22_data = new List<FloatComplex>();
				for( int i=0; i<this.NPoints; i++ )
				{
		   			s11_data.Add((FloatComplex)0);
		   			s12_data.Add((FloatComplex)1);
		   			s21_data.Add((FloatComplex)1);
		   			s22_data.Add((FloatComplex)0);
				}
			}
		
			// Each point i is independent and is overwritten in place, so calling this twice
			// de-embeds twice. Row 5 is never touched. Rows 0–4 use the port-1 network as the near
			// side, and rows 6–10 mirror them with the two networks swapped.
			for( int i=0; i<this.NPoints; i++ )
			{			
				n = i;
				// temp1 and temp3 must be taken from the old OCX[0], OCX[1] and OCX[2] before the
				// next three lines overwrite them. temp2 is the determinant S11*S22 − S21*S12,
				// which is −1 for the thru. temp3 must not be zero, which it would be where
				// OCX[1]*S11 equals 1.
				temp1 = OCX[0][n] * OCX[1][n] - OCX[2][n];
				temp2 = s11_data[i] * s22_data[i] - s21_data[i] * s12_data[i];
				temp3 = 1.0f - OCX[1][n] * s11_data[i];
				// Thru check on the port-1 side: S11 = 0 and temp2 = −1 give temp3 = 1. OCX[0]
				// stays the same, OCX[1] becomes (0 + OCX[1]) / 1 = OCX[1], and OCX[2] becomes
				// 1*1*OCX[2] / 1. So the thru leaves rows 0–2 unchanged.
				OCX[0][n] = (OCX[0][n] - temp1 * s11_data[i]) / temp3;
				OCX[1][n] = (s22_data[i] - temp2 * OCX[1][n]) / temp3;
				OCX[2][n] = s21_data[i] * s12_data[i] * OCX[2][n] / (temp3 * temp3);										
				// Order matters here. This line reads the updated OCX[1] from the line above but
				// the old OCX[4], because OCX[4] is rewritten only on the next line. With thrus on
				// both sides the denominator is (1 − 0)(1 − 0) = 1, so OCX[3] keeps its value.
				OCX[3][n] = pt_s21_data[i] * s21_data[i] * OCX[3][n] / ((1.0f - s11_data[i] * OCX[1][n]) * (1.0f - pt_s22_data[i] * OCX[4][n]));		
				// This uses the other-port network's S11, S12·S21 and S22 with the old OCX[4]. The
				// denominator 1 − S22*OCX[4] is the same factor used on the previous line, so it
				// must stay nonzero.
				OCX[4][n] = pt_s11_data[i] + pt_s21_data[i] * pt_s12_data[i] * OCX[4][n] / (1.0f - pt_s22_data[i] * OCX[4][n]);
				
				// Mirror of the port-1 block on rows 6–10, with the other-port network as the near
				// side. temp4 and temp6 must be read before OCX[6], OCX[7] and OCX[8] change.
				// temp6 must be nonzero.
				temp4 = OCX[6][n] * OCX[7][n] - OCX[8][n];
				temp5 = pt_s11_data[i] * pt_s22_data[i] - pt_s21_data[i] * pt_s12_data[i];
				temp6 = 1.0f - OCX[7][n] * pt_s11_data[i];		   					   			
				OCX[6][n] = ( OCX[6][n] - temp4 * pt_s11_data[i] ) / temp6;
				OCX[7][n] = (pt_s22_data[i] - temp5 * OCX[7][n] ) / temp6;
				OCX[8][n] = pt_s21_data[i] * pt_s12_data[i] * OCX[8][n] / (temp6 * temp6);		
				// As with OCX[3], this reads the just-updated OCX[7] and the not-yet-updated
				// OCX[10]. Moving the OCX[10] line above this one would change the result.
				OCX[9][n] = pt_s21_data[i] * s21_data[i] * OCX[9][n] / ((1.0f - pt_s11_data[i] * OCX[7][n]) * (1.0f - s22_data[i] * OCX[10][n]));		   			
				OCX[10][n] = s11_data[i] + s21_data[i] * s12_data[i] * OCX[10][n] / (1.0f - s22_data[i] * OCX[10][n]); 	
			}	
		}	
		
		/// <summary>
		/// Same in-place update as Deembed_1P, but both sides come from the caller. myS2P is the
		/// port-1 network and myS2P2 is the other-port network, and no thru is substituted. Both
		/// networks need at least NPoints points per S-parameter.
		/// </summary>
		public void Deembed2_1P( MTEnum.CalPortBit calPort, IMTS2PData myS2P, IMTS2PData myS2P2 )
		{
			int n;
			FloatComplex temp1, temp2, temp3, temp4, temp5, temp6;
			
			List<FloatComplex> s11_data, s12_data, s21_data, s22_data;
			s11_data = myS2P.S11;
			s12_data = myS2P.S12;
			s21_data = myS2P.S21;
			s22_data = myS2P.S22;

			List<FloatComplex> pt_s11_data, pt_s12_data, pt_s21_data, pt_s22_data;
			pt_s11_data = myS2P2.S11;
			pt_s12_data = myS2P2.S12;
			pt_s21_data = myS2P2.S21;
			pt_s22_data = myS2P2.S22;

			// The loop body matches Deembed_1P line for line, so the same order rules apply.
			// OCX[3] and OCX[9] read the freshly updated OCX[1] and OCX[7] and the old OCX[4] and
			// OCX[10].
			for( int i=0; i<this.NPoints; i++ )
			{			
				n = i;
				temp1 = OCX[0][n] * OCX[1][n] - OCX[2][n];
				temp2 = s11_data[i] * s22_data[i] - s21_data[i] * s12_data[i];
				temp3 = 1.0f - OCX[1][n] * s11_data[i];
				OCX[0][n] = (OCX[0][n] - temp1 * s11_data[i]) / temp3;
				OCX[1][n] = (s22_data[i] - temp2 * OCX[1][n]) / temp3;
				OCX[2][n] = s21_data[i] * s12_data[i] * OCX[2][n] / (temp3 * temp3);										
				OCX[3][n] = pt_s21_data[i] * s21_data[i] * OCX[3][n] / ((1.0f - s11_data[i] * OCX[1][n]) * (1.0f - pt_s22_data[i] * OCX[4][n]));		
				OCX[4][n] = pt_s11_data[i] + pt_s21_data[i] * pt_s12_data[i] * OCX[4][n] / (1.0f - pt_s22_data[i] * OCX[4][n]);
				
				temp4 = OCX[6][n] * OCX[7][n] - OCX[8][n];
				temp5 = pt_s11_data[i] * pt_s22_data[i] - pt_s21_data[i] * pt_s12_data[i];
				temp6 = 1.0f - OCX[7][n] * pt_s11_data[i];		   					   			
				OCX[6][n] = ( OCX[6][n] - temp4 * pt_s11_data[i] ) / temp6;
				OCX[7][n] = (pt_s22_data[i] - temp5 * OCX[7][n] ) / temp6;
				OCX[8][n] = pt_s21_data[i] * pt_s12_data[i] * OCX[8][n] / (temp6 * temp6);		
				OCX[9][n] = pt_s21_data[i] * s21_data[i] * OCX[9][n] / ((1.0f - pt_s11_data[i] * OCX[7][n]) * (1.0f - s22_data[i] * OCX[10][n]));		   			
				OCX[10][n] = s11_data[i] + s21_data[i] * s12_data[i] * OCX[10][n] / (1.0f - s22_data[i] * OCX[10][n]); 	
			}	
		}	
		
		/// <summary>
		/// Builds the same port-1/other-port pair as Deembed_1P, with an ideal thru on the side not
		/// chosen by calPort, and passes it to Emb_common. This method changes OCX only through
		/// that call.
		/// </summary>
		public void Embed_1P( MTEnum.CalPortBit calPort, IMTS2PData myS2P )
		{	 
			List<FloatComplex> s11_data, s12_data, s21_data, s22_data;
			s11_data = myS2P.S11;
			s12_data = myS2P.S12;
			s21_data = myS2P.S21;
			s22_data = myS2P.S22;
		 	
			List<FloatComplex>  pt_s11_data = new List<FloatComplex>();
			List<FloatComplex>  pt_s12_data = new List<FloatComplex>();
			List<FloatComplex>  pt_s21_data = new List<FloatComplex>();
			List<FloatComplex>  pt_s22_data = new List<FloatComplex>();
			for( int i=0; i<this.NPoints; i++ )
			{
		   		pt_s11_data.Add((FloatComplex)0);
		   		pt_s12_data.Add((FloatComplex)1);
		   		pt_s21_data.Add((FloatComplex)1);
		   		pt_s22_data.Add((FloatComplex)0);
			}
			// PORT2 swaps the roles exactly as in Deembed_1P. The caller's lists become the
			// other-port network, and the port-1 side becomes a freshly built thru of NPoints
			// points.
			if( calPort == MTEnum.CalPortBit.PORT2 )
			{
				pt_s11_data = myS2P.S11;
				pt_s12_data = myS2P.S12;
				pt_s21_data = myS2P.S21;
				pt_s22_data = myS2P.S22;
				s11_data = new List<FloatComplex>();
				s12_data = new List<FloatComplex>();
				s21_data = new List<FloatComplex>();
				s22_data = new List<FloatComplex>();
				for( int i=0; i<this.NPoints; i++ )
				{
		   			s11_data.Add((FloatComplex)0);
		   			s12_data.Add((FloatComplex)1);
		   			s21_data.Add((FloatComplex)1);
		   			s22_data.Add((FloatComplex)0);
				}
			}
		    // Arguments are positional: the four port-1 lists first, then the four other-port
		    // lists, each in S11, S12, S21, S22 order.
		    Emb_common( s11_data, s12_data, s21_data, s22_data,
		    			pt_s11_data, pt_s12_data, pt_s21_data, pt_s22_data ); 
		}
		
		/// <summary>
		/// Appends npts zeros to ixbin without clearing it first. A list holding 3 entries with
		/// npts = 5 ends with 8 entries. npts of zero or less adds nothing.
		/// </summary>
		protected void initListLoad(List<int> ixbin, int npts)
		{
			for( int i=0; i<npts; i++ )
			{
				ixbin.Add(0);
			}
		}
		
		/// <summary>
		/// Two-network form of Embed_1P. myS2P is passed as the port-1 side and myS2P2 as the
		/// other-port side, with no thru substitution.
		/// </summary>
		public void Embed2_1P( MTEnum.CalPortBit calPort, IMTS2PData myS2P, IMTS2PData myS2P2 )
		{			
		   			 			
			List<FloatComplex> s11_data, s12_data, s21_data, s22_data;
			s11_data = myS2P.S11;
			s12_data = myS2P.S12;
			s21_data = myS2P.S21;
			s22_data = myS2P.S22;

			List<FloatComplex> pt_s11_data, pt_s12_data, pt_s21_data, pt_s22_data;
			pt_s11_data = myS2P2.S11;
			pt_s12_data = myS2P2.S12;
			pt_s21_data = myS2P2.S21;
			pt_s22_data = myS2P2.S22;
		    Emb_common( s11_data, s12_data, s21_data, s22_data,
		    			pt_s11_data, pt_s12_data, pt_s21_data, pt_s22_data ); 
		}
		
		/// <summary>
		/// Takes a snapshot of the channel's raw (R) and corrected (C) S-parameter buffers for all
		/// four ports, chooses the starting index and point count for this sweep, and then runs the
		/// main and additional-term factory corrections.
		/// </summary>
		public void PerformFactoryCorrection4p( MTEnum.ResponseEnum sptype )
		{
			try
			{
				// Thirty-two buffers are stored in fields before either correction pass runs, and
				// the rf_FactoryCorrection methods called below work on these fields.
				S11r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S11R].DataBuffer;
				S12r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S12R].DataBuffer;
				S21r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S21R].DataBuffer;
				S22r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S22R].DataBuffer;
			   	S11c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S11C].DataBuffer;
			   	S12c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S12C].DataBuffer;
			   	S21c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S21C].DataBuffer;
			   	S22c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S22C].DataBuffer;
		     	S13c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S13C].DataBuffer;
		     	S31c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S31C].DataBuffer;
		     	S14c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S14C].DataBuffer;
		     	S41c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S41C].DataBuffer;
		     	S23c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S23C].DataBuffer;
		     	S32c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S32C].DataBuffer;
		     	S24c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S24C].DataBuffer;
		     	S42c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S42C].DataBuffer;
		     	S13r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S13R].DataBuffer;
		     	S31r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S31R].DataBuffer;
		     	S14r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S14R].DataBuffer;
		     	S41r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S41R].DataBuffer;
		     	S23r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S23R].DataBuffer;
		     	S32r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S32R].DataBuffer;
		     	S24r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S24R].DataBuffer;
		     	S42r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S42R].DataBuffer;
		     	S33r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S33R].DataBuffer;
		     	S34r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S34R].DataBuffer;
		     	S43r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S43R].DataBuffer;
		     	S44r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S44R].DataBuffer;
		     	S33c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S33C].DataBuffer;
		     	S34c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S34C].DataBuffer;
		     	S43c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S43C].DataBuffer;
		     	S44c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S44C].DataBuffer;
		     		
		     	// These defaults come from the post-processing parameters. Only the CW branch
		     	// below overrides startIndex.
		     	int startIndex = channelAccessPoint.PostProcessingParam.StartIndex;
		   		int stopIndex = channelAccessPoint.PostProcessingParam.StopIndex; 
			   	int appNumberPts;
			   	// The branches are checked in order, so power sweep wins over CW mode, and CW mode
			   	// wins over the point-count and single-power tests.
			   	if(channelAccessPoint.ActiveSweepType==MTEnum.SweepTypeEnum.POWER_SWEEP)
			   	{
			   		appNumberPts = channelAccessPoint.PostProcessingParam.TotalNumPoints;
			   		// In power sweep every one of the first m_AppNumberPoints entries of m_freqMap
			   		// points at the single power-sweep frequency index. m_freqMap must hold at
			   		// least that many entries.
			   		for(int i=0; i<this.m_AppNumberPoints;i++)
			   		{
			   			this.m_freqMap[i] = channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex;
			   		}
			   	}
				else if(channelAccessPoint.CwMode.IsCwOn)
			    {// Cw mode is the highest priority; not power sweep
			    	// CW mode starts at index 0 and takes its point count from the CW settings
			    	// instead of the post-processing total.
			    	appNumberPts = channelAccessPoint.CwMode.NumPoints;
			    	startIndex = 0;
			    }
			   	else if(channelAccessPoint.PostProcessingParam.ApplicationNumPoints<=this.NPoints )
		   		{
		   			// The application has no more points than the calibration
		   			// (ApplicationNumPoints ≤ NPoints), so no frequency remapping is requested.
		   			appNumberPts = channelAccessPoint.PostProcessingParam.TotalNumPoints;
		   		}
		   		else if(channelAccessPoint.LinearPowerSweep.AnyPortInSinglePower)
		   		{
		   			appNumberPts = channelAccessPoint.PostProcessingParam.TotalNumPoints;
		   		}
		   		else
		   		{
		   		   	// Only this last branch calls AppFreqChanged, and it does so before the
		   		   	// correction runs. That is the case where the application has more points than
		   		   	// NPoints and no port is in single-power mode.
		   		   	AppFreqChanged(); 
		   			appNumberPts = channelAccessPoint.PostProcessingParam.TotalNumPoints;
		   		}
			   	// The main correction runs before the additional-terms pass. Both use the same
			   	// sptype, startIndex and appNumberPts.
			   	rf_FactoryCorrection( sptype, startIndex, appNumberPts);	
			   	rf_FactoryCorrection_AdditionalTerms( sptype, startIndex, appNumberPts);	
			    
		    }
		    catch
		    {
				// Any exception from the steps above, including a missing table key, is replaced
				// by a CalException with this fixed message.
				throw new CalException("BaseCal.PerformFactoryCorrection4p: Problem in cal class");
		    }	
		}
		
		
		/// <summary>
		/// Runs setupSplineFunctions first. Then it copies the first NPoints values of each
		/// four-port factory error term, along with the adjusted frequencies, into new lists. Every
		/// factory table read here must hold at least NPoints values.
		/// </summary>
		public void setupSplineFunctions4p()
		{
			setupSplineFunctions();
			
			List<FloatComplex> eTF_0;
			eTF_0 = new List<FloatComplex>();
			// Each term is copied into its own list of exactly NPoints entries, so every list
			// passed below has the same length as freqList.
			for( int i=0; i<this.NPoints; i++ )
			{
		   		eTF_0.Add( ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.FORWARD_TRANS_TRACKING_E].DataValue[i] );
			}
			
			List<FloatComplex> eTF_1;
			eTF_1 = new List<FloatComplex>();
			for( int i=0; i<this.NPoints; i++ )
			{
		   		eTF_1.Add( ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.REVERSE_TRANS_TRACKING_E].DataValue[i] );
			}
			
			List<FloatComplex> revLoadMatch;
			revLoadMatch = new List<FloatComplex>();
			for( int i=0; i<this.NPoints; i++ )
			{
		   		revLoadMatch.Add( ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.REVERSE_LOAD_MATCH_E].DataValue[i] );
			}
			
			List<FloatComplex> revSourceMatch;
			revSourceMatch = new List<FloatComplex>();
			for( int i=0; i<this.NPoints; i++ )
			{
		   		revSourceMatch.Add( ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.REVERSE_SOURCE_MATCH_E].DataValue[i] );
			}
			
			List<FloatComplex> loadMatch;
			loadMatch = new List<FloatComplex>();
			for( int i=0; i<this.NPoints; i++ )
			{
		   		loadMatch.Add( ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.LOAD_MATCH_E].DataValue[i] );
			}
			
			List<FloatComplex> linearIsol;
			linearIsol = new List<FloatComplex>();
			List<double> freqList;
			freqList = new List<double>();
			for( int i=0; i<this.NPoints; i++ )
			{
		   		linearIsol.Add( ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.LINEARISOL_E].DataValue[i] );
		   		// The frequency axis is filled in the same loop as the linear isolation term, from
		   		// FreqAdj rather than from the factory table.
		   		freqList.Add( this.FreqAdj[i] );
			}
			
			List<FloatComplex> sourceMatch;
			sourceMatch = new List<FloatComplex>();
			for( int i=0; i<this.NPoints; i++ )
			{
		   		sourceMatch.Add( ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.SOURCE_MATCH_E].DataValue[i] );
			}
			
			List<FloatComplex> fwdLoadMatch11;
			fwdLoadMatch11 = new List<FloatComplex>();
			for( int i=0; i<this.NPoints; i++ )
			{
		   		fwdLoadMatch11.Add( ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.FWD_LOAD_MATCH11_E].DataValue[i] );
			}
			
			List<FloatComplex> fwdSourceMatch11;
			fwdSourceMatch11 = new List<FloatComplex>();
			for( int i=0; i<this.NPoints; i++ )
			{
		   		fwdSourceMatch11.Add( ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.FWD_SOURCE_MATCH11_E].DataValue[i] );
			}
			
			List<FloatComplex> revSourceMatch22;
			revSourceMatch22 = new List<FloatComplex>();
			for( int i=0; i<this.NPoints; i++ )
			{
		   		revSourceMatch22.Add( ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.REV_SOURCE_MATCH22_E].DataValue[i] );
			}
			
			List<FloatComplex> revLoadMatch22;
			revLoadMatch22 = new List<FloatComplex>();
			for( int i=0; i<this.NPoints; i++ )
			{
		   		revLoadMatch22.Add( ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.REV_LOAD_MATCH22_E].DataValue[i] );
			}
			
			List<FloatComplex> isol6014;
			isol6014 = new List<FloatComplex>();
			for( int i=0; i<this.NPoints; i++ )
			{
		   		isol6014.Add( ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ISOL6014_E].DataValue[i] );
			}
			
			List<FloatComplex> isol5016;
			isol5016 = new List<FloatComplex>();
			for( int i=0; i<this.NPoints; i++ )
			{
		   		isol5016.Add( ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ISOL5016_E].DataValue[i] );
			}
			
			List<FloatComplex> isol6116;
			isol6116 = new List<FloatComplex>();
			for( int i=0; i<this.NPoints; i++ )
			{
		   		isol6116.Add( ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ISOL6116_E].DataValue[i] );
			}
			
			List<FloatComplex> isol6109;
			isol6109 = new List<FloatComplex>();
			for( int i=0; i<this.NPoints; i++ )
			{
		   		isol6109.Add( ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ISOL6109_E].DataValue[i] );
			}
			
			List<FloatComplex> isol6113;
			isol6113 = new List<FloatComplex>();
			for( int i=0; i<this.NPoints; i++ )
			{
		   		isol6113.Add( ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ISOL6113_E].DataValue[i] );
			}
			
			List<FloatComplex> isol5411;
			isol5411 = new List<FloatComplex>();
			for( int i=0; i<this.NPoints; i++ )
			{
		   		isol5411.Add( ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ISOL5411_E].DataValue[i] );
			}
			
			List<FloatComplex> isol5315;
			isol5315 = new List<FloatComplex>();
			for( int i=0; i<this.NPoints; i++ )
			{
		   		isol5315.Add( ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ISOL5315_E].DataValue[i] );
			}
			
			List<FloatComplex> isol6115;
			isol6115 = new List<FloatComplex>();
			for( int i=0; i<this.NPoints; i++ )
			{
		   		isol6115.Add( ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ISOL6115_E].DataValue[i] );
			}
			
			List<FloatComplex> isol6010;
			isol6010 = new List<FloatComplex>();
			for( int i=0; i<this.NPoints; i++ )
			{
		   		isol6010.Add( ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ISOL6010_E].DataValue[i] );
			}
			
			List<FloatComplex> isol5014;
			isol5014 = new List<FloatComplex>();
			for( int i=0; i<this.NPoints; i++ )
			{
		   		isol5014.Add( ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ISOL5014_E].DataValue[i] );
			}
			
			List<FloatComplex> isol5010;
			isol5010 = new List<FloatComplex>();
			for( int i=0; i<this.NPoints; i++ )
			{
		   		isol5010.Add( ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ISOL5010_E].DataValue[i] );
			}
			
			List<FloatComplex> isol6011;
			isol6011 = new List<FloatComplex>();
			for( int i=0; i<this.NPoints; i++ )
			{
		   		isol6011.Add( ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ISOL6011_E].DataValue[i] );
			}
			
			List<FloatComplex> isol5110;
			isol5110 = new List<FloatComplex>();
			for( int i=0; i<this.NPoints; i++ )
			{
		   		isol5110.Add( ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ISOL5110_E].DataValue[i] );
			}
			
			List<FloatComplex> fwdLoadMatch21;
			fwdLoadMatch21 = new List<FloatComplex>();
			for( int i=0; i<this.NPoints; i++ )
			{
		   		fwdLoadMatch21.Add( ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.FWD_LOAD_MATCH21_E].DataValue[i] );
			}
			
			List<FloatComplex> fwdSourceMatch12;
			fwdSourceMatch12 = new List<FloatComplex>();
			for( int i=0; i<this.NPoints; i++ )
			{
		   		fwdSourceMatch12.Add( ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.FWD_SOURCE_MATCH12_E].DataValue[i] );
			}
			
			List<FloatComplex> fwdLoadMatch12;
			fwdLoadMatch12 = new List<FloatComplex>();
			for( int i=0; i<this.NPoints; i++ )
			{
		   		fwdLoadMatch12.Add( ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.FWD_LOAD_MATCH12_E].DataValue[i] );
			}
			
			List<FloatComplex> revLoadMatch21;
			revLoadMatch21 = new List<FloatComplex>();
			for( int i=0; i<this.NPoints; i++ )
			{
		   		revLoadMatch21.Add( ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.REV_LOAD_MATCH21_E].DataValue[i] );
			}
			
			List<FloatComplex> revSourceMatch21;
			revSourceMatch21 = new List<FloatComplex>();
			for( int i=0; i<this.NPoints; i++ )
			{
		   		revSourceMatch21.Add( ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.REV_SOURCE_MATCH21_E].DataValue[i] );
			}
			
			List<FloatComplex> revSourceMatch12;
			revSourceMatch12 = new List<FloatComplex>();
			for( int i=0; i<this.NPoints; i++ )
			{
		   		revSourceMatch12.Add( ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.REV_SOURCE_MATCH12_E].DataValue[i] );
			}
			
			List<FloatComplex> revLoadMatch12;
			revLoadMatch12 = new List<FloatComplex>();
			for( int i=0; i<this.NPoints; i++ )
			{
		   		revLoadMatch12.Add( ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.REV_LOAD_MATCH12_E].DataValue[i] );
			}
			
			List<FloatComplex> revLoadMatch11;
			revLoadMatch11 = new List<FloatComplex>();
			for( int i=0; i<this.NPoints; i++ )
			{
		   		revLoadMatch11.Add( ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.REV_LOAD_MATCH11_E].DataValue[i] );
			}
			
			// Thirty-three positional arguments: freqList followed by 32 error-term lists. eTF_1
			// is passed fifth, after revSourceMatch, not next to eTF_0. Swapping two same-typed
			// arguments would compile but mix up the terms.
			setupRFFactoryCorrection_AdditionalTerms(
				freqList, eTF_0, revLoadMatch, revSourceMatch, eTF_1, loadMatch, 
				linearIsol, sourceMatch, fwdLoadMatch11, fwdSourceMatch11, revSourceMatch22, 
				revLoadMatch22, isol6014, isol5016, isol6116, isol6109, 
				isol6113, isol5411, isol5315, isol6115, isol6010, 
				isol5014, isol5010, isol6011, isol5110, 
				fwdLoadMatch21, fwdSourceMatch12, fwdLoadMatch12, revLoadMatch21, 
				revSourceMatch21, revSourceMatch12, revLoadMatch12, revLoadMatch11
			); 
			 
		}
		#endregion
	}
}
