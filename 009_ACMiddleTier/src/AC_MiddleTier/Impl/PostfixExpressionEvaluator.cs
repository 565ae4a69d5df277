/*
 * Walks a postfix queue from EquationValidator and builds the numbered sub-equations shown in the
 * editor tree. Operand names go onto a stack; each operator or function pops its argument count,
 * turns the names into Operand objects through PopulateOperand, and pushes a resultN placeholder
 * that later steps read back as a SUB_EQUATION reference to key N. Keys follow queue order, so
 * inner steps get lower keys than the steps that use them. When a subset function appears, its
 * arguments are checked as soon as it is built, and after the whole queue is read every other
 * vector is checked to have the same point count.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace AC_MiddleTier.Impl
{
    // This class evaluates the given queue (in Postfix notation) and 
    // generates sub-equations for the equation which will be displayed in the 
    // Tree-Detailed view of equation editor.It evaluates the queue from left
    // to right, and uses stack methods in the evaluation algorithm.
    internal class PostfixExpressionEvaluator
    {
        private readonly OperatorsDirectory opsDir;
        private readonly FunctionsDirectory funcDir;
        public PostfixExpressionEvaluator()
        {
            opsDir = new OperatorsDirectory();
            funcDir = new FunctionsDirectory();
        }
        /// <summary>
        /// errMsg is tested with Equals after each operand, so it must come in non-null; a
        /// non-empty value ends the walk after the first operand. The queue is dequeued, so the
        /// caller's queue is empty afterwards.
        /// </summary>
        public Dictionary<int, AC_MiddleTierPublic.IEquationEditorSubEquation> GenerateSubEquations(Queue equationQueue, ref string errMsg, AC_MiddleTierPublic.MTEnum.ChannelEnum channelNum)
        {
            // Keys run 0, 1, 2 in creation order, e.g. queue a b + c * gives key 0 for a+b and key
            // 1 for result0*c.
            Dictionary<int, AC_MiddleTierPublic.IEquationEditorSubEquation> subEquations = new Dictionary<int, AC_MiddleTierPublic.IEquationEditorSubEquation>();
            Stack operatorOrFuncStack = new Stack();
            int subEqnCount = 0;
            // numPoints keeps the point count of the last subset validated;
            // subsetVectorArgSubEqnsIndexList holds the keys of sub-equations under a subset's
            // vector argument, which the final point check skips.
            bool isSubsetSubEqnExists = false;
            int numPoints = 0;
            List<int> subsetVectorArgSubEqnsIndexList = new List<int>();
            while (equationQueue.Count > 0)
            {
                string item = equationQueue.Dequeue().ToString();
                if (opsDir.Operators.Contains(item) || funcDir.Functions.Contains(item))
                {
                    int numOperandsPushed = 0, numOperandsReqd = 0;
                    Stack operandStack = new Stack();
                    EquationEditorSubEquation subEq = new EquationEditorSubEquation();
                    subEq.Operation = item;
                    if (opsDir.Operators.Contains(item))
                    {
                        numOperandsReqd = opsDir.GetNumOperandsRequired(item);
                    }
                    else
                    {
                        // Function tokens keep their trailing '(' in the queue; the stored
                        // Operation drops it, while funcDir lookups still use the full token.
                        subEq.Operation = (item.TrimEnd('('));
                        numOperandsReqd = funcDir.GetNumOperandsRequired(item);
                    }
                    // Takes up to the required count; with fewer names on the stack it takes what
                    // is there and the sub-equation gets fewer operands.
                    while (operatorOrFuncStack.Count > 0 && numOperandsPushed < numOperandsReqd)
                    {
                        // Passing through a second stack restores left-to-right order, e.g. for
                        // a-b the top b is popped first here, and a is added to Operands first
                        // below.
                        operandStack.Push(operatorOrFuncStack.Pop());
                        ++numOperandsPushed;
                    }
                    while (operandStack.Count > 0 && numOperandsReqd > 0)
                    {
                        string operandName = operandStack.Pop().ToString();
                        Operand operand = new Operand();

                        PopulateOperand(ref operand, operandName, ref errMsg,channelNum);
                        // These functions accept only one plain trace or memory trace: any
                        // argument whose Index is not -1 or whose type is neither of those sets
                        // the error.
                        if (subEq.Operation.Equals("mrkx") || subEq.Operation.Equals("mrky") || subEq.Operation.Equals("xaxisarray"))
                        {
                            if (operand.Index != -1 || (operand.OperandType != AC_MiddleTierPublic.MTEnum.EquationOperandType.TRACE && operand.OperandType != AC_MiddleTierPublic.MTEnum.EquationOperandType.MEMORY_TRACE))
                            {
                                errMsg = "Function '" + subEq.Operation + "' can only have 1 trace as input argument.";
                            }
                        }
                        // Any message, from PopulateOperand or the check above, stops the walk and
                        // returns the sub-equations built so far, without the current one.
                        if (!errMsg.Equals(string.Empty))
                        {
                            return subEquations;
                        }
                        subEq.Operands.Add(operand);
                        --numOperandsReqd;
                    }
                    // subset is checked as soon as its operands are built, so the sub-equations
                    // feeding its arguments are already in the dictionary under lower keys.
                    if (subEq.Operation.Equals("subset"))
                    {
                        isSubsetSubEqnExists = true;

                        ValidateSubsetEquation(subEq, ref errMsg, ref numPoints, subEquations, ref subsetVectorArgSubEqnsIndexList);

                        if (!errMsg.Equals(string.Empty))
                        {
                            return subEquations;
                        }
                    }
                    // result is used to store the operatorOrFunction in the operatorOrFuncStack
                    string result = "result" + subEqnCount;
                    // Later operations pop this name like any operand, and PopulateOperand turns
                    // it into a reference to key subEqnCount.
                    operatorOrFuncStack.Push(result);
                    subEquations.Add(subEqnCount, subEq);
                    ++subEqnCount;
                }
                else
                {
                    // Commas only separate arguments; counts come from the directories, so commas
                    // are dropped.
                    if (!item.Equals(","))
                    {
                        operatorOrFuncStack.Push(item);
                    }
                }
            }
            // used when only 1 operand is passed in Equation Editor
            if (subEquations.Count == 0)
            {
                // With no operator or function the queue held one operand; it becomes key 0 with
                // Operation null and OperationType NONE.
                EquationEditorSubEquation subEq = new EquationEditorSubEquation();
                string operandName = operatorOrFuncStack.Pop().ToString();
                Operand operand = new Operand();
                PopulateOperand(ref operand, operandName, ref errMsg, channelNum);
                subEq.Operands.Add(operand);
                subEquations.Add(subEqnCount, subEq);
            }

            // for subset sub-eq, evaluate num of points for entire equation here
            if (isSubsetSubEqnExists)
            {
                // Runs once after the whole queue, since the other vectors can only be compared
                // once numPoints is known.
                ValidateNumPointsForEntireEquation(subEquations, ref errMsg, numPoints, subsetVectorArgSubEqnsIndexList);
            }
            return subEquations;
        }

#region Validate Subset Sub-Eqn.
        private void ValidateSubsetEquation(EquationEditorSubEquation equation, ref string errMsg, ref int numPoints, Dictionary<int, AC_MiddleTierPublic.IEquationEditorSubEquation> subEquations, ref List<int> subsetVectorArgSubEqnsIndexList)
        {
            // Operands are in argument order: start, stop, then the vector, so three are expected.
            AC_MiddleTierPublic.IOperand startPos = equation.Operands[0];
            AC_MiddleTierPublic.IOperand stopPos = equation.Operands[1];
            AC_MiddleTierPublic.IOperand vectorArg = equation.Operands[2];
            int intStartPos = -1;
            int intStopPos = -1;

            if (CheckIfItemIsVector(startPos.OperandType))
            {
                errMsg = "Invalid start position in the Subset function.";
                return;
            }
            else if (startPos.OperandType == AC_MiddleTierPublic.MTEnum.EquationOperandType.SUB_EQUATION)
            {
                // A signed position such as -3 arrives as the sub-equation 0 3 - built from the
                // validator's inserted 0.
                ValidateSubsetPositionArgEquation(startPos.Index, ref errMsg, subEquations, true);
                if (!errMsg.Equals(string.Empty))
                {
                    return;
                }
            }
            else
            {
                // The float goes through its string form, so only whole numbers parse: 5 gives 5,
                // while 2.5 fails and TryParse leaves intStartPos at 0.
                float startPosVal = startPos.Scalar.Real;
                int.TryParse(startPosVal.ToString(), out intStartPos);
            }

            if (CheckIfItemIsVector(stopPos.OperandType))
            {
                errMsg = "Invalid stop position in the Subset function.";
                return;
            }
            else if (stopPos.OperandType == AC_MiddleTierPublic.MTEnum.EquationOperandType.SUB_EQUATION)
            {
                ValidateSubsetPositionArgEquation(stopPos.Index, ref errMsg, subEquations, false);
                if (!errMsg.Equals(string.Empty))
                {
                    return;
                }
            }
            else
            {
                float stopPosVal = stopPos.Scalar.Real;
                int.TryParse(stopPosVal.ToString(), out intStopPos);
            }

            // The vector argument must be a vector type or a sub-equation that passes the
            // recursive check.
            if (!CheckIfItemIsVector(vectorArg.OperandType) && vectorArg.OperandType != AC_MiddleTierPublic.MTEnum.EquationOperandType.SUB_EQUATION)
            {
                errMsg = "Invalid vector argument in the Subset function.";
                return;
            }
            else if (vectorArg.OperandType == AC_MiddleTierPublic.MTEnum.EquationOperandType.SUB_EQUATION)
            {
                ValidateSubsetVectorArgEquation(equation.Operands[2].Index, ref errMsg, subEquations, ref subsetVectorArgSubEqnsIndexList);
                if (!errMsg.Equals(string.Empty))
                {
                    return;
                }
            }

            // intStartPos stays -1 when the start came from a signed sub-equation, so that case
            // ends here with this message.
            if (intStartPos < 0)
            {
                errMsg = "Start position in the Subset function cannot be less than 0.";
                return;
            }
            if (intStopPos < 0)
            {
                errMsg = "Stop position in the Subset function cannot be less than 0.";
                return;
            }
            // The limit is the active sweep point count of the stop argument's channel; with 201
            // points the highest stop is 200.
            if (intStopPos >= SystemControl.Instance.ChannelCollection[stopPos.ChannelNum].TransmisionReflection.GetActiveSweepNumPoints())
            {
                errMsg = "Stop position in the Subset function cannot exceed the number of points of the Current Channel.";
                return;
            }
            if (intStopPos < intStartPos)
            {
                errMsg = "Stop position in the Subset function cannot be less than the start position.";
                return;
            }

            // The count is inclusive, e.g. start 10 and stop 19 give 10 points; each subset
            // validated overwrites the ref value.
            numPoints = intStopPos - intStartPos + 1;
        }
        private void ValidateSubsetPositionArgEquation(int indexOfSubEqn, ref string errMsg, Dictionary<int, AC_MiddleTierPublic.IEquationEditorSubEquation> subEquations, bool isStartPos)
        {
            // Accepts only the shape a leading sign produces: '+' or '-' whose first operand is
            // the scalar 0 and whose second operand is a scalar.
            int intVal1, intVal2;
            AC_MiddleTierPublic.IEquationEditorSubEquation subEq = new EquationEditorSubEquation();
            subEquations.TryGetValue(indexOfSubEqn, out subEq);
            AC_MiddleTierPublic.IOperand firstOp = subEq.Operands[0];
            AC_MiddleTierPublic.IOperand secondOp = subEq.Operands[1];

            float firstVal = firstOp.Scalar.Real;
            // Same string round trip as the plain positions, so a fractional first value parses as
            // 0.
            int.TryParse(firstVal.ToString(), out intVal1);

            float secondVal = secondOp.Scalar.Real;
            int.TryParse(secondVal.ToString(), out intVal2);

            string argVal = "stop";
            if (isStartPos)
            {
                argVal = "start";
            }

            if (!subEq.Operation.Equals("+") && !subEq.Operation.Equals("-"))
            {
                errMsg = "Invalid " + argVal + " position in the Subset function.";
                return;
            }
            if (firstOp.OperandType != AC_MiddleTierPublic.MTEnum.EquationOperandType.COMPLEX_SCALAR || intVal1 != 0)
            {
                errMsg = "Invalid " + argVal + " position in the Subset function.";
                return;
            }
            if (secondOp.OperandType != AC_MiddleTierPublic.MTEnum.EquationOperandType.COMPLEX_SCALAR)
            {
                errMsg = "Invalid " + argVal + " position in the Subset function.";
                return;
            }
        }
        private void ValidateSubsetVectorArgEquation(int indexOfSubEqn, ref string errMsg, Dictionary<int, AC_MiddleTierPublic.IEquationEditorSubEquation> subEquations, ref List<int> subsetVectorArgSubEqnsIndexList)
        {
            // Recursively checks the tree under a subset's vector argument: each node must be an
            // arithmetic operator or a function other than subset, and at least one of its
            // operands must be a vector or a sub-equation that passes the same check.
            bool isVector = false;
            AC_MiddleTierPublic.IEquationEditorSubEquation subEq = new EquationEditorSubEquation();
            subEquations.TryGetValue(indexOfSubEqn, out subEq);

            string operation = subEq.Operation;
            // Each visited key is recorded before any check, so ValidateNumPointsForEntireEquation
            // skips the whole tree.
            subsetVectorArgSubEqnsIndexList.Add(indexOfSubEqn);
            if (!EquationEditorHelperFunctions.IsArithmeticOperatorPattern(operation))
            {
                // Stored function names lack '(', so it is added back for the directory lookup; a
                // nested subset is rejected.
                if (!funcDir.Functions.Contains(operation + "(") || (funcDir.Functions.Contains(operation + "(") && operation.Equals("subset"))) // functions op also contains '(' so the check
                {
                    errMsg = "Invalid operation in vector argument in the Subset function.";
                    return;
                }
            }

            if (subEq.Operands[0].OperandType == AC_MiddleTierPublic.MTEnum.EquationOperandType.SUB_EQUATION)
            {
                ValidateSubsetVectorArgEquation(subEq.Operands[0].Index, ref errMsg, subEquations, ref subsetVectorArgSubEqnsIndexList);
                if (!errMsg.Equals(string.Empty))
                {
                    return;
                }
                isVector = true;
            }
            else if (CheckIfItemIsVector(subEq.Operands[0].OperandType))
            {
                isVector = true;
            }

            // One-argument functions have a single operand, so the second is read only when
            // present.
            if (subEq.Operands.Count > 1)
            {
                if (subEq.Operands[1].OperandType == AC_MiddleTierPublic.MTEnum.EquationOperandType.SUB_EQUATION)
                {
                    ValidateSubsetVectorArgEquation(subEq.Operands[1].Index, ref errMsg, subEquations, ref subsetVectorArgSubEqnsIndexList);
                    if (!errMsg.Equals(string.Empty))
                    {
                        return;
                    }
                    isVector = true;
                }
                else if (CheckIfItemIsVector(subEq.Operands[1].OperandType))
                {
                    isVector = true;
                }
            }

            if (!isVector)
            {
                errMsg = "Invalid vector argument in the Subset function.";
            }
        }

        private bool CheckIfItemIsVector(AC_MiddleTierPublic.MTEnum.EquationOperandType operandType)
        {
            // Five operand types count as vectors; scalars and sub-equation references do not.
            if (operandType == AC_MiddleTierPublic.MTEnum.EquationOperandType.TRACE ||
                operandType == AC_MiddleTierPublic.MTEnum.EquationOperandType.SPARAMETER ||
                operandType == AC_MiddleTierPublic.MTEnum.EquationOperandType.SNP_PARAMETER ||
                operandType == AC_MiddleTierPublic.MTEnum.EquationOperandType.MEMORY_TRACE ||
                operandType == AC_MiddleTierPublic.MTEnum.EquationOperandType.FREQ_POINTS)
            {
                return true;
            }
            return false;
        }

        private void ValidateNumPointsForEntireEquation(Dictionary<int, AC_MiddleTierPublic.IEquationEditorSubEquation> subEquations, ref string errMsg, int numPoints, List<int> subsetVectorArgSubEqnsIndexList)
        {
            // Every subset must span numPoints points, and every vector operand of the remaining
            // sub-equations must come from a channel sweeping numPoints points; e.g.
            // subset(0,9,x)+y, with y a vector on a 201-point channel, gives numPoints 10, and the
            // '+' step fails because 201 is not 10.
            foreach (KeyValuePair<int, AC_MiddleTierPublic.IEquationEditorSubEquation> kp in subEquations)
            {
                AC_MiddleTierPublic.IEquationEditorSubEquation subEq = kp.Value;
                int index = kp.Key;
                if (subEq.Operation.Equals("subset"))
                {
                    int startPosition;
                    int stopPosition;
                    // Start and stop are re-read with the same string round trip as in
                    // ValidateSubsetEquation.
                    float startPosVal = subEq.Operands[0].Scalar.Real; // for subset fn
                    int.TryParse(startPosVal.ToString(), out startPosition);
                    float stopPosVal = subEq.Operands[1].Scalar.Real;
                    int.TryParse(stopPosVal.ToString(), out stopPosition);

                    int numPts = stopPosition - startPosition + 1;
                    if (numPts != numPoints)
                    {
                        errMsg = "Number of points must be same for all elements of the equation.";
                        return;
                    }
                }
                else
                {
                    // Sub-equations under a subset's vector argument are skipped, since subset
                    // sets their final point count.
                    if (!subsetVectorArgSubEqnsIndexList.Contains(index))
                    {
                        foreach (AC_MiddleTierPublic.IOperand op in subEq.Operands)
                        {
                            AC_MiddleTierPublic.MTEnum.ChannelEnum channelNum = op.ChannelNum;

                            if (CheckIfItemIsVector(op.OperandType))
                            {
                                if (SystemControl.Instance.ChannelCollection[channelNum].TransmisionReflection.GetActiveSweepNumPoints() != numPoints)
                                {
                                    errMsg = "Number of points must be same for all elements of the equation.";
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }
#endregion
        private void PopulateOperand(ref Operand op, string operandName, ref string errMsg,AC_MiddleTierPublic.MTEnum.ChannelEnum channelNum)
        {
            // Reads the channel first because GetChannelNum takes operandName by ref and may
            // shorten it before the type is read; errors land in errMsg for the caller to check.
            op.ChannelNum = EquationEditorHelperFunctions.GetChannelNum(ref operandName,channelNum);
            EquationEditorHelperFunctions.ValidateChannelNumber(op.ChannelNum, ref errMsg,channelNum);
            op.OperandType = EquationEditorHelperFunctions.GetOperandType(operandName);
            switch (op.OperandType)
            {
                case AC_MiddleTierPublic.MTEnum.EquationOperandType.TRACE:
                    op.TraceDataType = EquationEditorHelperFunctions.GetTraceDataType(ref operandName);
                    op.TraceDataUsageType = EquationEditorHelperFunctions.GetTraceDataUsageType(ref operandName);
                    op.TraceName = EquationEditorHelperFunctions.GetTraceName(operandName);
                    break;
                case AC_MiddleTierPublic.MTEnum.EquationOperandType.SPARAMETER:
                    op.Sparameter = EquationEditorHelperFunctions.GetSParameter(operandName);
                    break;
                case AC_MiddleTierPublic.MTEnum.EquationOperandType.COMPLEX_SCALAR:
                    // range only picks the word for the overflow message: a name containing '-'
                    // gets small, any other gets large.
                    string range = "";
                    if (operandName.Contains("-"))
                    {
                        range = "small";
                    }
                    else
                    {
                        range = "large";
                    }
                    if (operandName.Equals("pi"))
                    {
                        op.Scalar = new CenterSpace.NMath.Core.FloatComplex(Math.PI, 0); // PI = 3.14159265358979323846;
                    }
                    else if (operandName.EndsWith("j"))
                    {
                        // A bare j is read as 1j, giving 0 + 1j; 3j gives 0 + 3j.
                        if (operandName.Length == 1)
                        {
                            operandName = operandName.Insert(0, "1");
                        }
                        try
                        {
                            op.Scalar = new CenterSpace.NMath.Core.FloatComplex(0, Convert.ToSingle(operandName.TrimEnd('j'))); // real=0, imaginary= operandName float value
                        }
                        catch (OverflowException)
                        {
                            errMsg = "Component with exponent has too " + range + " value.";
                        }
                    }
                    else if (operandName.StartsWith("j"))
                    {
                        // The leading form works the same way, e.g. j2 gives 0 + 2j.
                        try
                        {
                            op.Scalar = new CenterSpace.NMath.Core.FloatComplex(0, Convert.ToSingle(operandName.TrimStart('j')));
                        }
                        catch (OverflowException)
                        {
                            errMsg = "Component with exponent has too " + range + " value.";
                        }
                    }
                    else
                    {
                        try
                        {
                            // Any other scalar is real only, e.g. 4 gives 4 + 0j.
                            op.Scalar = new CenterSpace.NMath.Core.FloatComplex(Convert.ToSingle(operandName), 0);
                        }
                        catch (OverflowException)
                        {
                            errMsg = "Component with exponent has too " + range + " value.";
                        }
                    }
                    break;
                case AC_MiddleTierPublic.MTEnum.EquationOperandType.MEMORY_TRACE:
                    op.TraceDataType = EquationEditorHelperFunctions.GetMemoryDataType(ref operandName);
                    op.TraceDataUsageType = EquationEditorHelperFunctions.GetTraceDataUsageType(ref operandName);
                    op.MemoryLocation = EquationEditorHelperFunctions.GetMemoryLocation(operandName);
                    break;
                case AC_MiddleTierPublic.MTEnum.EquationOperandType.SNP_PARAMETER:
                    // Drops the first three characters, then the fourth character from the end of
                    // what remains.
                    string sNp = operandName.Remove(0, 3);
                    op.SnPParameter = sNp.Remove(sNp.Length - 4, 1);
                    break;
                case AC_MiddleTierPublic.MTEnum.EquationOperandType.SUB_EQUATION:
                    // Strips the six-letter result prefix of the placeholders pushed above, e.g.
                    // result2 gives Index 2, the key of that sub-equation.
                    string subEqn = operandName.Remove(0, 6);
                    op.Index = Convert.ToInt32(subEqn);
                    break;
                default:
                    break;
            }
        }
    }
}
