using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using AC_MiddleTier.Impl.ActionClass;
using RalleRa;
using AC_MiddleTierPublic.Utilities;
using MtELWrapper = AC_MiddleTier.Impl.MtELWrapper;

namespace AC_MiddleTier.Impl.Sweep
{
	/// <summary>
	/// Description of LinearPhaseSweep.
	/// </summary>
	[Serializable]
	internal class LinearPhaseSweep : AC_MiddleTierPublic.Sweep.ILinearPhaseSweep,
		ISerializable
	{
		#region private data

			private AC_MiddleTier.Impl.ActionClass.IIActionClass actionClass;

			private IICommonAppConfig appConfig;

			private AC_MiddleTier.Impl.Validation.Validator<double> phaseListValidator;
			private AC_MiddleTier.Impl.Validation.Validator<int> numPointsValidator;

			private bool phaseSweepIsOn;

			private double startPhase = 0.0;
			private double stopPhase = 180.0;
			private double phaseDelta = 0.0;

			private int numPoints;

			private List<double>	phaseList = new List<double>();
			private int refPortNum = 1;

		#endregion

		#region Constructor

			#region Normal Constructor

			public LinearPhaseSweep()
			{
			}

			#endregion

	#region Serialization
		// De-serialization constructor

		/// <summary>
		/// De-serialization constructor
		/// </summary>
		/// <param name="info">Serialized info</param>
		/// <param name="context">Context of streaming</param>
		public LinearPhaseSweep(SerializationInfo info, StreamingContext context)
		{
			try
			{
				// Only the list, range and point count are restored; the reference port, offset
				// and on flag come back as their field defaults.
				this.phaseList = (List<double>)info.GetValue("PhaseList", typeof(List<double>));
				
				this.startPhase =  (double)info.GetValue("StartPhase", typeof(double));				
				this.stopPhase =  (double)info.GetValue("StopPhase", typeof(double));
				this.numPoints = (int)info.GetValue("NumPoints", typeof(int));
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Error in Deserialization of LinearPhaseSweep." , ex);
				throw ex;
			}
		}

		// Serialization function
		//needed because of ISerializable interface

		/// <summary>
		/// GetObjectData
		/// </summary>
		/// <param name="info">GetObjectData</param>
		/// <param name="context">GetObjectData</param>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			try
			{
				//add values to be serialized to the serialinfo class
				info.AddValue("PhaseList", this.phaseList);
	
				info.AddValue("StartPhase", this.startPhase);
				info.AddValue("StopPhase", this.stopPhase);
				info.AddValue("NumPoints", this.numPoints);
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of LinearPhaseSweep." , ex);
				throw ex;
			}
		}

	#endregion

		#region Initializing and defaults
		public void InitializeFromClone(AC_MiddleTierPublic.Sweep.ILinearPhaseSweep clone)
		{
			try
			{
				if (clone == null)
				{
					this.SetToDefault();
				}
				else
				{
					this.startPhase = clone.StartPhase;
					this.stopPhase = clone.StopPhase;

					// Equal start and stop phases from a clone fall back to the 0 to 180 default
					// range.
					if (startPhase == stopPhase) //Don't allow StartPhase = StopPhase
					{
						startPhase = 0.0;
						stopPhase = 180.0;
					}

					this.numPoints = clone.NumPoints;
				}

                // aka the PhaseList
				this.UpdatePhaseList();
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone(TrueModeStimulus)", ex);
			}
		}

			public void SetToDefault()
			{
				this.startPhase = 0.0;
				this.stopPhase = 180.0;
			}
		#endregion

		#endregion
		#region internal properties

			internal AC_MiddleTier.Impl.ActionClass.IIActionClass ActionClass
			{
				get { return actionClass; }
				set { actionClass = value; }
			}

			internal IICommonAppConfig AppConfig
			{
				get { return this.appConfig; }
				set { this.appConfig = value; }
			}

			internal AC_MiddleTier.Impl.Validation.Validator<double> PhaseListValidator
			{
				get { return phaseListValidator; }
				set { phaseListValidator = value; }
			}

			internal AC_MiddleTier.Impl.Validation.Validator<int> NumPointsValidator
			{
				get { return numPointsValidator; }
				set { numPointsValidator = value; }
			}
		#endregion

		#region public properties

		// This property provides access to the Phase-List
		// It needs to be exposed for XML serialization
		public List<double> PhaseList
		{
			get { return phaseList; }
			internal set { phaseList = value; }
		}

		public bool PhaseSweepIsOn
		{
			get { return phaseSweepIsOn; }
			set { phaseSweepIsOn = value; }
		}
		public int RefPortNum
		{
			get { return refPortNum; }
			set
			{
				if (this.refPortNum != value)
				{
					this.refPortNum = value;

					// Need this because PhaseListValidator is null when DeSerializing
					if (PhaseListValidator != null)
					{
						// Send the same message back to UI
						ActionClass.TrueModeStimulusActionFlag.SetOn(TrueModeStimulusActionBitField.Flag.UpdatePhaseSweepList);

						ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStopStartSweep);
						ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendTrueModeStimulusConfig);

						ActionClass.SettingChanges();
					}

					this.UpdatePhaseList();
				}
			}
		}

		public double PhaseDelta
		{
			get { return phaseDelta; }
			set
			{
				//Let's defer validating this...
				this.phaseDelta = value;
				// No validation is done here, so any offset value is applied directly to the list.
				this.UpdateAndSendPhaseListAction();
			}
		}

		public double StartPhase
		{
			get { return startPhase; }
			set
			{
				double phase = this.startPhase;

				try
				{
					this.PhaseListValidator.Validate(value, ref phase);						
				}
				catch (AC_MiddleTierPublic.VNAException.VNAArgumentException ex)
				{
					throw ex;
				}
				catch (Exception ex)
				{
					MtELWrapper.WriteErrorToEventLog("Exception caught when setting StartPhase in LinearPhaseSweep." , ex);
				}
				finally
				{
					// This runs from finally; when the validator refuses the value or throws,
					// phase is still the stored start phase, so nothing changes.
					if (this.startPhase != phase)
					{
						startPhase = phase;

						// Send a message back to UI
						this.ActionClass.TrueModeStimulusActionFlag.SetOn(TrueModeStimulusActionBitField.Flag.UpdatePhaseSweepList);

						this.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStopStartSweep);
						this.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendTrueModeStimulusConfig);

						this.ActionClass.SettingChanges();

                        ((ApplicationBase)SystemControl.Instance.ChannelCollection.ActiveChannel.CurrentApplication).InformMarkerModeChange();
	                    
	                    // Don't fire this until the values have been changed.
						// Phase sweeping pertinent
						if (PhaseSweepStartPhaseEvent != null)
						{
							PhaseSweepStartPhaseEvent(this, new AC_MiddleTierPublic.ThreeParamEventArgs<double>(this.startPhase));
						}
	                    UpdatePhaseList();
					}
				}
			}
		}

		public double StopPhase
		{
			get { return stopPhase; }
			set
			{
				double phase = this.stopPhase;

				try
				{
					this.PhaseListValidator.Validate(value, ref phase);						
				}
				catch (AC_MiddleTierPublic.VNAException.VNAArgumentException ex)
				{
					throw ex;
				}
				catch (Exception ex)
				{
					MtELWrapper.WriteErrorToEventLog("Exception caught when setting StopPhase in LinearPhaseSweep." , ex);
				}
				finally
				{
					// As with StartPhase, a refused value or a validator failure leaves phase at
					// the stored stop phase.
					if (this.stopPhase != phase)
					{
						stopPhase = phase;

						// Send a message back to UI
						ActionClass.TrueModeStimulusActionFlag.SetOn(TrueModeStimulusActionBitField.Flag.UpdatePhaseSweepList);

						ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStopStartSweep);
						ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendTrueModeStimulusConfig);

						ActionClass.SettingChanges();

						((ApplicationBase)SystemControl.Instance.ChannelCollection.ActiveChannel.CurrentApplication).InformMarkerModeChange();

	                    // Don't fire this until the values have been changed.
						// Phase sweeping pertinent
						if (PhaseSweepStopPhaseEvent != null)
						{
							PhaseSweepStopPhaseEvent(this, new AC_MiddleTierPublic.ThreeParamEventArgs<double>(this.stopPhase));
						}
	                    UpdatePhaseList();
	
					}
				}
			}
		}

		public int NumPoints
		{
			get { return numPoints; }
			set
			{
				int iTempNumPts = this.numPoints;

				try
				{
					this.NumPointsValidator.Validate(value, ref iTempNumPts);						
				}
				catch
				{
				}
				finally
				{
					// Any validator failure is swallowed and leaves iTempNumPts at the stored
					// count, so the point count stays as it was.
					if (this.numPoints != iTempNumPts)
					{
						this.numPoints = iTempNumPts;

						if (PhaseSweepNumPointsEvent != null)
						{
							PhaseSweepNumPointsEvent(this, new AC_MiddleTierPublic.ThreeParamEventArgs<int>(this.numPoints));
						}

						// Send a message back to UI
						ActionClass.TrueModeStimulusActionFlag.SetOn(TrueModeStimulusActionBitField.Flag.UpdatePhaseSweepList);

						ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStopStartSweep);
						ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendTrueModeStimulusConfig);

						ActionClass.SettingChanges();

                        UpdatePhaseList();
					}

					// We are always in the _PhaseSweepList_Modification  zone here.
					if (PhaseSweepIsOn)
					{
						// Pending changes
						if (ActionClass.ChannelComponents.ApplicationConfiguration.ActiveSweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.LinearPhase)
						{
							ActionClass.ChannelComponents.LinearPowerSweep.NumPoints = iTempNumPts;
						}
						else
						{
							ActionClass.ChannelComponents.LinearFrequencySweep.CwMode.NumPoints = iTempNumPts;
						}
					}
				}
			}
		}
		#endregion

		#region private methods

		private void UpdateAndSendPhaseListAction()
		{
			// oldList is the same object as PhaseList, so it reflects the update made by
			// UpdatePhaseListDsp; listBeforeUpdate keeps the copy taken beforehand for the
			// comparison.
			List<double> oldList = PhaseList;
			List<double> listBeforeUpdate = null;

			listBeforeUpdate = new List<double>();
			int newSize = (oldList.Count - 1) + 1;
			HelperFunctions.ComputeNewListSize(newSize, listBeforeUpdate, 20.0);

			ActionHelper.CopyList(listBeforeUpdate, oldList);
			this.UpdatePhaseListDsp();
			
			// Send to DSP only when there is a change
			bool diffFlg = HelperFunctions.IsListItemDifferent(listBeforeUpdate, oldList, oldList.Count, listBeforeUpdate.Count);
			// Only a real change to the list triggers a send to the signal processor.
			if (diffFlg)
			{
				SendPhaseList();
			}
		}

		private void SendPhaseList()
		{
			DspConst.PHASE_LIST phaseList = new DspConst.PHASE_LIST();

			string errStr = " ";
			string listCountStr = " ";

			try
			{
				int count = (PhaseList.Count - 1);
				listCountStr = PhaseList.Count.ToString();
				errStr = count.ToString();

				phaseList.Phase = new double[count + 1];
				// count is PhaseList.Count minus one because the last list entry is already the
				// end marker; with a list of 5 entries, 4 phases are copied and index 4 is set to
				// -1.0.
				for (int iLoop = 0; iLoop < count; iLoop++)
				{
					phaseList.Phase[iLoop] = PhaseList[iLoop];
				}
				// The terminating -1.0 is written after the copy loop, so the array sent always
				// carries one more slot than the phase points; the loop stops at count to leave
				// that slot for it.
				phaseList.Phase[count] = -1.0;

				phaseList.NumPoints = ActionClass.ChannelComponents.TrueModeStimulus.LinearPhaseSweep.NumPoints;

				TrueModeStimulusUtilities.SendPhaseSweepList(phaseList, (int)ActionClass.ChannelComponents.ChanNum);
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Error in SendPhaseList : " + errStr + "--" + listCountStr + " " + ex.Message);
			}
		}

		public void UpdatePhaseListDsp()
		{
			// The GUI list is sized from NumPoints plus one, matching the size UpdatePhaseList
			// gives the channel list, so both lists index the same points.
			int numPointsGuiClone = NumPoints; 

			ComputeNewPhaseListSize(numPointsGuiClone + 1, PhaseList);		// +1 for the list

			// Copy the actual phases.
			for (int i = 0; i < (this.ActionClass.ChannelComponents.PhaseList.Count - 1); i++)
			{
				// Copy and mark the last one by -1
				if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn == false)
				{
					if (RefPortNum == 1)
					{
						PhaseList[i] = this.ActionClass.ChannelComponents.PhaseList[i] + PhaseDelta;
					}
					else
					{
						PhaseList[i] = this.ActionClass.ChannelComponents.PhaseList[i] - PhaseDelta;
					}
				}
				else
				{
					if (RefPortNum == 1 || RefPortNum == 2)
					{
						PhaseList[i] = this.ActionClass.ChannelComponents.PhaseList[i] + PhaseDelta;
					}
					else
					{
						PhaseList[i] = this.ActionClass.ChannelComponents.PhaseList[i] - PhaseDelta;
					}
				}
			}
			PhaseList[PhaseList.Count - 1] = -1.0; // Mark the end of the list
		}


		public void UpdatePhaseList()
		{
			int numPointsGuiClone = NumPoints;	// this is the gui numpoints - spot marker or cw points

	// PhaseList is a GUI list
	// this.ActionClass.ChannelComponents.PhaseList[i] is a Dsp list

			double incrementPhase = 0;
			double phaseDelta = 0;
			double startPhaseGuiClone = StartPhase;
			double stopPhaseGuiClone = StopPhase;

			// FindPhaseStepSize is given the number of intervals, one less than the point count,
			// and may hand back an adjusted point count through numPointsGuiClone.
			int numSweepPts = (numPointsGuiClone - 1);

			if (startPhaseGuiClone != stopPhaseGuiClone)
			{
				ActionHelper.FindPhaseStepSize(startPhaseGuiClone, stopPhaseGuiClone, numSweepPts, out numPointsGuiClone, out incrementPhase);
			}
			else // ie Dwell - one precise phase
			{
				incrementPhase = 0;
			}

			// Copy and mark the last one by -1
			ComputeNewPhaseListSize(numPointsGuiClone + 1, this.ActionClass.ChannelComponents.PhaseList);		// +1 for the List

			// Copy the actual phases
			for (int i = 0; i < (this.ActionClass.ChannelComponents.PhaseList.Count - 1); i++)
			{
				// Copy and mark the last one by -1
				if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn == false)
				{
					if (RefPortNum == 1)
					{
						this.ActionClass.ChannelComponents.PhaseList[i] = StartPhase + phaseDelta;
					}
					else
					{
						//Ref 2
						this.ActionClass.ChannelComponents.PhaseList[i] = -(StartPhase + phaseDelta);
					}
				}
				else
				{
					if (RefPortNum == 1 || RefPortNum == 2)
					{
						// For 4-port test set reference ports are 1 and 2 
						this.ActionClass.ChannelComponents.PhaseList[i] = StartPhase + phaseDelta;
					}
					else
					{
						//Ref 4
						this.ActionClass.ChannelComponents.PhaseList[i] = -(StartPhase + phaseDelta);
					}
				}
				
				// Phases grow by a running sum of the step from StartPhase; for 0 to 180 over 5
				// points the step is 45, giving 0, 45, 90, 135, 180.
				phaseDelta += incrementPhase;
			}
			// The end-of-list -1.0 marker goes in the extra slot reserved by the +1 size, so
			// consumers of the list can find its end without a separate count.
			this.ActionClass.ChannelComponents.PhaseList[this.ActionClass.ChannelComponents.PhaseList.Count - 1] = -1.0; // Mark the end of the list

			//send Marker change all
			((ChanMarker)this.ActionClass.ChannelComponents.ChanMarkerControl).UpdateAllMarker();
		}
	#endregion

			#region New Code

			protected void ComputeNewPhaseListSize(int size, List<double> phaseList)
			{
				bool isLock = false;
				try
				{
					#region Update all of phaseList
					int newSize = size;

					// Locking the list itself means other code that locks the same list instance
					// is kept out while it is resized.
					System.Threading.Monitor.Enter(phaseList, ref isLock);

					// if just number of points has changed, we don't worry about bad values on the end
					if (newSize > phaseList.Count)
					{
						int difference = newSize - phaseList.Count;
						// When the list grows, every existing entry is zeroed too, so the caller
						// must refill all of it afterwards.
						for (int i = 0; i < phaseList.Count; i++)
						{
							phaseList[i] = 0;
						}

						for (int j = 0; j < difference; j++)
						{
							phaseList.Add(0);
						}
					}

					if (newSize < phaseList.Count)
					{
						int difference = phaseList.Count - newSize;

						int startIndex = newSize;
						phaseList.RemoveRange(startIndex, difference);
						// After shrinking, the remaining entries are also zeroed; in both cases
						// only the size is kept, never the old values.
						for (int i = 0; i < phaseList.Count; i++)
						{
							phaseList[i] = 0;
						}

						if (HelperFunctions.CallTrimExcess(phaseList) == true)
						{
							// Reclaim space
							phaseList.TrimExcess();
							phaseList.Capacity = phaseList.Count;
						}
					}
					#endregion
				}
				finally
				{
					// Exit is called only when Enter actually took the lock, so a failure before
					// locking does not throw again in finally.
					if (isLock == true)
					{
						System.Threading.Monitor.Exit(phaseList);
					}
				}
			}
		#endregion

	#region


	#region events
			/// <summary>
			/// Occurs when [phase sweep num points event].
			/// </summary>
			[field: NonSerialized]
			public event EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<int>> PhaseSweepNumPointsEvent;

			/// <summary>
			/// Occurs when [phase sweep stop phase event].
			/// </summary>
			[field: NonSerialized]
			public event EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<double>> PhaseSweepStopPhaseEvent;

			/// <summary>
			/// Occurs when [phase sweep start phase event].
			/// </summary>
			[field: NonSerialized]
			public event EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<double>> PhaseSweepStartPhaseEvent;

	#endregion

#endregion
	}
}
