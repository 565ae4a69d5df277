/*
 * Lets a session build, inspect, save, recall and switch on a list of embedding and de-embedding
 * circuits held by the application object behind sessionObject.TRApp. Every public entry first
 * calls bridge.ValidateSession and returns NIVNAPRODUCT_NOT_ASSIGNED when no product is assigned;
 * otherwise it acts only on a clean status. Parameter setters write onto one pending circuit kept
 * in the shared instance. The line Add methods and the S4P Load commit whatever has been staged,
 * while the lumped Adds and the S2P Load start from a fresh blank circuit. Getters search only the
 * committed list, so values must be added before they can be read back, and Save, Recall and
 * Enable pass straight through to the application object.
 */
using System;
using AC_MiddleTierPublic;

namespace AC_BridgeLayer
{
    /// <summary>
    /// Bridge-layer wrapper for the embedding/de-embedding feature. Setters stage values on one
    /// pending circuit held in EmbedDeEmbedCicuit, the Add and Load methods hand that circuit to
    /// the application's list, and getters read only circuits already in that list. Every public
    /// call returns a status code; exceptions from lower layers are rethrown unchanged.
    /// </summary>
    internal class EmbeddingDeEmbedding
    {
        /// <summary>
        /// Null until the first Instance call creates the object. From then on every caller of
        /// Instance shares the same object, and with it the same pending circuit, whatever session
        /// id they pass.
        /// </summary>
        private static EmbeddingDeEmbedding instance;
        /// <summary>
        /// Pending circuit shared by all setters and Add/Load calls. It is created on first use by
        /// CreateEmbedDeEmbedCircuitClassObjectifNull and set back to null after each successful
        /// AddEdeCircuit, so the next setter starts a new blank circuit. Because it is a single
        /// field on the shared instance, values staged for one circuit id carry over until an Add
        /// or Load call commits or resets it.
        /// </summary>
        AC_MiddleTierPublic.PostProcessing.IEdeCircuit EmbedDeEmbedCicuit;

        #region Validate Session
        //RF De-Embedding
        public static EmbeddingDeEmbedding Instance()
        {
            // Lazily creates the one shared instance on first call. Later calls return that same
            // object, so its pending-circuit state is shared by every caller.
            if (instance == null)
            {
                instance = new EmbeddingDeEmbedding();
            }

            return instance;
        }
        #endregion

        #region public Members


        /// <summary>
        /// Proposes the id for the next circuit as the current circuit count plus one. For example,
        /// with 3 circuits already added the result is 4. The count is read from the application
        /// list, so staged but not yet added values do not affect it.
        /// </summary>
        public uint GetNextAvailableCircuitId(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId,ref int circuitId)
        {
            // Overwritten by ValidateSession before any test reads it, so this starting value
            // never reaches the caller.
            UInt32 status = 0;
            NIVNAProduct niVNAproduct = NIVNAProduct.Unassigned;
            try
            {
                // The product check runs before the status check. An unassigned product therefore
                // returns NIVNAPRODUCT_NOT_ASSIGNED even when ValidateSession also reported its
                // own error.
                status = bridge.ValidateSession(sessionId, out niVNAproduct);

                if (niVNAproduct == NIVNAProduct.Unassigned)
                {
                    // This early return leaves circuitId exactly as the caller passed it, and
                    // nothing in the application list is read.
                    return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                }
                // Any other status from ValidateSession is returned unchanged and circuitId is not
                // touched. The proposed id is not reserved, so two callers that both ask before
                // adding receive the same number.
                if (status == (uint)ERROR_CODES.NO_ERROR)
                {
                    // circuitId is written before the limit test. On the INVALID_ARGS path the
                    // caller still receives the out-of-range value.
                    circuitId = sessionObject.TRApp.EmbeddingDeembedding.ItemCount + 1;

                    // At most 50 circuits are allowed. With 50 already present the proposed id is
                    // 51, which is rejected.
                    if (circuitId > 50)
                    {
                        status = (UInt32)ERROR_CODES.INVALID_ARGS;
                    }
                }

                // Returns NO_ERROR with the proposed id, INVALID_ARGS when the list is full, or
                // the session error.
                return status;
            }

            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace. The catch adds nothing, so
                // exceptions from ValidateSession or the application object reach the caller as
                // raised.
                throw;
            } 
        }

        /// <summary>
        /// Stages LineImpedance on the pending circuit for the given id. The value reaches the list
        /// with the next line Add or S4P Load. A lumped Add or an S2P Load in between clears the
        /// pending circuit, and the staged value is lost.
        /// </summary>
        public uint SetEmbeddingDeEmbedding2pTransmissionLineImpedance(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, double impedance)
        {
            UInt32 status = 0;
            NIVNAProduct niVNAproduct = NIVNAProduct.Unassigned;
            try
            {
                // The session is checked before the pending circuit is created or touched, so a
                // rejected call stages nothing and does not re-tag the circuit id.
                status = bridge.ValidateSession(sessionId, out niVNAproduct);

                if (niVNAproduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                }
                if (status == (uint)ERROR_CODES.NO_ERROR)
                {
                    // Staged on the pending circuit only. The value takes effect when a line Add
                    // method commits the circuit.
                    CreateEmbedDeEmbedCircuitClassObjectifNull(sessionObject);  

                    // Re-tags the pending circuit with the caller's id. Values staged earlier
                    // under another id stay on it and are committed with this id.
                    if (circuitId != EmbedDeEmbedCicuit.CircuitId)
                    {
                        EmbedDeEmbedCicuit.CircuitId = circuitId;
                    }
                    // A repeated call overwrites the staged impedance, so the last value set
                    // before the commit is the one added.
                    EmbedDeEmbedCicuit.LineImpedance = impedance;
                }
                // Returns the ValidateSession status unchanged. Staging adds no status of its own.
                return status;
            }

            catch (Exception)
            {
                throw;
            } 
        }

        /// <summary>
        /// Reads LineImpedance from the committed circuit with this id. It shows the value as it
        /// was when the circuit was added, because setters called afterwards touch only a new
        /// pending circuit and not the committed one.
        /// </summary>
        public uint GetEmbeddingDeEmbedding2pTransmissionLineImpedance(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, ref double impedance)
        {
            UInt32 status = 0;
            NIVNAProduct niVNAproduct = NIVNAProduct.Unassigned;
            // This local shadows the pending-circuit field, so a getter never reads or disturbs
            // values that are staged but not yet committed.
            AC_MiddleTierPublic.PostProcessing.IEdeCircuit EmbedDeEmbedCicuit = sessionObject.TRApp.EmbeddingDeembedding.GetBlankCircuit();
            // The blank circuit above is taken from the application before the session is
            // validated and outside the try. On any early return it is simply dropped.
            try
            {
                status = bridge.ValidateSession(sessionId, out niVNAproduct);

                if (niVNAproduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                }
                if (status == (uint)ERROR_CODES.NO_ERROR)
                {
                    // Looks up the first committed circuit whose CircuitId matches. If none
                    // matches, the ref output is left untouched and an error code is returned.
                    if (GetEdemCircuit(sessionObject, circuitId, ref EmbedDeEmbedCicuit) == false)
                    {
                        status = (uint)ERROR_CODES.DEEMBEDDING_FAILED_TO_GET_CIRCUIT;
                    }
                    else
                        impedance = EmbedDeEmbedCicuit.LineImpedance;
                }

                return status;
            }

            catch (Exception)
            {
                throw;
            } 
        }

        /// <summary>
        /// Stages Length. A session failure returns before the pending circuit is created, so a
        /// failing first call leaves no pending circuit behind.
        /// </summary>
        public UInt32 SetEmbeddingDeEmbedding2pTransmissionLineLength(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, double lineLength)
        {
            UInt32 status = 0;
            NIVNAProduct niVNAproduct = NIVNAProduct.Unassigned;
            try
            {
                status = bridge.ValidateSession(sessionId, out niVNAproduct);

                if (niVNAproduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                }
                if (status == (uint)ERROR_CODES.NO_ERROR)
                { 
                    // The setter stores the value on the pending circuit, not in the list. Calling
                    // the getter before an Add returns the last committed value or
                    // DEEMBEDDING_FAILED_TO_GET_CIRCUIT.
                    CreateEmbedDeEmbedCircuitClassObjectifNull(sessionObject);  
                    if (circuitId != EmbedDeEmbedCicuit.CircuitId)
                    {
                        EmbedDeEmbedCicuit.CircuitId = circuitId;
                    }
                    // The 4-port length setter delegates here, so 2-port and 4-port lines share
                    // the Length field.
                    EmbedDeEmbedCicuit.Length = lineLength;                
                }

                return status;
            }

            catch (Exception)
            {
                throw;
            } 
        }

        /// <summary>
        /// Reads Length from the first committed circuit with this id, of any circuit type. The
        /// 4-port length getter returns exactly this result.
        /// </summary>
        public UInt32 GetEmbeddingDeEmbedding2pTransmissionLineLength(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, ref double lineLength)
        {
            UInt32 status = 0;
            NIVNAProduct niVNAproduct = NIVNAProduct.Unassigned;
            AC_MiddleTierPublic.PostProcessing.IEdeCircuit EmbedDeEmbedCicuit = sessionObject.TRApp.EmbeddingDeembedding.GetBlankCircuit();
            try
            {
                status = bridge.ValidateSession(sessionId, out niVNAproduct);
                if (niVNAproduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                }
                if (status == (uint)ERROR_CODES.NO_ERROR)
                {
                    if (GetEdemCircuit(sessionObject, circuitId, ref EmbedDeEmbedCicuit) == false)
                    {
                        status = (uint)ERROR_CODES.DEEMBEDDING_FAILED_TO_GET_CIRCUIT;
                    }
                    else
                        lineLength = EmbedDeEmbedCicuit.Length;
                }

                return status;
            }

            catch (Exception)
            {
                throw;
            } 
        }
   
        /// <summary>
        /// Stages LineLoss. The 4-port forms keep their own LossOdd and LossEven fields, so a
        /// 4-port line committed after this call carries LineLoss as well, but the 4-port loss
        /// getters never report it.
        /// </summary>
        public UInt32 SetEmbeddingDeEmbedding2pTransmissionLineLoss(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, double lineLoss)
        {
            UInt32 status = 0;
            NIVNAProduct niVNAproduct = NIVNAProduct.Unassigned;
            try
            {
                status = bridge.ValidateSession(sessionId, out niVNAproduct);
                
                if (niVNAproduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                }
                if (status == (uint)ERROR_CODES.NO_ERROR)
                {
                    CreateEmbedDeEmbedCircuitClassObjectifNull(sessionObject);                    

                    if (circuitId != EmbedDeEmbedCicuit.CircuitId)
                    {
                        EmbedDeEmbedCicuit.CircuitId = circuitId;
                    }
                    // Overwrites any loss staged earlier on the pending circuit, whatever id it
                    // was staged under.
                    EmbedDeEmbedCicuit.LineLoss = lineLoss;
                }
                return status;
            }

            catch (Exception)
            {
                throw;
            } 
        }

        /// <summary>
        /// Reads LineLoss from the committed circuit with this id. For a circuit committed by a
        /// lumped Add or an S2P Load, the field was never staged and holds the blank-circuit
        /// content.
        /// </summary>
        public UInt32 GetEmbeddingDeEmbedding2pTransmissionLineLoss(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, ref double lineLoss)
        {
            UInt32 status = 0;
            NIVNAProduct niVNAproduct = NIVNAProduct.Unassigned;
            AC_MiddleTierPublic.PostProcessing.IEdeCircuit EmbedDeEmbedCicuit = sessionObject.TRApp.EmbeddingDeembedding.GetBlankCircuit();
            try
            {
                status = bridge.ValidateSession(sessionId, out niVNAproduct);

                if (niVNAproduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                }
                if (status == (uint)ERROR_CODES.NO_ERROR)
                {
                    if (GetEdemCircuit(sessionObject, circuitId, ref EmbedDeEmbedCicuit) == false)
                    {
                        status = (uint)ERROR_CODES.DEEMBEDDING_FAILED_TO_GET_CIRCUIT;
                    }
                    else
                        lineLoss = EmbedDeEmbedCicuit.LineLoss;
                }

                return status;
            }

            catch (Exception)
            {
                throw;
            } 
        }

        /// <summary>
        /// Stages the loss reference frequency. The number is stored as given, with no unit
        /// conversion in this layer, so the 4-port wrapper's value and a 2-port value land in the
        /// same field unchanged.
        /// </summary>
        public UInt32 SetEmbeddingDeEmbedding2pTransmissionLineLossFrequency(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, double lineLossFrequency)
        {
            UInt32 status = 0;
            NIVNAProduct niVNAproduct = NIVNAProduct.Unassigned;
            try
            {
                status = bridge.ValidateSession(sessionId, out niVNAproduct);
                if (niVNAproduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                }
                if (status == (uint)ERROR_CODES.NO_ERROR)
                {
                    CreateEmbedDeEmbedCircuitClassObjectifNull(sessionObject);
                    if (circuitId != EmbedDeEmbedCicuit.CircuitId)
                    {
                        EmbedDeEmbedCicuit.CircuitId = circuitId;
                    }
                    // Loss reference frequency is stored in RefFrequency. The 4-port
                    // loss-frequency setter delegates here as well.
                    EmbedDeEmbedCicuit.RefFrequency = lineLossFrequency;
                    
                }
                return status;
            }

            catch (Exception)
            {
                throw;
            }
        } 

        /// <summary>
        /// Reads RefFrequency back. Both the 2-port and the 4-port loss-frequency getters end here
        /// and return the same number for the same circuit.
        /// </summary>
        public UInt32 GetEmbeddingDeEmbedding2pTransmissionLineLossFrequency(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, ref double lineLossFrequency)
        {
            UInt32 status = 0;
            NIVNAProduct niVNAproduct = NIVNAProduct.Unassigned;
            AC_MiddleTierPublic.PostProcessing.IEdeCircuit EmbedDeEmbedCicuit = sessionObject.TRApp.EmbeddingDeembedding.GetBlankCircuit();
            
            try
            {
                status = bridge.ValidateSession(sessionId, out niVNAproduct);

                if (niVNAproduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                }
                if (status == (uint)ERROR_CODES.NO_ERROR)
                {
                    if (GetEdemCircuit(sessionObject, circuitId, ref EmbedDeEmbedCicuit) == false)
                    {
                        status = (uint)ERROR_CODES.DEEMBEDDING_FAILED_TO_GET_CIRCUIT;
                    }
                    else
                    {
                        lineLossFrequency = EmbedDeEmbedCicuit.RefFrequency;
                    }
                }
                return status;
            }

            catch (Exception)
            {
                throw;
            }          
        }
           
        
        /// <summary>
        /// The dielectric argument is a preset code. Codes 0 to 3 select a fixed relative
        /// permittivity from GetDielectricValue, and code 4 means custom, in which case
        /// dielectricOtherValue is stored as given. For example, dielectric 1 stores 2.26 and
        /// ignores dielectricOtherValue.
        /// </summary>
        public UInt32 SetEmbeddingDeEmbedding2pTransmissionLineDielectricConstant(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, Int16 dielectric, int circuitId, double dielectricOtherValue)
        {
            UInt32 status = 0;
            NIVNAProduct niVNAproduct = NIVNAProduct.Unassigned;   
            double dielectricVal = 0;
            try
            {
                status = bridge.ValidateSession(sessionId, out niVNAproduct);
                
                if (niVNAproduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                }
                if (status == (uint)ERROR_CODES.NO_ERROR)
                {
                    CreateEmbedDeEmbedCircuitClassObjectifNull(sessionObject);
                    if (circuitId != EmbedDeEmbedCicuit.CircuitId)
                    {
                        EmbedDeEmbedCicuit.CircuitId = circuitId;
                    }

                    // Only code 4 takes the caller's value. Every other code goes through the
                    // preset table.
                    if (4 != dielectric)
                    {
                        GetDielectricValue(dielectric, ref dielectricVal);
                        // The preset literal is copied exactly, which is what lets
                        // GetDielectricName recognise it later. For example, code 3 stores 1.69
                        // and reads back as code 3.
                        EmbedDeEmbedCicuit.RelDielectric = dielectricVal;
                    }
                    else
                    {
                        // Code 4 stores dielectricOtherValue as given. If that value equals a
                        // preset literal, the getter later reports the preset code, so a custom
                        // 2.1 reads back as code 2, not 4.
                        EmbedDeEmbedCicuit.RelDielectric = dielectricOtherValue;
                    }
                }
                return status;
            }

            catch (Exception)
            {
                throw;
            }                       
        }

        /// <summary>
        /// Returns the dielectric as a code and, for custom values only, the number itself. On a
        /// failed lookup neither ref argument is written.
        /// </summary>
        public UInt32 GetEmbeddingDeEmbedding2pTransmissionLineDielectricConstant(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, ref Int16 dielectric, ref double dielectricOtherValue)
        {
            UInt32 status = 0;
            NIVNAProduct niVNAproduct = NIVNAProduct.Unassigned;
            AC_MiddleTierPublic.PostProcessing.IEdeCircuit EmbedDeEmbedCicuit = sessionObject.TRApp.EmbeddingDeembedding.GetBlankCircuit();   
            // dielectricEnum is only the ref target that GetDielectricName requires. The caller
            // receives the numeric code, never this enum.
            AC_MiddleTierPublic.MTEnum.DielectricEnum dielectricEnum = AC_MiddleTierPublic.MTEnum.DielectricEnum.Vac;
            try
            {
                status = bridge.ValidateSession(sessionId, out niVNAproduct);

                if (niVNAproduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                }
                if (status == (uint)ERROR_CODES.NO_ERROR)
                {
                    if (GetEdemCircuit(sessionObject, circuitId, ref EmbedDeEmbedCicuit) == false)
                    {
                        status = (uint)ERROR_CODES.DEEMBEDDING_FAILED_TO_GET_CIRCUIT;
                    }
                    else
                    {
                        // The code is recovered by exact comparison with the preset constants.
                        // This works because the setters store those same literals unchanged, and
                        // any other stored value reports code 4.
                        GetDielectricName(EmbedDeEmbedCicuit.RelDielectric, ref dielectricEnum, ref dielectric);
                        // The custom value is returned only for code 4. For preset codes
                        // dielectricOtherValue keeps whatever the caller passed in.
                        if (4 == dielectric)
                        {
                            dielectricOtherValue = EmbedDeEmbedCicuit.RelDielectric;
                        }
                    }
                }

                return status;
            }            
            catch (Exception)
            {
                throw;
            }            
        }

        /// <summary>
        /// Adds an S2P-file circuit. The pending circuit is reset first, so values staged earlier
        /// by setters are discarded and the circuit carries only the id, type, file path and any
        /// staged swap-port assignment.
        /// </summary>
        public UInt32 LoadEmbeddingDeEmbeddingS2PFile(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, string s2pFileNameWithPath)
        {
            UInt32 status = 0;
            NIVNAProduct niVNAproduct = NIVNAProduct.Unassigned;            

            try
            {
                // A failed session returns before the reset below, so values staged before a
                // rejected Load survive.
                status = bridge.ValidateSession(sessionId, out niVNAproduct);

                if (niVNAproduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                }
                if (status == (uint)ERROR_CODES.NO_ERROR)
                {
                    // Reset discards any staged values before a fresh blank circuit is taken.
                    bool swapPort = (null != EmbedDeEmbedCicuit) && EmbedDeEmbedCicuit.IsSwapPort;
                    EmbedDeEmbedCicuit = null;
                    CreateEmbedDeEmbedCircuitClassObjectifNull(sessionObject);  
                    // Puts back the swap flag read before the reset, so a swap assignment staged
                    // earlier survives. The flag is carried over even if it was staged under a
                    // different circuit id.
                    EmbedDeEmbedCicuit.IsSwapPort = swapPort;

                    if (circuitId != EmbedDeEmbedCicuit.CircuitId)
                    {
                        EmbedDeEmbedCicuit.CircuitId = circuitId;
                    }
                    // EmbedType and CalPort are never set on this path, so the committed circuit
                    // keeps the blank-circuit values for both.
                    EmbedDeEmbedCicuit.CircuitType = AC_MiddleTierPublic.MTEnum.CircuitType.S2P;
                    // The path is stored as a string only. This method does not open the file.
                    EmbedDeEmbedCicuit.S2PFileSpec = s2pFileNameWithPath;
                    // The pending object itself is handed to the application and the field is then
                    // cleared, so later setters never modify the committed instance through this
                    // field.
                    sessionObject.TRApp.EmbeddingDeembedding.AddEdeCircuit(EmbedDeEmbedCicuit);
                    EmbedDeEmbedCicuit = null;                    
                }
                return status;
            }

            catch (Exception)
            {
                throw;
            }
        } 

        /// <summary>
        /// Stages port swapping on the pending circuit, which the S2P Load method carries over to
        /// the circuit it adds. If an S2P circuit with this id is already committed, the value is
        /// applied to that circuit instead.
        /// </summary>
        public UInt32 SetEmbeddingDeEmbeddingS2PFileSwapPortAssignment(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, bool swapPortAssignment)
        {
            UInt32 status = 0;
            NIVNAProduct niVNAproduct = NIVNAProduct.Unassigned;
            try
            {
                status = bridge.ValidateSession(sessionId, out niVNAproduct);

                if (niVNAproduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                }
                if (status == (uint)ERROR_CODES.NO_ERROR)
                {
                    // Starts null so that a failed lookup leaves it null. The && then
                    // short-circuits before CircuitType would be read from it.
                    AC_MiddleTierPublic.PostProcessing.IEdeCircuit committedCircuit = null;
                    if (GetEdemCircuit(sessionObject, circuitId, ref committedCircuit) &&
                        committedCircuit.CircuitType == AC_MiddleTierPublic.MTEnum.CircuitType.S2P)
                    {
                        // Changes the committed object inside the list, so the getter sees the new
                        // flag at once and nothing is staged or re-tagged.
                        committedCircuit.IsSwapPort = swapPortAssignment;
                        return status;
                    }
                    // Reached when no committed circuit has this id, or when the first circuit
                    // with this id is not an S2P circuit. The flag is then staged for the next S2P
                    // Load.
                    CreateEmbedDeEmbedCircuitClassObjectifNull(sessionObject);
                    if (circuitId != EmbedDeEmbedCicuit.CircuitId)
                    {
                        EmbedDeEmbedCicuit.CircuitId = circuitId;
                    }
                    EmbedDeEmbedCicuit.IsSwapPort = swapPortAssignment;
                }
                return status;
            }
            catch (Exception)
            {
                throw; 
            }           
        }

        /// <summary>
        /// Reads IsSwapPort from the first committed circuit with this id, of any type. A flag that
        /// is only staged for a pending S2P Load is not visible here.
        /// </summary>
        public UInt32 GetEmbeddingDeEmbeddingS2PFileSwapPortAssignment(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, ref bool swapPortAssignment)
        {
            UInt32 status = 0;
            NIVNAProduct niVNAproduct = NIVNAProduct.Unassigned;
            AC_MiddleTierPublic.PostProcessing.IEdeCircuit EmbedDeEmbedCicuit = sessionObject.TRApp.EmbeddingDeembedding.GetBlankCircuit();
            try
            {
                status = bridge.ValidateSession(sessionId, out niVNAproduct);

                if (niVNAproduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                }
                if (status == (uint)ERROR_CODES.NO_ERROR)
                {
                    if (GetEdemCircuit(sessionObject, circuitId, ref EmbedDeEmbedCicuit) == false)
                    {
                        status = (uint)ERROR_CODES.DEEMBEDDING_FAILED_TO_GET_CIRCUIT;
                    }
                    else
                        swapPortAssignment = EmbedDeEmbedCicuit.IsSwapPort;
                }
                return status;
            }

            catch (Exception)
            {
                throw;
            }           
        }
     
        /// <summary>
        /// Writes all circuits in the application list to the file. Staged values that have not
        /// been added are not part of the list.
        /// </summary>
        public UInt32 SaveEmbeddingDeEmbedding(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, string fileNameWithPath)
        {
            UInt32 status = 0;
            NIVNAProduct    niVNAproduct    = NIVNAProduct.Unassigned;
            try
            {
                // Save is refused for an unassigned product or a failed session. Only after both
                // pass is SaveCircuits called, with the path as given.
                status = bridge.ValidateSession(sessionId, out niVNAproduct);

                if (niVNAproduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                }
                if (status == (uint)ERROR_CODES.NO_ERROR)
                {
                    // The returned status reflects only the session check. Nothing from
                    // SaveCircuits feeds into it.
                    sessionObject.TRApp.EmbeddingDeembedding.SaveCircuits(fileNameWithPath);
                }
                return status;
            }
            catch (Exception)
            {
                throw;
            }          
        }     

        /// <summary>
        /// Restores circuits from a file through the AppAccessPoint of TRApp cast to IApplication,
        /// unlike Save, which calls TRApp.EmbeddingDeembedding directly. The pending circuit held
        /// here is not touched, so values staged before a recall are still staged afterwards.
        /// </summary>
        public UInt32 RecallEmbeddingDeEmbedding(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, string fileNameWithPath)
        {
            UInt32 status = 0;
            NIVNAProduct    niVNAproduct    = NIVNAProduct.Unassigned;
            try
            {
                status = bridge.ValidateSession(sessionId, out niVNAproduct);

                if (niVNAproduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                }
                if (status == (uint)ERROR_CODES.NO_ERROR)
                {
                    ((AC_MiddleTierPublic.IApplication)(sessionObject.TRApp)).AppAccessPoint.EmbeddingDeembedding.RecallCircuits(fileNameWithPath);
                }
                return status;
            }
            catch (Exception)
            {
                throw;
            }
        }       
        /// <summary>
        /// Reports whether correction may be switched on: at least one committed circuit and a
        /// calibrated RF state are both required. The status is always 0, and canbeTurnedOn is only
        /// ever set to true, never cleared, so the caller must pass false in.
        /// </summary>
        private uint CanEmbeddingDemEmbeddingBeTurnedOn(ISessionObj sessionObject, ref bool canbeTurnedOn)
        {
            UInt32 status = 0;
            bool isCircuitAvailable = false;
            
            // Both conditions are read fresh on every call, so an Enable request reflects the
            // calibration state and circuit count at that moment.
            bool isCalibrated = sessionObject.TRApp.RFCalibrator.CalStatus;

            // The count is read through AppAccessPoint, the same route Recall uses.
            // GetNextAvailableCircuitId reads it through TRApp.EmbeddingDeembedding instead.
            int circuitCount = ((AC_MiddleTierPublic.IApplication)(sessionObject.TRApp)).AppAccessPoint.EmbeddingDeembedding.ItemCount;

            if ((circuitCount > 0))
            {
                isCircuitAvailable = true;
            }
            // For example, with 2 circuits but no calibration, or with calibration but 0 circuits,
            // canbeTurnedOn stays false and Enable rejects the request.
            if (isCircuitAvailable == true)
            {
                if (isCalibrated == true)
                {
                    canbeTurnedOn = true;
                }
            }

            return status;
        }

        //Deembedding
        public UInt32 EnableEmbeddingDeEmbedding(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, bool enable)
        {
            // Enabling is gated by CanEmbeddingDemEmbeddingBeTurnedOn. Disabling is written
            // straight to IsOn with no precondition.
            UInt32 status = 0;
            NIVNAProduct niVNAproduct = NIVNAProduct.Unassigned;
            bool canbeTurnedOn = false;  
            try
            {
                status = bridge.ValidateSession(sessionId, out niVNAproduct);

                if (niVNAproduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                }
                if (status == (uint)ERROR_CODES.NO_ERROR)
                {
                    // The helper's return value is not used. Only the ref flag decides the branch
                    // below.
                    CanEmbeddingDemEmbeddingBeTurnedOn(sessionObject, ref canbeTurnedOn); 

                    // Trace: enable true with one circuit and a calibrated state sets IsOn true
                    // and returns the session status. Enable false always sets IsOn false. Enable
                    // true without both conditions reaches the last branch.
                    if (enable == true && canbeTurnedOn != false)
                    {
                        sessionObject.TRApp.EmbeddingDeembedding.IsOn = enable;
                    }
                    //Disable function returns error if cannot be turned off (multi-channel)
                    else if (enable == false)
                    {
                        // Disabling needs no circuits and no calibration, so it is accepted even
                        // on an empty list.
                        sessionObject.TRApp.EmbeddingDeembedding.IsOn = enable;
                    }
                    else
                    {
                        // Reached only for an enable request whose precondition failed. The IsOn
                        // state is left unchanged.
                        status = (uint)ERROR_CODES.INVALID_ARGS;
                    } 
                }
                return status;
            }
            catch (Exception)
            {
                throw;
            }           
        }
           
        /// <summary>
        /// Reads IsOn as the application holds it. The circuit count and calibration are not
        /// rechecked here.
        /// </summary>
        public uint IsEmbeddingDeEmbeddingEnabled(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, ref bool isEnabled)
        {
            UInt32 status = 0;
            NIVNAProduct niVNAproduct = NIVNAProduct.Unassigned;   
            
            try
            {
                status = bridge.ValidateSession(sessionId, out niVNAproduct);

                if (niVNAproduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                }
                if (status == (uint)ERROR_CODES.NO_ERROR)
                {
                    // Reports the application flag directly. It may differ from what was last
                    // requested if an enable request was rejected.
                    isEnabled = sessionObject.TRApp.EmbeddingDeembedding.IsOn; 
                }
                return status; 
            }
            catch (Exception)
            {
                throw;
            }           
        }   	
        
        #endregion

        #region private members

        //validation
        private uint ValidatePortNumber2p(IBridgeClass bridge, UInt32 sessionId, Int16 portNumber)
        {
            // Used by every 2-port Add in place of a plain session check, so a single status
            // covers both the session and the port.
            UInt32 status = 0;
            NIVNAProduct niVNAproduct = NIVNAProduct.Unassigned;            

            status = bridge.ValidateSession(sessionId, out niVNAproduct);

            if (niVNAproduct == NIVNAProduct.Unassigned)
            {
                return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
            }

            // The range test relies on the numeric order of the PortNumber values.
            if ((portNumber < (Int16)PortNumber.PORT1) || (portNumber > (Int16)PortNumber.PORT2))
            {
                // The port is tested before the session status is returned, so an out-of-range
                // port reports INVALID_ARGS even when ValidateSession failed.
                return (uint)ERROR_CODES.INVALID_ARGS;
            }


            // Reached only for values from PORT1 to PORT2 inclusive. The session status is passed
            // through here, so callers still test it for NO_ERROR.
            return status;
        }

        /// <summary>
        /// Accepts single ports 1 to 4 and the six port pairs; every other value gives
        /// INVALID_ARGS. A session error is returned as the status only after the port test passes.
        /// </summary>
        private uint ValidatePortNumber4p(IBridgeClass bridge, UInt32 sessionId, Int16 portNumber)
        {
            UInt32 status = 0;
            NIVNAProduct niVNAproduct = NIVNAProduct.Unassigned;

            status = bridge.ValidateSession(sessionId, out niVNAproduct);

            if (niVNAproduct == NIVNAProduct.Unassigned)
            {
                return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
            }
            // Each allowed value is tested by name, so acceptance does not depend on how
            // PortNumber numbers the single ports and the pairs. Every accepted value also has a
            // case in ConvertPortNumbertoCalPort.
            if ((portNumber != (Int16)PortNumber.PORT1) && (portNumber != (Int16)PortNumber.PORT2) &&
                (portNumber != (Int16)PortNumber.PORT3) && (portNumber != (Int16)PortNumber.PORT4) &&
                (portNumber != (Int16)PortNumber.PORT_12) && (portNumber != (Int16)PortNumber.PORT_13) &&
                (portNumber != (Int16)PortNumber.PORT_14) && (portNumber != (Int16)PortNumber.PORT_23) &&
                (portNumber != (Int16)PortNumber.PORT_24) && (portNumber != (Int16)PortNumber.PORT_34))
            {
                return (uint)ERROR_CODES.INVALID_ARGS;
            }
            return status;
        }        

        // main      
        public uint Add2pEmbeddingDeEmbeddingLSNetwork(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, Int16 portNumber, Int16 emdebOrDeembed, 
                                                        double inductanceInnH)
        {
            // Builds and commits an L_S_Network circuit in one call, with the inductance in Ind1.
            // No setter takes part, and any staged values are discarded.
            UInt32 status = 0;
            bool inRange = false;
            try
            {
                // Validates the session and the port in one step. No circuit is created on
                // failure.
                status = ValidatePortNumber2p(bridge, sessionId, portNumber);

                // Tests the enum form of the status, which is the same comparison the setters make
                // on the uint.
                if (ERROR_CODES.NO_ERROR == (ERROR_CODES)status)
                {
                    // Clears the pending circuit so that staged transmission-line values do not
                    // leak into this lumped element.
                    EmbedDeEmbedCicuit = null;
                    CreateEmbedDeEmbedCircuitClassObjectifNull(sessionObject);
                    // The create call has just run, so this test fails only when GetBlankCircuit
                    // itself returns null. That path adds nothing and reports INVALID_ARGS.
                    if (null != EmbedDeEmbedCicuit)
                    {
                        // Any code other than 1 is treated as de-embedding.
                        EmbedDeEmbedCicuit.EmbedType = ConvertEmbedDeEmbedNumberToEnum(emdebOrDeembed);
                        // Port validation above has already limited portNumber to mapped values,
                        // so inRange is expected to be true here.
                        EmbedDeEmbedCicuit.CalPort = ConvertPortNumbertoCalPort(portNumber, out inRange);
                        if (false == inRange)
                        {
                            status = (uint)ERROR_CODES.INVALID_ARGS;
                        }
                        // The caller's id is stored as given. If a committed circuit already uses
                        // it, both remain in the list and lookups return the earlier one.
                        EmbedDeEmbedCicuit.CircuitId = circuitId;
                        EmbedDeEmbedCicuit.CircuitType = AC_MiddleTierPublic.MTEnum.CircuitType.L_S_Network;                        
                        // Ind1 is the only value field written. Every other value field keeps its
                        // blank-circuit content because the pending circuit was cleared.
                        EmbedDeEmbedCicuit.Ind1 = inductanceInnH;  

                        // Hands the pending object to the application. The field is cleared
                        // afterwards so the next setter starts on a new blank circuit.
                        sessionObject.TRApp.EmbeddingDeembedding.AddEdeCircuit(EmbedDeEmbedCicuit);
                        EmbedDeEmbedCicuit = null; 
                    }
                    else
                    {
                        status = (uint)ERROR_CODES.INVALID_ARGS;
                    }
                }

                return status;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public uint Add2pEmbeddingDeEmbeddingLPNetwork(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId,  Int16 portNumber, Int16 emdebOrDeembed, 
                                                        double inductanceInnH)
        {
            // Same sequence as the L_S_Network Add, with type L_P_Network. The inductance shares
            // Ind1, so only CircuitType tells the two apart when read back.
            UInt32 status = 0;
            bool inRange = false;
            try
            {
                status = ValidatePortNumber2p(bridge, sessionId, portNumber);

                if (ERROR_CODES.NO_ERROR == (ERROR_CODES)status)
                {
                    EmbedDeEmbedCicuit = null;
                    CreateEmbedDeEmbedCircuitClassObjectifNull(sessionObject);
                    if (null != EmbedDeEmbedCicuit)
                    {
                        // For example, emdebOrDeembed 1 gives FBEmbedding, while 2, 0 or -1 all
                        // give FBDeembedding.
                        EmbedDeEmbedCicuit.EmbedType = ConvertEmbedDeEmbedNumberToEnum(emdebOrDeembed);
                        EmbedDeEmbedCicuit.CalPort = ConvertPortNumbertoCalPort(portNumber, out inRange);
                        if (false == inRange)
                        {
                            status = (uint)ERROR_CODES.INVALID_ARGS;
                        }
                        EmbedDeEmbedCicuit.CircuitId = circuitId;
                        EmbedDeEmbedCicuit.CircuitType = AC_MiddleTierPublic.MTEnum.CircuitType.L_P_Network;                        
                        EmbedDeEmbedCicuit.Ind1 = inductanceInnH;                                                

                        sessionObject.TRApp.EmbeddingDeembedding.AddEdeCircuit(EmbedDeEmbedCicuit);
                        EmbedDeEmbedCicuit = null; 
                    }
                    else
                    {
                        status = (uint)ERROR_CODES.INVALID_ARGS;
                    }
                }

                return status;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public uint Add2pEmbeddingDeEmbeddingCSNetwork(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId,  Int16 portNumber, Int16 emdebOrDeembed, 
                                                        double capacitanceinpF)
        {
            // Capacitance form of the lumped Add: type C_S_Network, value in Cap1, and the same
            // order of validate, clear, build and commit.
            UInt32 status = 0;
            bool inRange = false;
            try
            {
                status = ValidatePortNumber2p(bridge, sessionId, portNumber);

                if (ERROR_CODES.NO_ERROR == (ERROR_CODES)status)
                {
                    EmbedDeEmbedCicuit = null;
                    CreateEmbedDeEmbedCircuitClassObjectifNull(sessionObject);
                    if (null != EmbedDeEmbedCicuit)
                    {
                        EmbedDeEmbedCicuit.EmbedType = ConvertEmbedDeEmbedNumberToEnum(emdebOrDeembed);
                        EmbedDeEmbedCicuit.CalPort = ConvertPortNumbertoCalPort(portNumber, out inRange);
                        if (false == inRange)
                        {
                            status = (uint)ERROR_CODES.INVALID_ARGS;
                        }
                        EmbedDeEmbedCicuit.CircuitId = circuitId;
                        EmbedDeEmbedCicuit.CircuitType = AC_MiddleTierPublic.MTEnum.CircuitType.C_S_Network;                        
                        // Cap1 is also the field used by C_P_Network and C_4P_Network circuits.
                        // CircuitType is what separates them in the list.
                        EmbedDeEmbedCicuit.Cap1 = capacitanceinpF;  

                        sessionObject.TRApp.EmbeddingDeembedding.AddEdeCircuit(EmbedDeEmbedCicuit);
                        EmbedDeEmbedCicuit = null; 
                    }
                    else
                    {
                        status = (uint)ERROR_CODES.INVALID_ARGS;
                    }
                }

                return status;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public uint Add2pEmbeddingDeEmbeddingCPNetwork(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId,  Int16 portNumber, Int16 emdebOrDeembed, 
                                                        double capacitanceinpF)
        {
            // Differs from the C_S_Network Add only in setting CircuitType to C_P_Network.
            UInt32 status = 0;
            bool inRange = false;
            try
            {
                status = ValidatePortNumber2p(bridge, sessionId, portNumber);

                if (ERROR_CODES.NO_ERROR == (ERROR_CODES)status)
                {
                    EmbedDeEmbedCicuit = null;
                    CreateEmbedDeEmbedCircuitClassObjectifNull(sessionObject);
                    if (null != EmbedDeEmbedCicuit)
                    {
                        EmbedDeEmbedCicuit.EmbedType = ConvertEmbedDeEmbedNumberToEnum(emdebOrDeembed);
                        EmbedDeEmbedCicuit.CalPort = ConvertPortNumbertoCalPort(portNumber, out inRange);
                        if (false == inRange)
                        {
                            status = (uint)ERROR_CODES.INVALID_ARGS;
                        }
                        EmbedDeEmbedCicuit.CircuitId = circuitId;
                        EmbedDeEmbedCicuit.CircuitType = AC_MiddleTierPublic.MTEnum.CircuitType.C_P_Network;                        
                        EmbedDeEmbedCicuit.Cap1 = capacitanceinpF;                                  

                        sessionObject.TRApp.EmbeddingDeembedding.AddEdeCircuit(EmbedDeEmbedCicuit);
                        EmbedDeEmbedCicuit = null; 
                    }
                    else
                    {
                        status = (uint)ERROR_CODES.INVALID_ARGS;
                    }
                }

                return status;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public uint Add2pEmbeddingDeEmbeddingRSNetwork(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId,  Int16 portNumber, Int16 emdebOrDeembed, 
                                                        double resistanceinOhms)
        {
            // Resistance form: type R_S_Network with the value in Resistance. It goes through the
            // 2-port port check, so only PORT1 to PORT2 are accepted.
            UInt32 status = 0;
            bool inRange = false;
            try
            {
                status = ValidatePortNumber2p(bridge, sessionId, portNumber);

                if (ERROR_CODES.NO_ERROR == (ERROR_CODES)status)
                {
                    EmbedDeEmbedCicuit = null;
                    CreateEmbedDeEmbedCircuitClassObjectifNull(sessionObject);
                    if (null != EmbedDeEmbedCicuit)
                    {
                        EmbedDeEmbedCicuit.EmbedType = ConvertEmbedDeEmbedNumberToEnum(emdebOrDeembed);
                        EmbedDeEmbedCicuit.CalPort = ConvertPortNumbertoCalPort(portNumber, out inRange);
                        if (false == inRange)
                        {
                            status = (uint)ERROR_CODES.INVALID_ARGS;
                        }
                        EmbedDeEmbedCicuit.CircuitId = circuitId;
                        EmbedDeEmbedCicuit.CircuitType = AC_MiddleTierPublic.MTEnum.CircuitType.R_S_Network;                        
                        EmbedDeEmbedCicuit.Resistance = resistanceinOhms;                                  

                        sessionObject.TRApp.EmbeddingDeembedding.AddEdeCircuit(EmbedDeEmbedCicuit);
                        EmbedDeEmbedCicuit = null; 
                    }
                    else
                    {
                        status = (uint)ERROR_CODES.INVALID_ARGS;
                    }
                }

                return status;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public uint Add2pEmbeddingDeEmbeddingRPNetwork(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, Int16 portNumber, Int16 emdebOrDeembed, 
                                                        double resistanceinOhms)
        {
            // Differs from the R_S_Network Add only in CircuitType R_P_Network. Both write
            // Resistance.
            UInt32 status = 0;
            bool inRange = false;
            try
            {
                status = ValidatePortNumber2p(bridge, sessionId, portNumber);

                if (ERROR_CODES.NO_ERROR == (ERROR_CODES)status)
                {
                    EmbedDeEmbedCicuit = null;
                    CreateEmbedDeEmbedCircuitClassObjectifNull(sessionObject);
                    if (null != EmbedDeEmbedCicuit)
                    {
                        EmbedDeEmbedCicuit.EmbedType = ConvertEmbedDeEmbedNumberToEnum(emdebOrDeembed);
                        EmbedDeEmbedCicuit.CalPort = ConvertPortNumbertoCalPort(portNumber, out inRange);
                        if (false == inRange)
                        {
                            status = (uint)ERROR_CODES.INVALID_ARGS;
                        }
                        EmbedDeEmbedCicuit.CircuitId = circuitId;
                        EmbedDeEmbedCicuit.CircuitType = AC_MiddleTierPublic.MTEnum.CircuitType.R_P_Network;                        
                        EmbedDeEmbedCicuit.Resistance = resistanceinOhms;                                  

                        sessionObject.TRApp.EmbeddingDeembedding.AddEdeCircuit(EmbedDeEmbedCicuit);
                        EmbedDeEmbedCicuit = null; 
                    }
                    else
                    {
                        status = (uint)ERROR_CODES.INVALID_ARGS;
                    }
                }

                return status;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Transmission-line Add does not clear the pending circuit first. Impedance, length, loss,
        /// loss frequency and dielectric staged beforehand through the setters are committed with
        /// this circuit.
        /// </summary>
        public uint Add2pEmbeddingDeEmbeddingTransLineNetwork(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId,  Int16 portNumber, Int16 emdebOrDeembed)
        {
            UInt32 status = 0;
            bool inRange = false;
            try
            {
                status = ValidatePortNumber2p(bridge, sessionId, portNumber);

                if (ERROR_CODES.NO_ERROR == (ERROR_CODES)status)
                {
                    // Unlike the lumped Adds, this does not reset the pending circuit. If no
                    // setter ran since the last commit, a fresh blank circuit is taken and the
                    // line is committed with blank parameters.
                    CreateEmbedDeEmbedCircuitClassObjectifNull(sessionObject);
                    if (null != EmbedDeEmbedCicuit)
                    {
                        EmbedDeEmbedCicuit.EmbedType = ConvertEmbedDeEmbedNumberToEnum(emdebOrDeembed);
                        EmbedDeEmbedCicuit.CalPort = ConvertPortNumbertoCalPort(portNumber, out inRange);
                        if (false == inRange)
                        {
                            status = (uint)ERROR_CODES.INVALID_ARGS;
                        }
                        // This overrides the id the setters tagged the pending circuit with.
                        // Staging under id 3 and adding with id 5 commits the staged values as
                        // circuit 5.
                        EmbedDeEmbedCicuit.CircuitId = circuitId;
                        // Added as the lossless line type; any staged loss values are carried on
                        // the circuit regardless.
                        EmbedDeEmbedCicuit.CircuitType = AC_MiddleTierPublic.MTEnum.CircuitType.T_Lossless;                        
  

                        sessionObject.TRApp.EmbeddingDeembedding.AddEdeCircuit(EmbedDeEmbedCicuit);
                        // Clearing after the commit means the next line needs all its parameters
                        // staged again, since nothing carries over from this one.
                        EmbedDeEmbedCicuit = null; 
                    }
                    else
                    {
                        status = (uint)ERROR_CODES.INVALID_ARGS;
                    }
                }

                return status;
            }
            catch (Exception)
            {
                throw;
            }
        }
     
        /// <summary>
        /// 4-port lumped elements accept single ports and port pairs through the 4-port validation.
        /// They use Ind1, Cap1 and Resistance like the 2-port forms.
        /// </summary>
        public uint Add4pEmbeddingDeEmbeddingLNetwork(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, Int16 portNumber, Int16 emdebOrDeembed, 
                                                        double inductanceinnH)
        {
            UInt32 status = 0;
            bool inRange = false;
            try
            {
                // The 4-port check also admits pair codes such as PORT_12, which
                // ConvertPortNumbertoCalPort turns into the matching pair CalPort.
                status = ValidatePortNumber4p(bridge, sessionId, portNumber);

                if (ERROR_CODES.NO_ERROR == (ERROR_CODES)status)
                {
                    // As in the 2-port lumped Adds, the reset drops any staged line or S4P
                    // settings before the L_4P_Network circuit is built.
                    EmbedDeEmbedCicuit = null;
                    CreateEmbedDeEmbedCircuitClassObjectifNull(sessionObject);
                    if (null != EmbedDeEmbedCicuit)
                    {
                        EmbedDeEmbedCicuit.EmbedType = ConvertEmbedDeEmbedNumberToEnum(emdebOrDeembed);
                        EmbedDeEmbedCicuit.CalPort = ConvertPortNumbertoCalPort(portNumber, out inRange);
                        if (false == inRange)
                        {
                            status = (uint)ERROR_CODES.INVALID_ARGS;
                        }
                        EmbedDeEmbedCicuit.CircuitId = circuitId;
                        EmbedDeEmbedCicuit.CircuitType = AC_MiddleTierPublic.MTEnum.CircuitType.L_4P_Network;                        
                        EmbedDeEmbedCicuit.Ind1 = inductanceinnH;                       

                        sessionObject.TRApp.EmbeddingDeembedding.AddEdeCircuit(EmbedDeEmbedCicuit);
                        EmbedDeEmbedCicuit = null; 
                    }
                    else
                    {
                        status = (uint)ERROR_CODES.INVALID_ARGS;
                    }
                }

                return status;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public uint Add4pEmbeddingDeEmbeddingCNetwork(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, Int16 portNumber, Int16 emdebOrDeembed, 
                                                        double capacitanceinpF)
        {
            // Capacitance counterpart of the L_4P_Network Add: type C_4P_Network, value in Cap1.
            UInt32 status = 0;
            bool inRange = false;
            try
            {
                status = ValidatePortNumber4p(bridge, sessionId, portNumber);

                if (ERROR_CODES.NO_ERROR == (ERROR_CODES)status)
                {
                    EmbedDeEmbedCicuit = null;
                    CreateEmbedDeEmbedCircuitClassObjectifNull(sessionObject);
                    if (null != EmbedDeEmbedCicuit)
                    {
                        EmbedDeEmbedCicuit.EmbedType = ConvertEmbedDeEmbedNumberToEnum(emdebOrDeembed);
                        EmbedDeEmbedCicuit.CalPort = ConvertPortNumbertoCalPort(portNumber, out inRange);
                        if (false == inRange)
                        {
                            status = (uint)ERROR_CODES.INVALID_ARGS;
                        }
                        EmbedDeEmbedCicuit.CircuitId = circuitId;
                        EmbedDeEmbedCicuit.CircuitType = AC_MiddleTierPublic.MTEnum.CircuitType.C_4P_Network;                        
                        EmbedDeEmbedCicuit.Cap1 = capacitanceinpF;  

                        sessionObject.TRApp.EmbeddingDeembedding.AddEdeCircuit(EmbedDeEmbedCicuit);
                        EmbedDeEmbedCicuit = null; 
                    }
                    else
                    {
                        status = (uint)ERROR_CODES.INVALID_ARGS;
                    }
                }

                return status;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public uint Add4pEmbeddingDeEmbeddingRNetwork(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, Int16 portNumber, Int16 emdebOrDeembed, 
                                                        double resistanceinOhms)
        {
            // Resistance counterpart: type R_4P_Network, value in Resistance. A session failure or
            // a bad port returns before the pending circuit is reset, so staged values survive a
            // rejected call.
            UInt32 status = 0;
            bool inRange = false;
            try
            {
                status = ValidatePortNumber4p(bridge, sessionId, portNumber);

                if (ERROR_CODES.NO_ERROR == (ERROR_CODES)status)
                {
                    EmbedDeEmbedCicuit = null;
                    CreateEmbedDeEmbedCircuitClassObjectifNull(sessionObject);
                    if (null != EmbedDeEmbedCicuit)
                    {
                        EmbedDeEmbedCicuit.EmbedType = ConvertEmbedDeEmbedNumberToEnum(emdebOrDeembed);
                        EmbedDeEmbedCicuit.CalPort = ConvertPortNumbertoCalPort(portNumber, out inRange);
                        if (false == inRange)
                        {
                            status = (uint)ERROR_CODES.INVALID_ARGS;
                        }
                        EmbedDeEmbedCicuit.CircuitId = circuitId;
                        EmbedDeEmbedCicuit.CircuitType = AC_MiddleTierPublic.MTEnum.CircuitType.R_4P_Network;                        
                        EmbedDeEmbedCicuit.Resistance = resistanceinOhms;                                  

                        sessionObject.TRApp.EmbeddingDeembedding.AddEdeCircuit(EmbedDeEmbedCicuit);
                        EmbedDeEmbedCicuit = null; 
                    }
                    else
                    {
                        status = (uint)ERROR_CODES.INVALID_ARGS;
                    }
                }

                return status;
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        //PortAdapter        
        public uint SetEmbeddingDeEmbedding4pTransmissionLineLength(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, double lengthinmm)
        {
            // Pure forwarder. The status and all staging come from the 2-port length setter,
            // including its session check.
            UInt32 status = 0; 
            status = SetEmbeddingDeEmbedding2pTransmissionLineLength(bridge, sessionObject, sessionId, circuitId, lengthinmm); 
            return status;
        }

        public uint GetEmbeddingDeEmbedding4pTransmissionLineLength(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, ref double lengthinmm)
        {
            UInt32 status = 0;
            // Forwards to the 2-port length getter, so it reads Length from the committed circuit
            // with this id even if that circuit is a 2-port line.
            status = GetEmbeddingDeEmbedding2pTransmissionLineLength(bridge, sessionObject, sessionId, circuitId, ref lengthinmm);
            return status;
        }

        /// <summary>
        /// Delegates to the 2-port loss-frequency setter and stores the value in RefFrequency.
        /// </summary>
        public uint SetEmbeddingDeEmbedding4pTransmissionLineLossFrequency(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, double lossFrequencyinGHz)
        {
            UInt32 status = 0;
            status = SetEmbeddingDeEmbedding2pTransmissionLineLossFrequency(bridge, sessionObject, sessionId, circuitId, lossFrequencyinGHz); 
            return status;
        }

        public uint GetEmbeddingDeEmbedding4pTransmissionLineLossFrequency(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, ref double lossFrequencyinGHz)
        {
            UInt32 status = 0;
            // Forwards to the 2-port getter and returns RefFrequency. No unit conversion happens
            // in either direction.
            status = GetEmbeddingDeEmbedding2pTransmissionLineLossFrequency(bridge, sessionObject, sessionId, circuitId, ref lossFrequencyinGHz);
            return status;
        }        

        /// <summary>
        /// Odd and even mode values have separate fields but are staged on the same pending circuit
        /// as the other line parameters.
        /// </summary>
        public uint SetEmbeddingDeEmbedding4pTransmissionImpedanceOdd(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, double impedanceinOhms)
        {
            UInt32 status = 0;
            NIVNAProduct niVNAproduct = NIVNAProduct.Unassigned;
            try
            {
                status = bridge.ValidateSession(sessionId, out niVNAproduct);
                if (niVNAproduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                }
                if (status == (uint)ERROR_CODES.NO_ERROR)
                {
                    CreateEmbedDeEmbedCircuitClassObjectifNull(sessionObject);
                    if (circuitId != EmbedDeEmbedCicuit.CircuitId)
                    {
                        EmbedDeEmbedCicuit.CircuitId = circuitId;
                    }
                    // ImpedanceOdd is a separate field from LineImpedance. Setting one leaves the
                    // other unchanged, and both travel with the circuit at the next line Add.
                    EmbedDeEmbedCicuit.ImpedanceOdd = impedanceinOhms;
                }
                return status;
            }

            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads ImpedanceOdd from the first committed circuit with this id, whatever its type. A
        /// circuit committed without odd-mode staging returns the blank-circuit value.
        /// </summary>
        public uint GetEmbeddingDeEmbedding4pTransmissionImpedanceOdd(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, ref double impedanceinOhms)
        {
            UInt32 status = 0;
            NIVNAProduct niVNAproduct = NIVNAProduct.Unassigned;
            AC_MiddleTierPublic.PostProcessing.IEdeCircuit EmbedDeEmbedCicuit = sessionObject.TRApp.EmbeddingDeembedding.GetBlankCircuit();
            try
            {
                status = bridge.ValidateSession(sessionId, out niVNAproduct);

                if (niVNAproduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                }
                if (status == (uint)ERROR_CODES.NO_ERROR)
                {
                    if (GetEdemCircuit(sessionObject, circuitId, ref EmbedDeEmbedCicuit) == false)
                    {
                        status = (uint)ERROR_CODES.DEEMBEDDING_FAILED_TO_GET_CIRCUIT;
                    }
                    else
                        impedanceinOhms = EmbedDeEmbedCicuit.ImpedanceOdd;
                }

                return status;
            }

            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Even-mode impedance goes to ImpedanceEven on the same pending circuit. The odd and even
        /// setters can be called in any order before the line Add.
        /// </summary>
        public uint SetEmbeddingDeEmbedding4pTransmissionImpedanceEven(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, double impedanceinOhms)
        {
            UInt32 status = 0;
            NIVNAProduct niVNAproduct = NIVNAProduct.Unassigned;
            try
            {
                status = bridge.ValidateSession(sessionId, out niVNAproduct);
                if (niVNAproduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                }
                if (status == (uint)ERROR_CODES.NO_ERROR)
                {
                    CreateEmbedDeEmbedCircuitClassObjectifNull(sessionObject);

                    if (circuitId != EmbedDeEmbedCicuit.CircuitId)
                    {
                        EmbedDeEmbedCicuit.CircuitId = circuitId;
                    }
                    EmbedDeEmbedCicuit.ImpedanceEven = impedanceinOhms;
                }

                return status;
            }

            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Returns ImpedanceEven. Like the odd getter, it has no fallback to the pending circuit.
        /// </summary>
        public uint GetEmbeddingDeEmbedding4pTransmissionImpedanceEven(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, ref double impedanceinOhms)
        {
            UInt32 status = 0;
            NIVNAProduct niVNAproduct = NIVNAProduct.Unassigned;
            AC_MiddleTierPublic.PostProcessing.IEdeCircuit EmbedDeEmbedCicuit = sessionObject.TRApp.EmbeddingDeembedding.GetBlankCircuit();
            try
            {
                status = bridge.ValidateSession(sessionId, out niVNAproduct);
                if (niVNAproduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                }
                if (status == (uint)ERROR_CODES.NO_ERROR)
                {
                    if (GetEdemCircuit(sessionObject, circuitId, ref EmbedDeEmbedCicuit) == false)
                    {
                        status = (uint)ERROR_CODES.DEEMBEDDING_FAILED_TO_GET_CIRCUIT;
                    }
                    else
                        impedanceinOhms = EmbedDeEmbedCicuit.ImpedanceEven;
                }

                return status;
            }

            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Stages LossOdd, independently of LineLoss and LossEven.
        /// </summary>
        public uint SetEmbeddingDeEmbedding4pTransmissionLineLossOdd(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, double lossindBpermm)
        {
            UInt32 status = 0;
            NIVNAProduct niVNAproduct = NIVNAProduct.Unassigned;
            try
            {
                status = bridge.ValidateSession(sessionId, out niVNAproduct);

                if (niVNAproduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                }
                if (status == (uint)ERROR_CODES.NO_ERROR)
                {
                    CreateEmbedDeEmbedCircuitClassObjectifNull(sessionObject);
                    if (circuitId != EmbedDeEmbedCicuit.CircuitId)
                    {
                        EmbedDeEmbedCicuit.CircuitId = circuitId;
                    }
                    EmbedDeEmbedCicuit.LossOdd = lossindBpermm;
                }

                return status;
            }

            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads LossOdd from the committed circuit with this id. The ref argument is untouched
        /// when no circuit has that id.
        /// </summary>
        public uint GetEmbeddingDeEmbedding4pTransmissionLineLossOdd(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, ref double lossindBpermm)
        {
            UInt32 status = 0;
            NIVNAProduct niVNAproduct = NIVNAProduct.Unassigned;
            AC_MiddleTierPublic.PostProcessing.IEdeCircuit EmbedDeEmbedCicuit = sessionObject.TRApp.EmbeddingDeembedding.GetBlankCircuit();
            try
            {
                status = bridge.ValidateSession(sessionId, out niVNAproduct);
                if (niVNAproduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                }
                if (status == (uint)ERROR_CODES.NO_ERROR)
                {
                    if (GetEdemCircuit(sessionObject, circuitId, ref EmbedDeEmbedCicuit) == false)
                    {
                        status = (uint)ERROR_CODES.DEEMBEDDING_FAILED_TO_GET_CIRCUIT;
                    }
                    else
                        lossindBpermm = EmbedDeEmbedCicuit.LossOdd;
                }

                return status;
            }

            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Stages LossEven. A later call on the same pending circuit overwrites it, and the last
        /// value before the line Add is the one committed.
        /// </summary>
        public uint SetEmbeddingDeEmbedding4pTransmissionLineLossEven(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, double lossindBpermm)
        {
            UInt32 status = 0;
            NIVNAProduct niVNAproduct = NIVNAProduct.Unassigned;
            try
            {
                status = bridge.ValidateSession(sessionId, out niVNAproduct);

                if (niVNAproduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                }
                if (status == (uint)ERROR_CODES.NO_ERROR)
                {
                    CreateEmbedDeEmbedCircuitClassObjectifNull(sessionObject);
                    if (circuitId != EmbedDeEmbedCicuit.CircuitId)
                    {
                        EmbedDeEmbedCicuit.CircuitId = circuitId;
                    }
                    EmbedDeEmbedCicuit.LossEven = lossindBpermm;
                }

                return status;
            }

            catch (Exception)
            {
                throw;
            }
        } 
        
        /// <summary>
        /// Reads LossEven back from the first committed circuit with this id.
        /// </summary>
        public uint GetEmbeddingDeEmbedding4pTransmissionLineLossEven(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, ref double lossindBpermm)
        {
            UInt32 status = 0;
            NIVNAProduct niVNAproduct = NIVNAProduct.Unassigned;
            AC_MiddleTierPublic.PostProcessing.IEdeCircuit EmbedDeEmbedCicuit = sessionObject.TRApp.EmbeddingDeembedding.GetBlankCircuit();
            try
            {
                status = bridge.ValidateSession(sessionId, out niVNAproduct);
                if (niVNAproduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                }
                if (status == (uint)ERROR_CODES.NO_ERROR)
                {
                    if (GetEdemCircuit(sessionObject, circuitId, ref EmbedDeEmbedCicuit) == false)
                    {
                        status = (uint)ERROR_CODES.DEEMBEDDING_FAILED_TO_GET_CIRCUIT;
                    }
                    else
                        lossindBpermm = EmbedDeEmbedCicuit.LossEven;
                }

                return status;
            }

            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Same preset rule as the 2-port dielectric setter: 0 to 3 are presets, 4 takes
        /// dielectricOtherValue. The result is written to the odd-mode field.
        /// </summary>
        public uint SetEmbeddingDeEmbedding4pTransmissionLineDielectricOdd(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, Int16 dielectric, double dielectricOtherValue)
        {
            UInt32 status = 0;
            NIVNAProduct niVNAproduct = NIVNAProduct.Unassigned;
            
            // Starts at 0 and is filled by GetDielectricValue for codes 0 to 3 before being copied
            // to the odd-mode field.
            double dielectricVal = 0;
            
            try
            {
                status = bridge.ValidateSession(sessionId, out niVNAproduct);

                if (niVNAproduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                }
                if (status == (uint)ERROR_CODES.NO_ERROR)
                {
                    CreateEmbedDeEmbedCircuitClassObjectifNull(sessionObject);
                    if (circuitId != EmbedDeEmbedCicuit.CircuitId)
                    {
                        EmbedDeEmbedCicuit.CircuitId = circuitId;
                    }

                    if (4 != dielectric)
                    {
                        GetDielectricValue(dielectric, ref dielectricVal);
                        // Writes only the odd-mode field. RelDielectric and RelDieletricEven keep
                        // whatever was staged before.
                        EmbedDeEmbedCicuit.RelDieletricOdd = dielectricVal;
                    }
                    else
                    {
                        EmbedDeEmbedCicuit.RelDieletricOdd = dielectricOtherValue;
                    }
                }
                return status;
            }

            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Odd-mode counterpart of the 2-port dielectric getter, reading RelDieletricOdd. A preset
        /// value yields its code and leaves dielectricOtherValue as passed.
        /// </summary>
        public uint GetEmbeddingDeEmbedding4pTransmissionLineDielectricOdd(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, ref Int16 dielectric, ref double dielectricOtherValue)
        {
            UInt32 status = 0;
            NIVNAProduct niVNAproduct = NIVNAProduct.Unassigned;
            AC_MiddleTierPublic.PostProcessing.IEdeCircuit EmbedDeEmbedCicuit = sessionObject.TRApp.EmbeddingDeembedding.GetBlankCircuit();
            AC_MiddleTierPublic.MTEnum.DielectricEnum dielectricEnum = AC_MiddleTierPublic.MTEnum.DielectricEnum.Vac;
            try
            {
                status = bridge.ValidateSession(sessionId, out niVNAproduct);

                if (niVNAproduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                }
                if (status == (uint)ERROR_CODES.NO_ERROR)
                {
                    if (GetEdemCircuit(sessionObject, circuitId, ref EmbedDeEmbedCicuit) == false)
                    {
                        status = (uint)ERROR_CODES.DEEMBEDDING_FAILED_TO_GET_CIRCUIT;
                    }
                    else
                    {
                        // Uses exact comparison against preset constants, as in the 2-port getter;
                        // any non-preset value reports code 4.
                        GetDielectricName(EmbedDeEmbedCicuit.RelDieletricOdd, ref dielectricEnum, ref dielectric);
                        if (4 == dielectric)
                        {
                            dielectricOtherValue = EmbedDeEmbedCicuit.RelDieletricOdd;
                        }
                    }
                }

                return status;
            }

            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Same preset rule again, writing the even-mode field. The odd and even dielectrics may
        /// use different codes on the same circuit.
        /// </summary>
        public uint SetEmbeddingDeEmbedding4pTransmissionLineDielectricEven(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, Int16 dielectric, double dielectricOtherValue)
        {
            UInt32 status = 0;
            NIVNAProduct niVNAproduct = NIVNAProduct.Unassigned;

            double dielectricVal = 0;
            
            try
            {
                status = bridge.ValidateSession(sessionId, out niVNAproduct);

                if (niVNAproduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                }
                if (status == (uint)ERROR_CODES.NO_ERROR)
                {
                    CreateEmbedDeEmbedCircuitClassObjectifNull(sessionObject);
                    if (circuitId != EmbedDeEmbedCicuit.CircuitId)
                    {
                        EmbedDeEmbedCicuit.CircuitId = circuitId;
                    }

                    if (4 != dielectric)
                    {
                        GetDielectricValue(dielectric, ref dielectricVal);
                        EmbedDeEmbedCicuit.RelDieletricEven = dielectricVal;
                    }
                    else
                    {
                        EmbedDeEmbedCicuit.RelDieletricEven = dielectricOtherValue;
                    }
                }
                return status;
            }

            catch (Exception)
            {
                throw;
            }  
        }

        /// <summary>
        /// Reads RelDieletricEven and converts it back to a code. For example, a stored 1.000649
        /// reports code 0, and a stored 3.5 reports code 4 with 3.5 in dielectricOtherValue.
        /// </summary>
        public uint GetEmbeddingDeEmbedding4pTransmissionLineDielectricEven(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, ref Int16 dielectric, ref double dielectricOtherValue)
        {
            UInt32 status = 0;
            NIVNAProduct niVNAproduct = NIVNAProduct.Unassigned;
            AC_MiddleTierPublic.PostProcessing.IEdeCircuit EmbedDeEmbedCicuit = sessionObject.TRApp.EmbeddingDeembedding.GetBlankCircuit();
            AC_MiddleTierPublic.MTEnum.DielectricEnum dielectricEnum = AC_MiddleTierPublic.MTEnum.DielectricEnum.Vac;
            try
            {
                status = bridge.ValidateSession(sessionId, out niVNAproduct);

                if (niVNAproduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                }
                if (status == (uint)ERROR_CODES.NO_ERROR)
                {
                    if (GetEdemCircuit(sessionObject, circuitId, ref EmbedDeEmbedCicuit) == false)
                    {
                        status = (uint)ERROR_CODES.DEEMBEDDING_FAILED_TO_GET_CIRCUIT;
                    }
                    else
                    {
                        GetDielectricName(EmbedDeEmbedCicuit.RelDieletricEven, ref dielectricEnum, ref dielectric);
                        if (4 == dielectric)
                        {
                            dielectricOtherValue = EmbedDeEmbedCicuit.RelDieletricEven;
                        }
                    }
                }
                return status;
            }

            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Like the 2-port line Add, this keeps values already staged on the pending circuit and
        /// commits them with the 4-port lossless line type.
        /// </summary>
        public uint Add4pEmbeddingDeEmbeddingTransLineNetwork(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, Int16 portNumber, Int16 emdebOrDeembed)
        {
            UInt32 status = 0;
            bool inRange = false;
            try
            {
                status = ValidatePortNumber4p(bridge, sessionId, portNumber);

                if (ERROR_CODES.NO_ERROR == (ERROR_CODES)status)
                {
                    // The same pending circuit stages both 2-port and 4-port line values, so any
                    // LineImpedance, LineLoss or RelDielectric staged beforehand is committed with
                    // this 4-port line too.
                    CreateEmbedDeEmbedCircuitClassObjectifNull(sessionObject);
                    if (null != EmbedDeEmbedCicuit)
                    {
                        EmbedDeEmbedCicuit.EmbedType = ConvertEmbedDeEmbedNumberToEnum(emdebOrDeembed);
                        EmbedDeEmbedCicuit.CalPort = ConvertPortNumbertoCalPort(portNumber, out inRange);
                        if (false == inRange)
                        {
                            status = (uint)ERROR_CODES.INVALID_ARGS;
                        }
                        EmbedDeEmbedCicuit.CircuitId = circuitId;
                        EmbedDeEmbedCicuit.CircuitType = AC_MiddleTierPublic.MTEnum.CircuitType.T_4P_Lossless;                        
                        

                        sessionObject.TRApp.EmbeddingDeembedding.AddEdeCircuit(EmbedDeEmbedCicuit);
                        EmbedDeEmbedCicuit = null; 
                    }
                    else
                    {
                        status = (uint)ERROR_CODES.INVALID_ARGS;
                    }
                }

                return status;
            }
            catch (Exception)
            {
                throw;
            }
        }   

        //EMBEDDING DEEMBEDDING Functions        
        public uint LoadEmbeddingDeEmbeddingS4PFile(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, string s4pFileNameWithPath)
        {
            // Unlike the S2P Load, this keeps the pending circuit. Port reassignments,
            // transmission-term settings and ignored terms staged by the 4ps4p methods are
            // committed with the file, along with any line values still staged.
            UInt32 status = 0;
            NIVNAProduct niVNAproduct = NIVNAProduct.Unassigned;            
            try
            {
                status = bridge.ValidateSession(sessionId, out niVNAproduct);

                if (niVNAproduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                }
                if (status == (uint)ERROR_CODES.NO_ERROR)
                {
                    CreateEmbedDeEmbedCircuitClassObjectifNull(sessionObject);
                    if (circuitId != EmbedDeEmbedCicuit.CircuitId)
                    {
                        EmbedDeEmbedCicuit.CircuitId = circuitId;
                    }
                    // EmbedType and CalPort are not set here, so they keep whatever the pending
                    // circuit already holds.
                    EmbedDeEmbedCicuit.CircuitType = AC_MiddleTierPublic.MTEnum.CircuitType.S4P;
                    // The S4P path is stored in the same S2PFileSpec field used for S2P files;
                    // CircuitType distinguishes the two.
                    EmbedDeEmbedCicuit.S2PFileSpec = s4pFileNameWithPath;

                    sessionObject.TRApp.EmbeddingDeembedding.AddEdeCircuit(EmbedDeEmbedCicuit);
                    // After the commit, the next S4P file needs its reassignments and ignored
                    // terms staged again from scratch.
                    EmbedDeEmbedCicuit = null; 
                }

                return status;
            }
            catch (Exception)
            {
                throw;
            }
        }        

        /// <summary>
        /// Stages a port remapping for an S4P circuit: the entry for portNumber is set to
        /// reassignedPort. This must be staged before LoadEmbeddingDeEmbeddingS4PFile, which
        /// commits the pending circuit.
        /// </summary>
        public uint ReassignEmbeddingDeEmbedding4ps4pPort(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, Int16 portNumber, Int16 reassignedPort)
        {
            UInt32 status = 0;
            NIVNAProduct niVNAproduct = NIVNAProduct.Unassigned;  
            // Both locals start at PORT34 only to satisfy the ref calls.
            // GetAppropriatePortNumberEnum fills them on success, and a failed conversion returns
            // before they are used.
            AC_MiddleTierPublic.MTEnum.PortNumberEnum     service_port            = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT34;
            AC_MiddleTierPublic.MTEnum.PortNumberEnum     reassignedPortNumberEnum  = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT34;
            
            try
            {
                status = bridge.ValidateSession(sessionId, out niVNAproduct);

                if (niVNAproduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                }
                if (status == (uint)ERROR_CODES.NO_ERROR)
                {
                    CreateEmbedDeEmbedCircuitClassObjectifNull(sessionObject);
                    // This re-tag runs before the port conversions below, so even a call they
                    // reject moves the pending circuit to this id.
                    if (circuitId != EmbedDeEmbedCicuit.CircuitId)
                    {
                        EmbedDeEmbedCicuit.CircuitId = circuitId;
                    }

                    // Both port numbers must convert to PortNumberEnum values; if either fails,
                    // the mapping is left unchanged and an error is returned.
                    if (ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref service_port))
                    {
                        if (!ConversionFunctions.GetAppropriatePortNumberEnum((uint)reassignedPort, ref reassignedPortNumberEnum))
                        {
                            return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                        }
                    }
                    else
                    {
                        return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                    }
                    // Indexed by the converted source port. A second call for the same port
                    // replaces its target, while calls for different ports add up on the pending
                    // circuit.
                    EmbedDeEmbedCicuit.S4PPortsAssignment[service_port] = reassignedPortNumberEnum;    
                }
                return status;
            }
            catch (Exception)
            {
                throw;
            }
        }
  
        /// <summary>
        /// Stages the transmission-term setting. The Int16 is cast to UInt16, so a negative
        /// argument wraps to a large value; for example, -1 becomes 65535.
        /// </summary>
        public uint SetEmbeddingDeEmbedding4ps4pTransmissionTermsTo(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, Int16 transmissionTermsSetting)
        {
            UInt32 status = 0;
            NIVNAProduct niVNAproduct = NIVNAProduct.Unassigned;
            try
            {
                status = bridge.ValidateSession(sessionId, out niVNAproduct);

                if (niVNAproduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                }
                if (status == (uint)ERROR_CODES.NO_ERROR)
                {
                    CreateEmbedDeEmbedCircuitClassObjectifNull(sessionObject);
                    if (circuitId != EmbedDeEmbedCicuit.CircuitId)
                    {
                        EmbedDeEmbedCicuit.CircuitId = circuitId;
                    }
                    // Values from 0 to 32767 keep their value under the cast; for example, 2 is
                    // stored as 2.
                    EmbedDeEmbedCicuit.S4PTransmissionTermSetTo = (UInt16)transmissionTermsSetting; 
                }
                return status;
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Marks one S-parameter term to be ignored on the pending circuit. Calls accumulate, and
        /// nothing here clears a mark once set.
        /// </summary>
        public uint SetEmbeddingDeEmbedding4ps4pSParametertoIgnore(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, int circuitId, UInt32 sParamtoIgnore)
        {
            // A term marked here stays on the pending circuit until the next S4P Load commits it.
            // After that, a new blank circuit starts with its own ignore set.
            UInt32 status = 0;
            NIVNAProduct niVNAproduct = NIVNAProduct.Unassigned;
            
            try
            {
                status = bridge.ValidateSession(sessionId, out niVNAproduct);

                if (niVNAproduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ERROR_CODES.NIVNAPRODUCT_NOT_ASSIGNED;
                }
                if (status == (uint)ERROR_CODES.NO_ERROR)
                {
                    CreateEmbedDeEmbedCircuitClassObjectifNull(sessionObject);
                    if (circuitId != EmbedDeEmbedCicuit.CircuitId)
                    {
                        EmbedDeEmbedCicuit.CircuitId = circuitId;
                    }
                    // The argument is first translated by GetAppropSparam, so an unlisted code
                    // marks S11.
                    EmbedDeEmbedCicuit.IsS4PTermsIgnore[GetAppropSparam(sParamtoIgnore)] = true;                   
   
                    
                }
                return status;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Translates the caller's numeric code to an S-parameter term. The codes are not in row or
        /// column order, so the table must be kept as written. Any code not listed falls back to
        /// S11.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.SparamSXPEnum GetAppropSparam(UInt32 sParam)
        {
            // S11 is both the starting value and the result for code 0, so an unlisted code cannot
            // be told apart from 0 afterwards.
            AC_MiddleTierPublic.MTEnum.SparamSXPEnum sParamSXPEnum = AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S11;
            
            // For example, code 3 gives S21 and code 8 gives S13, while code 2, which has no case,
            // falls to the default and gives S11.
            switch (sParam)
            {
                case (UInt32)0:
                    sParamSXPEnum = AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S11;
                    break;
                case (UInt32)3:
                    sParamSXPEnum = AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S21;
                    break;
                case (UInt32)5:
                    sParamSXPEnum = AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S31;
                    break;
                case (UInt32)10:
                    sParamSXPEnum = AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S41;
                    break;
                case (UInt32)1:
                    sParamSXPEnum = AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S12;
                    break;
                case (UInt32)4:
                    sParamSXPEnum = AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S22;
                    break;
                case (UInt32)6:
                    sParamSXPEnum = AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S32;
                    break;
                case (UInt32)11:
                    sParamSXPEnum = AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S42;
                    break;
                case (UInt32)8:
                    sParamSXPEnum = AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S13;
                    break;
                case (UInt32)9:
                    sParamSXPEnum = AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S23;
                    break;
                case (UInt32)7:
                    sParamSXPEnum = AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S33;
                    break;
                case (UInt32)12:
                    sParamSXPEnum = AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S43;
                    break;
                case (UInt32)13:
                    sParamSXPEnum = AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S14;
                    break;
                case (UInt32)14:
                    sParamSXPEnum = AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S24;
                    break;
                case (UInt32)15:
                    sParamSXPEnum = AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S34;
                    break;
                case (UInt32)16:
                    sParamSXPEnum = AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S44;
                    break;              
                default:
                    break;       
            } 
            return sParamSXPEnum;
        }
        
        //CAL and Generic 
        public static AC_MiddleTierPublic.MTEnum.CalPort ConvertPortNumbertoCalPort(Int16 portNumber, out bool inRange)
        {
            // Public static and touches no instance state. inRange starts true and only the
            // default case clears it: PORT_23 gives Port23 with true, while an unlisted value
            // gives GenericCal with false.
            inRange = true;
            AC_MiddleTierPublic.MTEnum.CalPort copper4PCal = AC_MiddleTierPublic.MTEnum.CalPort.GenericCal;
            switch (portNumber)
            {
                case (Int16)PortNumber.PORT1:
                    copper4PCal = AC_MiddleTierPublic.MTEnum.CalPort.Port1;                    
                    break;
                case (Int16)PortNumber.PORT2:
                    copper4PCal = AC_MiddleTierPublic.MTEnum.CalPort.Port2;                    
                    break;
                case (Int16)PortNumber.PORT3:
                    copper4PCal = AC_MiddleTierPublic.MTEnum.CalPort.Port3;                    
                    break;
                case (Int16)PortNumber.PORT4:
                    copper4PCal = AC_MiddleTierPublic.MTEnum.CalPort.Port4;                    
                    break;
                case (Int16)PortNumber.PORT_12:
                    copper4PCal = AC_MiddleTierPublic.MTEnum.CalPort.Port12;
                    break;
                case (Int16)PortNumber.PORT_13:
                    copper4PCal = AC_MiddleTierPublic.MTEnum.CalPort.Port13;
                    break;
                case (Int16)PortNumber.PORT_14:
                    copper4PCal = AC_MiddleTierPublic.MTEnum.CalPort.Port14;
                    break;       
                case (Int16)PortNumber.PORT_23:
                    copper4PCal = AC_MiddleTierPublic.MTEnum.CalPort.Port23;
                    break;
                case (Int16)PortNumber.PORT_24:
                    copper4PCal = AC_MiddleTierPublic.MTEnum.CalPort.Port24;
                    break;
                case (Int16)PortNumber.PORT_34:
                    copper4PCal = AC_MiddleTierPublic.MTEnum.CalPort.Port34;
                    break;

                default:
                    inRange = false; 
                    break;
            }
            return copper4PCal;
        }

        /// <summary>
        /// Code 1 means embedding. Code 2 and every other value map to de-embedding.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.EmbedType ConvertEmbedDeEmbedNumberToEnum(Int16 embedDeEmbed)
        {
            // For example, 1 gives FBEmbedding, while 2 and 0 both give FBDeembedding, so the two
            // later branches return the same value.
            if (1 == embedDeEmbed)
            {
                return AC_MiddleTierPublic.MTEnum.EmbedType.FBEmbedding ;
            }
            else if (2 == embedDeEmbed)
            {
                return AC_MiddleTierPublic.MTEnum.EmbedType.FBDeembedding;  
            }     
            return AC_MiddleTierPublic.MTEnum.EmbedType.FBDeembedding;
        }

        /// <summary>
        /// Reverse of the conversion above, except that unknown enum values map to 1.
        /// </summary>
        private Int16 ConvertEmbedDeEmbedEnumtoNumber(AC_MiddleTierPublic.MTEnum.EmbedType embedDeEmbed)
        {
            // Round trip: code 1 becomes FBEmbedding and then 1 again, and code 2 becomes
            // FBDeembedding and then 2. Code 0 becomes FBDeembedding and comes back as 2.
            Int16 embedDeEmbedNumber = 0;
            switch (embedDeEmbed)
            {
                    
                case AC_MiddleTierPublic.MTEnum.EmbedType.FBDeembedding:                   
                    embedDeEmbedNumber = 2;
                    break;
                case AC_MiddleTierPublic.MTEnum.EmbedType.FBEmbedding :
                    embedDeEmbedNumber = 1;
                    break;

                default:
                    embedDeEmbedNumber = 1;
                    break;
            }
            return embedDeEmbedNumber;
        }        

        /// <summary>
        /// Only creates a circuit when none is pending, so successive setters keep adding to the
        /// same staged circuit.
        /// </summary>
        private void CreateEmbedDeEmbedCircuitClassObjectifNull(ISessionObj sessionObject)
        {
            // This null test is what separates staging from committing. Add and Load methods set
            // the field to null after AddEdeCircuit, and the lumped Adds and the S2P Load set it
            // to null before calling here to force a fresh circuit.
            if (null == EmbedDeEmbedCicuit)
            {
                EmbedDeEmbedCicuit = sessionObject.TRApp.EmbeddingDeembedding.GetBlankCircuit();
            }
        }

        /// <summary>
        /// Preset table for dielectric codes 0 to 3. These literals must match GetDielectricName
        /// exactly, because reading back relies on exact floating-point equality. An unknown code
        /// returns false and leaves dielectricVal unchanged.
        /// </summary>
        private bool GetDielectricValue(Int16 dielectric, ref double dielectricVal)
        {
            bool success = true;
            // For example, code 2 stores 2.1 and returns true, while code 7 returns false and
            // leaves dielectricVal at its previous value.
            switch (dielectric)
            {
                case 0:
                    dielectricVal = 1.000649;
                    break;
                case 1:
                    dielectricVal = 2.26;
                    break;
                case 2:
                    dielectricVal = 2.1;
                    break;
                case 3:
                    dielectricVal = 1.69;
                    break;
                default:
                    success = false;
                    break;
            }
            return success;
        }
        /// <summary>
        /// Inverse of the preset table. Any value that is not exactly one of the preset literals
        /// reports Custom (code 4). The result is always true.
        /// </summary>
        private bool GetDielectricName(double dielectricValue, ref AC_MiddleTierPublic.MTEnum.DielectricEnum dielectricEnum, ref Int16 dielectricEnumValue)
        {
            bool success = true;
            // For example, 2.26 gives Teflon and code 1, while 2.25 falls through every test and
            // gives Custom and code 4.
            if (1.000649 == dielectricValue)
            {
                dielectricEnum = AC_MiddleTierPublic.MTEnum.DielectricEnum.Vac;
                dielectricEnumValue = 0;
            }
            else if (2.26 == dielectricValue)
            {
                dielectricEnum = AC_MiddleTierPublic.MTEnum.DielectricEnum.Teflon;
                dielectricEnumValue = 1;
            }
            else if (2.1 == dielectricValue)
            {
                dielectricEnum = AC_MiddleTierPublic.MTEnum.DielectricEnum.Polyethylene;
                dielectricEnumValue = 2;
            }
            else if (1.69 == dielectricValue)
            {
                dielectricEnum = AC_MiddleTierPublic.MTEnum.DielectricEnum.FR4;
                dielectricEnumValue = 3;
            }
            else
            {
                dielectricEnum = AC_MiddleTierPublic.MTEnum.DielectricEnum.Custom;
                dielectricEnumValue = 4;
            }

            return success;
        }

        /// <summary>
        /// Linear search of the committed list for the first circuit with the given id. With
        /// duplicate ids only the earliest is found, and on an empty list or no match the ref
        /// argument is left unchanged.
        /// </summary>
        private bool GetEdemCircuit(ISessionObj sessionObject, int circuitId, ref AC_MiddleTierPublic.PostProcessing.IEdeCircuit edemCircuit)
        {
            bool found = false;
            // An empty list returns false at once without taking a blank circuit.
            if (sessionObject.TRApp.EmbeddingDeembedding.EmbedList.Count > 0)
            {
                // The blank circuit is overwritten on the first loop pass. It only gives the loop
                // variable a starting value.
                AC_MiddleTierPublic.PostProcessing.IEdeCircuit edeCircuit = sessionObject.TRApp.EmbeddingDeembedding.GetBlankCircuit();
                // Count is re-read on every pass, and each element is taken by index rather than
                // enumerated.
                for (int i = 0; i < sessionObject.TRApp.EmbeddingDeembedding.EmbedList.Count; ++i)
                {
                    edeCircuit = sessionObject.TRApp.EmbeddingDeembedding.EmbedList[i];
                    // First match wins. With ids 2, 5, 2 in that order, a search for 2 returns the
                    // element at index 0 and the later one is never reached.
                    if (edeCircuit.CircuitId == circuitId)
                    {
                        found = true;
                        edemCircuit = edeCircuit;
                        break;
                    }
                }

                if (found == false)
                {
                    return false;
                }

                return true;
            }
            return false;
        }

        #endregion       
    }
}
