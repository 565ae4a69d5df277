/*
 * Turns a tokenized equation into a postfix queue while checking its structure, in shunting-yard
 * style: operands and commas go straight to the queue, and operators wait on
 * operatorPrecedenceStack until an operator of lower or equal rank, a ')' or the end of input
 * flushes them. Each '(' or function token starts a nested EquationValidator over the same token
 * list and the same queue, so a group keeps its own operator stack and is flushed at its ')'.
 * Alongside this, the Equation stacks record operands and operations, and ValidateEquation replays
 * them to count operands, parentheses and commas. Errors come back through errMsg and through
 * currentPos, which points at the item to highlight.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace AC_MiddleTier.Impl
{
    // This class parses and validates the input equation. 
    // It returns an EquationQueue containing the input equation in Postfix notation.
    //
    // Postfix notation means that functions or operations are placed after their 
    // operands.
    internal class EquationValidator
    {
        /// <summary>
        /// Shared by reference with every nested validator, so all levels index the same tokens
        /// through the caller's currentPos.
        /// </summary>
        private readonly List<string> equationItems;
        private readonly Equation equation;
        private readonly OperatorsDirectory opsDir;
        private readonly FunctionsDirectory funcDir;
        private readonly Stack operatorPrecedenceStack; // used whenever operator is evaluated, pushed in stack
        /// <summary>
        /// Counts operands seen since the last operator or comma; a value of 0 when a + or -
        /// arrives means the sign is unary, so EvaluateOperatorPrecedence inserts a 0 operand.
        /// </summary>
        private short numOperands;
        /// <summary>
        /// Positions just after each comma (index + 1), in input order; CheckPoppedItem negates an
        /// entry to flag an extra comma, and GetErrorPosition turns it back into the comma's index.
        /// </summary>
        private readonly List<int> commaPosition;

        public EquationValidator(List<string> eqItems)
        {
            equationItems  = eqItems;
            equation       = new Equation();
            opsDir         = new OperatorsDirectory();
            funcDir        = new FunctionsDirectory();
            operatorPrecedenceStack = new Stack();
            numOperands    = 0;
            commaPosition  = new List<int>();
        }
        // Pupulates the entire equation
        public bool PopulateEquation(ref int currentPos, ref Queue eqnQueue, ref string errMsg, AC_MiddleTierPublic.MTEnum.ChannelEnum currentChannelNumber)
        {
            // while loop for all items of equation not equal to Postion count
            while (currentPos < equationItems.Count)
            {
                // currentPos is the caller's cursor: on success a nested call returns with it on
                // its ')', and on failure it is left at or near the item to highlight.
                string item = equationItems[currentPos];
                // Check whether sub-equation is required or not   
                if (CheckSubEqReqd(item))
                {
                    string initItem = "temp";  // placeholder for the sub-equation result
                    // The placeholder counts as one operand at this level, so ValidateEquation
                    // sees the whole group as a single value, e.g. a+(b*c) leaves a and temp for
                    // the '+'.
                    equation.Operands.Push(initItem);
                    // The nested validator gets fresh stacks and a fresh operatorPrecedenceStack
                    // but the same tokens and queue, so operators outside the group cannot pop
                    // operators inside it.
                    EquationValidator subEq = new EquationValidator(equationItems);
                    // check if subEquation is required
                    if (item.Contains("("))
                    {
                        if (item.Equals("("))
                        {
                            // A bare '(' goes on the nested operand stack, where CheckPoppedItem
                            // balances it against the matching ')'.
                            subEq.equation.Operands.Push(item);
                        }
                        else
                        {
                            // A function token is recorded as an operation so ValidateEquation can
                            // look up its argument and comma counts; it ranks 0 in GetPrecedence,
                            // so it waits on the nested precedence stack until ')' flushes it
                            // after all its arguments.
                            subEq.equation.Operations.Push(item); // otherwise pushed in operations stack
                            // Evaluate operator precedence e.g. 2+3*4
                            if (!subEq.EvaluateOperatorPrecedence(ref eqnQueue, item, ref errMsg)) //if not satisfied return false
                            {
                                currentPos -= 1;
                                return false;
                            }
                        }
                        // Moves past the opening token so the nested call starts at the group's
                        // first inner item.
                        currentPos += 1;
                    }
                    // On success the nested call leaves currentPos on the group's ')' (or past the
                    // last item if none was found); on failure its errMsg and currentPos are
                    // passed up unchanged.
                    if (!subEq.PopulateEquation(ref currentPos, ref eqnQueue, ref errMsg, currentChannelNumber)) // subEquation popoulation
                    {
                        return false;
                    }
                    
                    // Steps over the ')' to the item after the group.
                    currentPos += 1;
                     
                    // A group that ends the input leaves nothing more to read, so the loop exits
                    // to the final flush and validation.
                    if (currentPos >= equationItems.Count)
                    {
                        break;
                    }
                    // The whole group counts as one operand, so a following + or - is treated as
                    // binary, not as a sign.
                    ++numOperands;
                    // The item after the group is handled in this same pass, e.g. the '*' in
                    // (a+b)*c.
                    item = equationItems[currentPos];
                }
                // Only the first item of the whole list is checked, since nested validators share
                // the index; a leading + or - is allowed because a 0 is inserted for it.
                if (currentPos == 0 && CheckInvalidStartItem(item))
                {
                    errMsg = "Missing operand before component '" + item + "'.";
                    return false;
                }
                // A final '(', '+', '-', '*' or '/' has nothing after it to act on.
                if (currentPos == equationItems.Count - 1 && CheckInvalidEndItem(item))
                {
                    errMsg = "Missing operand after component '" + item + "'.";
                    return false;
                }
                // case 1: current item is ')'
                if (item.Equals(")"))
                {
                    // ')' goes on the operand stack so CheckPoppedItem can balance it against this
                    // level's '(' or function token.
                    equation.Operands.Push(item); 
                    // Flushes only this level's operators, so a*(b+c) queues b c + before the
                    // outer '*'.
                    if (!PopulateRemainingOperators(ref eqnQueue, ref errMsg))
                    {
                        currentPos -= 1;
                        return false;
                    }
                    
                    if (!ValidateEquation(ref errMsg)) // equation validity
                    {
                        GetErrorPosition(ref currentPos);
                        return false;
                    }
                    // Returns with currentPos still on ')' so the caller steps over it.
                    return true;
                }
                // case 2: current item is operator
                if (opsDir.Operators.Contains(item)) // operator is the directory or not
                {
                    // Fails when the next item is another arithmetic operator or when the operator
                    // is last; currentPos is advanced so the error points at the item after the
                    // operator.
                    if (!CheckValidItemNextToOperator(currentPos + 1))
                    {
                        currentPos += 1;
                        errMsg = "Operator '" + item + "' cannot be followed by another operator.";
                        return false;
                    }

                    equation.Operations.Push(item); //push into the operations stack
                    // Evaluate operator precedence e.g. 2+3*4
                    if (!EvaluateOperatorPrecedence(ref eqnQueue, item, ref errMsg))
                    {
                        currentPos -= 1;
                        return false;
                    }
                }
                else if (CheckValidOperand(item) || item.Equals(","))
                {
                    if (!item.Equals(",")) // operand is not ","
                    {
                        // Memory-trace operands are checked against their channel's memory
                        // collection. GetChannelNum resolves the channel and may trim itemMem by
                        // ref; the leading c, m and e characters are then trimmed and the number
                        // made zero-based, e.g. a remaining mem3 becomes 3 and then index 2.
                        if (EquationEditorHelperFunctions.GetOperandType(item) == AC_MiddleTierPublic.MTEnum.EquationOperandType.MEMORY_TRACE && item.Contains("mem"))
                        {
                            string itemMem = item;
                            AC_MiddleTierPublic.MTEnum.ChannelEnum itemMemChnl = EquationEditorHelperFunctions.GetChannelNum(ref itemMem, currentChannelNumber);
                            int itemMemVal = Convert.ToInt32(itemMem.TrimStart('c', 'm', 'e')) - 1;
                            AC_MiddleTierPublic.IMemoryCollection memCollection = SystemControl.Instance.ChannelCollection[itemMemChnl].TransmisionReflection.MemoryCollection;
                            if (!memCollection[(AC_MiddleTierPublic.MTEnum.MemoryTraceEnum)itemMemVal].MemoryTraceAvailable)
                            {
                                errMsg = "Trace '" + item + "' does not have memory.";
                                return false;
                            }
                        }
                        // Only an arithmetic operator, ',' or ')' may follow an operand, or
                        // nothing at all.
                        if (!CheckValidItemNextToOperand(currentPos + 1))
                        {
                            currentPos += 1;
                            errMsg = "Operand '" + item + "' cannot be followed by another operand.";
                            return false;
                        }
                        ++numOperands; // every operand incremented    
                    }
                    else
                    {
                        // Storing index + 1 keeps each entry positive, so a negated mark stays
                        // below zero even for a comma at index 0, e.g. a comma at index 4 is
                        // stored as 5.
                        commaPosition.Add(currentPos + 1); // "," commma positions added
                        numOperands = 0; // a sign right after a comma starts a new argument
                    }
                    // Commas also go on the operand stack, where CheckPoppedItem counts them
                    // against a function's required commas, and into the queue, where
                    // PostfixExpressionEvaluator drops them.
                    equation.Operands.Push(item);

                    eqnQueue.Enqueue(item);
                }
                else
                {
                    errMsg = "Component '" + item + "' is not a valid operand.";
                    return false;
                }
                ++currentPos;
            }
            // End of input: flush every operator still waiting at this level, then check the
            // counts.
            if (!PopulateRemainingOperators(ref eqnQueue, ref errMsg))
            {
                currentPos -= 1;
                return false;
            }
            if (!ValidateEquation(ref errMsg))
            {
                GetErrorPosition(ref currentPos);
                return false;
            }
            return true;
        }

        #region Validation Steps
        private bool CheckValidItemNextToOperand(int nextPos)
        {
            if (nextPos < equationItems.Count)
            {
                string nextItem = equationItems[nextPos];
                if (EquationEditorHelperFunctions.IsArithmeticOperatorPattern(nextItem) || nextItem.Equals(",") || nextItem.Equals(")"))
                {
                    return true;
                }
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// An operator in last position fails here because there is no next item.
        /// </summary>
        private bool CheckValidItemNextToOperator(int nextPos)
        {
            if (nextPos < equationItems.Count)
            {
                string nextItem = equationItems[nextPos];
                if (EquationEditorHelperFunctions.IsArithmeticOperatorPattern(nextItem))
                {
                    return false;
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        private bool CheckValidOperand(string item)
        {
            // An operand is any item matching one of these helper patterns; commas and parentheses
            // are handled by the caller.
            if (EquationEditorHelperFunctions.IsTraceNamePattern(item) ||
                    EquationEditorHelperFunctions.IsFreqOrPiOrPointsPattern(item) ||
                    EquationEditorHelperFunctions.IsScalarNumberPattern(item) ||
                    EquationEditorHelperFunctions.IsSParameterPattern(item) ||
                    EquationEditorHelperFunctions.IsSnpParameterPattern(item) ||
                    EquationEditorHelperFunctions.IsMemoryLocationPattern(item) ||
                    EquationEditorHelperFunctions.IsChannelNumWithFreqPattern(item) ||
                    EquationEditorHelperFunctions.IsChannelNumWithSParameterPattern(item) ||
                    EquationEditorHelperFunctions.IsChannelNumWithTracePattern(item) ||
                    EquationEditorHelperFunctions.IsChannelNumWithMemoryLocationPattern(item))
            {
                return true;
            }
            return false;
        }

        // checks if number & placement of operands,parenthesis and commas matches the requirement of the entered equation
        private void CheckPoppedItem(ref int numParenthesis, ref int numOperandsInStack, ref int numCommasReqd, ref int numCommasProcessed)
        {
            // Pops exactly one item and classifies it: anything containing '(' opens, ')' closes,
            // ',' uses up one required comma, and everything else, including the temp, result and
            // 0 placeholders, counts as an operand.
            string item = (string)equation.Operands.Pop();
            if (item.Contains("("))
            {
                ++numParenthesis;
            }
            else if (item.Equals(")"))
            {
                --numParenthesis;
            }
            else if (item.Equals(","))
            {
                // Callers start numCommasProcessed at -1, so the first popped comma is number 0.
                --numCommasReqd;
                ++numCommasProcessed;
                // Once more commas are popped than required, the commaPosition entry at
                // numCommasProcessed is negated as the one to report; GetErrorPosition picks the
                // first negative entry.
                if (numCommasReqd < 0)
                {
                    if (commaPosition.Count > numCommasProcessed)
                    {
                        commaPosition[numCommasProcessed] *= -1;
                        return;
                    }
                }
            }
            else
            {
                ++numOperandsInStack;
            }
        }
        private bool CheckNumOperandsInStack(ref int numParenthesis, int numCommasReqd, ref string errMsg)
        {
            // Drains the whole operand stack and requires exactly one operand, balanced
            // parentheses and no leftover commas, with messages in that order of priority, e.g. a
            // nested ( a gives 'Missing 1 closing parenthesis.' before any operand check.
            int numOperandsInStack = 0;
            int numCommasProcessed = -1;
            while (equation.Operands.Count > 0)
            {
                CheckPoppedItem(ref numParenthesis, ref numOperandsInStack, ref numCommasReqd, ref numCommasProcessed);
            }

            if (numParenthesis > 0)
            {
                errMsg = "Missing " + numParenthesis + " closing parenthesis.";
            }
            else if (numParenthesis < 0)
            {
                errMsg = "Missing " + (numParenthesis * -1) + " opening parenthesis.";
            }
            else if (numCommasReqd != 0)
            {
                errMsg = "Extra comma(s) in the equation.";
            }
            else if (numOperandsInStack > 1)
            {
                errMsg = "Missing operator.";
            }
            else if (numOperandsInStack < 1)
            {
                errMsg = "Empty parenthesis.";
            }

            // This rechecks the same three conditions, so every false result has a message set
            // above.
            if (numParenthesis != 0 || numOperandsInStack != 1 || numCommasReqd != 0)
            {
                return false;
            }
            return true;
        }

        // checks if number & placement of operands, paranthesis and commas matches the requirement of the entered equation
        private bool CheckNumOperandsInStack(int numOperandsReqd, ref int numParenthesis, ref int numCommasReqd, ref string errMsg)
        {
            // Pops only until numOperandsReqd operands are counted or the stack runs out. For a
            // two-argument function with numParenthesis 1 and numCommasReqd 1, popping ')', b, ','
            // and a gives 2 operands and leaves both counts at 0.
            int numOperandsInStack = 0;
            int numCommasProcessed = -1;
            while (numOperandsInStack < numOperandsReqd)
            {
                if (equation.Operands.Count <= 0)
                {
                    break;
                }
                CheckPoppedItem(ref numParenthesis, ref numOperandsInStack, ref numCommasReqd, ref numCommasProcessed);
            }

            // Comma mismatches are reported before a shortfall of operands.
            if (numCommasReqd > 0)
            {
                errMsg = "Missing " + numCommasReqd + "comma(s) between function arguments.";
            }
            else if (numCommasReqd < 0)
            {
                errMsg = "Extra comma(s) in the equation.";
            }
            else if (numOperandsInStack < numOperandsReqd)
            {
                errMsg = "Missing " + (numOperandsReqd - numOperandsInStack) + " operand(s).";
            }
            else if (numOperandsInStack > numOperandsReqd)
            {
                errMsg = "Missing operator(s).";
            }

            if (numOperandsInStack != numOperandsReqd || numCommasReqd != 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Replays the recorded operations without computing values: each operation pops its
        /// required operands and pushes one result placeholder, and what remains must reduce to
        /// exactly one operand.
        /// </summary>
        private bool ValidateEquation(ref string errMsg)
        {
            int numOperandsReqd = 0;
            int numParenthesis = 0;
            int numCommasReqd = 0;
            // With no operations this level must be a single operand, e.g. (a) or a lone trace.
            if (equation.Operations.Count == 0)
            {
                numOperandsReqd = 1;
                if (equation.Operands.Count < numOperandsReqd)
                {
                    errMsg = "Missing operand.";
                    return false;
                }
                return CheckNumOperandsInStack(ref numParenthesis, numCommasReqd, ref errMsg);
            }
            // Operations pop last-first; numParenthesis and numCommasReqd carry over between
            // iterations into the final check.
            while (equation.Operations.Count > 0)
            {
                string item = (string)equation.Operations.Pop();
                if (opsDir.Operators.Contains(item)) // isOperator deciding the number of operands depending on the Operator
                {
                    numOperandsReqd = opsDir.GetNumOperandsRequired(item);
                }
                else if (funcDir.Functions.Contains(item)) // isFunction deciding the number of operands depending on the Function
                {
                    numOperandsReqd = funcDir.GetNumOperandsRequired(item);
                    // A function token holds its own '(', so it adds one open parenthesis for its
                    // ')' to close, and n arguments need n-1 commas, e.g. 3 arguments need 2.
                    ++numParenthesis;
                    numCommasReqd = numOperandsReqd - 1;
                }
                else
                {
                    errMsg = "Component '" + item + "' does not match any of the Arithmetic operators or functions.";
                    return false;
                }
                // Fails early when the stack holds fewer items than needed; parentheses and commas
                // count as items here.
                if (equation.Operands.Count < numOperandsReqd)
                {
                    errMsg = "Component '" + item + "' requires " + numOperandsReqd + " operands.";
                    return false;
                }
                if (!CheckNumOperandsInStack(numOperandsReqd, ref numParenthesis, ref numCommasReqd, ref errMsg)) // checking each operands in the stack
                {
                    return false;
                }
                string storeResult = "result";
                // The placeholder stands for this operation's value so an enclosing operation can
                // consume it.
                equation.Operands.Push(storeResult);
            }
            
            return CheckNumOperandsInStack(ref numParenthesis, numCommasReqd, ref errMsg);
        }
        #endregion

        private bool CheckSubEqReqd(string item)
        {
            // '(' either it can an opening one alone or with a function,comma,[,],operator sign 
            if (item.Contains("("))
            {
                return true;
            }
            return false;
        }
        private bool CheckInvalidStartItem(string item)
        {
            // '+' and '-' are absent because a leading sign becomes 0 + x or 0 - x.
            switch (item) // checking invalid start item for enterance in an Eqv 
            {
                case ")": 
                case "*":
                case "/":
                    return true;
                default:
                    break;
            }
            return false;
        }

        private bool CheckInvalidEndItem(string item)
        {
            switch (item) // checking invalid end item for enterance in an Eqv 
            {
                case "(":
                case "+":
                case "-":
                case "*":
                case "/":
                    return true;
                default:
                    break;
            }
            return false;
        }
        
        private bool PopulateRemainingOperators(ref Queue eqnQueue, ref string errMsg)
        {
            // Moves each operator still on this level's stack into the queue, most recent first,
            // stopping at the first division-by-zero error.
            while (operatorPrecedenceStack.Count > 0)
            {
                if (!AddOperatorToEquationQueue(ref eqnQueue, ref errMsg))
                {
                    return false;
                }
            }
            return true;
        }

        // Evaluates the precedence of operators in the equation
        private bool EvaluateOperatorPrecedence(ref Queue eqnQueue, string item, ref string errMsg)
        {
            // Handling of "-5" (subtract 5) and "+5" (so user can enter pos. num) in Entry Editor
            if (item.Equals("+") || item.Equals("-"))
            {
                // Example: '-' followed by 5 at the start enqueues 0, so the queue becomes 0 5 -
                // and the operand stack also gets the 0 that ValidateEquation counts.
                if (numOperands == 0)
                {
                    eqnQueue.Enqueue("0"); // add 0 so that entered "+" and "-" can be handled
                    equation.Operands.Push("0");
                }
            }
            // Reset so the operator's right-hand side starts counting from zero.
            numOperands = 0;
            if (operatorPrecedenceStack.Count == 0)
            {
                operatorPrecedenceStack.Push(item);
            }
            else
            {
                while (operatorPrecedenceStack.Count > 0)
                {
                    // Pops while the waiting operator ranks at least as high, which makes equal
                    // ranks left-associative: a-b-c queues a b - c -. Function tokens rank 0, so
                    // they stay until their ')' flushes them.
                    if (GetPrecedence(item) <= GetPrecedence(operatorPrecedenceStack.Peek().ToString()))
                    {
                        if (!AddOperatorToEquationQueue(ref eqnQueue, ref errMsg))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                operatorPrecedenceStack.Push(item);
            }
            return true;
        }

        private int GetPrecedence(string item)
        {
            // Any item outside the operator directory, including function tokens, ranks 0.
            if (opsDir.Operators.Contains(item))
            {
                return opsDir.GetOperationPrecedence(item);
            }
            return 0;
        }
        private bool AddOperatorToEquationQueue(ref Queue eqnQueue, ref string errMsg)
        {
            bool result = true;

            // The operator is popped before the check, so on the '/' error it is in neither the
            // stack nor the queue.
            string op = operatorPrecedenceStack.Pop().ToString();
            object[] eqStack = eqnQueue.ToArray();
            // Only the last queued item is checked, which is the divisor when it is a single
            // token, e.g. a/0 queues a 0 and then fails; a divisor such as (b-c) ends the queue
            // with '-' and is not caught here.
            if (op.Equals("/") && EquationEditorHelperFunctions.IsZeroPattern(eqStack[eqStack.Length - 1].ToString()))
            {
                errMsg = "Cannot divide by 0.";
                return false;
            }
            else
            {
                eqnQueue.Enqueue(op);
            }
            return result;
        }

        // Gets the position of the equation item as in 'errMsg string'
        // so that it can be highlighted on the Entry Editor
        private void GetErrorPosition(ref int currentPos)
        {
            // A comma flagged by CheckPoppedItem takes priority: its stored index + 1 is restored
            // and the final decrement lands on the comma, e.g. -5 becomes 5 and then 4. Without a
            // flag, currentPos just moves back one item.
            for (int i = 0; i < commaPosition.Count; i++)
            {
                if (commaPosition[i] < 0)
                {
                    currentPos = commaPosition[i] * -1;
                    break;
                }
            }
            --currentPos;
        }
    }
}
