/*
 * Base class for a phase calibration state machine in which each processing method hands the call
 * to the current state object, and that object decides what happens. Assigning CurrentState links
 * the new state back to this machine and raises StateChangeEvent with the current port pair. Port
 * pairs are loaded into a stack by SetPortPair and taken one at a time by NextPortPairToCurrent.
 * Handlers are added and removed with a compare-and-swap loop instead of a lock.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace AC_MiddleTier.Impl
{
    public abstract class PhaseCalStateMachineBase
    {
        public enum CalibrationState
        {
            Idle = 0,
            Sweeping,
            MeasureZeroPhase,
            MeasureAdjustedPhase,
            CalDone
        }

        public class StateChangeEventArgs : EventArgs
        {
            private PhaseCalStateBase state;
            private PortPair portPair;

            public StateChangeEventArgs(PhaseCalStateBase state, PortPair portPair) 
            { 
                this.state = state; 
                this.portPair = portPair;
            }
    
            public PhaseCalStateBase State { get { return this.state; } }
            public PortPair PortPairCurrent { get { return this.portPair; } }
        }

        private EventHandler<StateChangeEventArgs> stateChangeEvent = null;
        public event EventHandler<StateChangeEventArgs> StateChangeEvent
        {
            // The loop rebuilds the combined delegate and tries again whenever another thread
            // changed the field between the read and the CompareExchange, so concurrent
            // subscriptions are not lost.
            add
            {
                EventHandler<StateChangeEventArgs> prevHandler;
                EventHandler<StateChangeEventArgs> newHandler;
                do
                {
                    prevHandler = this.stateChangeEvent;
                    newHandler = (EventHandler<StateChangeEventArgs>)Delegate.Combine(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange<EventHandler<StateChangeEventArgs>>(ref this.stateChangeEvent, newHandler, prevHandler) != prevHandler);
            }
            // Same retry loop as add; Delegate.Remove yields null once the last handler is
            // removed.
            remove
            {
                EventHandler<StateChangeEventArgs> prevHandler;
                EventHandler<StateChangeEventArgs> newHandler;
                do
                {
                    prevHandler = this.stateChangeEvent;
                    newHandler = (EventHandler<StateChangeEventArgs>)Delegate.Remove(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange<EventHandler<StateChangeEventArgs>>(ref this.stateChangeEvent, newHandler, prevHandler) != prevHandler);
            }
        }

        private void RaiseStateChangeEvent(PhaseCalStateBase state, PortPair portPair)
        {
            // Nothing is raised while no handler is subscribed.
            if (this.stateChangeEvent != null)
            {
                this.stateChangeEvent(this, new StateChangeEventArgs(state, portPair));
            }
        }
 
        //
        // Processing Methods
        //
        public void PerformCal()
        {
            // The state field starts null, so CurrentState must be assigned before any of these
            // forwarding methods is called, or they throw NullReferenceException.
            this.state.PerformCal();
        }

        public void AbortCal()
        {
            this.state.AbortCal();
        }

        public void Do()
        {
            this.state.Do();
        }

        public void EndOfSweep()
        {
            this.state.EndOfSweep();
        }

        public void Save()
        {
            this.state.Save();
        }
        //holds the current state
        private PhaseCalStateBase state;
        public PhaseCalStateBase CurrentState
        {
            get
            {
                return this.state;
            }
            set
            {
                this.state = value;
                // The cast requires the runtime object to be a PhaseCalStateMachine; any other
                // subclass throws InvalidCastException here.
                this.state.PhaseCalStateMachine = (PhaseCalStateMachine)this;

                // Listeners receive the port pair current at the moment of assignment, so set the
                // port pair before changing state if they need it.
                this.RaiseStateChangeEvent(state, this.CurrentPortPair);
            }
        }

        //
        // Port Pair Management
        //
        private Stack<PortPair> portPairStack;
        public PhaseCal phaseCal;
        private PortPair currentPortPair;
        //the following method is used to set the port pairs
        //to be used in the current or next calibration
        public void SetPortPair(List<PortPair> portPairList)
        {
            // The stack is created on first use; later calls discard whatever pairs were still
            // pending.
            if (this.portPairStack == null)
            {
                this.portPairStack = new Stack<PortPair>();
            }
            else
            {
                this.portPairStack.Clear();
            }

            foreach (PortPair portPair in portPairList)
            {
                // Pairs are pushed in list order, so the last list item ends up on top.
                this.portPairStack.Push(portPair);
            }

            // With an empty list, currentPortPair keeps its previous value.
            if (portPairStack.Count > 0)
            {
                // Peek does not remove the pair, so the first NextPortPairToCurrent pops the same
                // pair again; for the list A, B, C this gives current C, then C, B, A and finally
                // null.
                this.currentPortPair = portPairStack.Peek();
            }
        }

        //the following is used when there is only one port pair
        //to be used in the current or next calibration
        public void SetPortPair(PortPair portPair)
        {
            // Wraps the single pair in a one-item list so it follows the same stack path.
            List<PortPair> list = new List<PortPair>();
            list.Add(portPair);

            this.SetPortPair(list);
        }

        public PortPair CurrentPortPair
        {
            get { return this.currentPortPair; }
            set { this.currentPortPair = value; }
        }

        // NextPortPairToCurrent makes the head of the stack the currentPortPair by popping
        // it off the stack.
        // Sets CurrentPortPair to null if the stack is empty
        public void NextPortPairToCurrent()
        {
            // A stack that was never created, because SetPortPair was never called, also sets the
            // current pair to null.
            if (portPairStack != null && portPairStack.Count > 0)
            {
                currentPortPair = portPairStack.Pop();
            }
            else
            {
                currentPortPair = null;
            }
        }
    }
}
