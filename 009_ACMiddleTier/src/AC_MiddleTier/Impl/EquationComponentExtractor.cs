/*
 * Splits an equation string into a list of tokens, then wraps each multi-token argument of a
 * function that takes two or more operands in parentheses. GetEquationComponents strips whitespace
 * and walks the characters with one shared cursor, currentPos. The first character picks a reader
 * method, which grows the token a few characters at a time through BuildComponent and tests each
 * candidate against the function directory or an EquationEditorHelperFunctions pattern. Readers
 * leave currentPos on the token's last character, so the main loop's increment lands on the next
 * one. Errors go into currentStatus and errorMessage and stop the scan; after a full scan,
 * CheckForSubEqnInsideFunction reuses currentPos as a token index over the finished list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Reflection;

using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Keeps one pass's state in fields, so the entry point and every private reader share the same
    /// cursor, status and message. The readers depend on equation having been set by
    /// GetEquationComponents.
    /// </summary>
    internal class EquationComponentExtractor
    {
        /// <summary>
        /// The CHARLENGTH constants count further characters for BuildComponent to append after the
        /// text already held, not total token lengths: 'f' followed by CHARLENGTH_3 gives the four
        /// characters compared with 'freq'.
        /// </summary>
        private const short CHARLENGTH_1 = 1;
        private const short CHARLENGTH_2 = 2;
        private const short CHARLENGTH_3 = 3;
        private const short CHARLENGTH_4 = 4;
        private const short CHARLENGTH_9 = 9;
        /// <summary>
        /// STRSNP is the prefix that routes an 's' token to SnP file handling. Its length and that
        /// of STRSNPDOT serve only as index bounds: Length &gt; 3 means a character follows 'snp',
        /// and Length &gt; 4 means index 4 exists.
        /// </summary>
        private const string STRSNP = "snp";
        /// <summary>
        /// Lowest accepted SnP file number; the upper bound is
        /// MTConstants.EquationEditorMaxSnPFiles, and the number is later used as a one-based
        /// index.
        /// </summary>
        private const short MINSNPFILELOCATION = 1;
        private const string STRSNPDOT = "snp.";

        /// <summary>
        /// Token list filled by the character scan and then edited in place by the parenthesis
        /// pass; it is created once in the constructor, and GetEquationComponents adds to it and
        /// returns that same object.
        /// </summary>
        private List<string> equationComponents;
        /// <summary>
        /// Input with spaces, tabs, CR and LF removed; every character position in this class
        /// refers to this string, not to the caller's text.
        /// </summary>
        private string equation;
        private OperatorsDirectory opsDir;
        private FunctionsDirectory funcDir;
        /// <summary>
        /// Set false by a reader when a component is rejected, together with errorMessage; a later
        /// check in the same reader may overwrite the message.
        /// </summary>
        private bool currentStatus;
        /// <summary>
        /// Character index into equation during the scan, then token index into equationComponents
        /// during the parenthesis pass.
        /// </summary>
        private int currentPos;
        private string errorMessage;

        /// <summary>
        /// Starts with an empty token list and a passing status; the two directories supply the
        /// operator symbols, function names and operand counts for every lookup.
        /// </summary>
        public EquationComponentExtractor()
        {
            equationComponents = new List<string>();
            opsDir = new OperatorsDirectory();
            funcDir = new FunctionsDirectory();
            currentPos = 0;
            currentStatus = true;
            errorMessage = "";
        }

        /// <summary>
        /// The ref arguments seed the starting status, position and message and receive the final
        /// ones, so a nonzero pos starts the scan mid-string. On a rejected component the method
        /// returns at once with the tokens gathered so far, including the rejected text when a
        /// reader produced one, and pos holds the character index where the error was found.
        /// </summary>
        public List<string> GetEquationComponents(string eqn, ref bool status, ref int pos, ref string errMsg)
        {
            // Whitespace is dropped before scanning, so 'c h1' and 'ch1' tokenize alike and no
            // reader ever meets a blank.
            Regex spaces = new Regex(" |\n|\r|\t");
            equation = spaces.Replace(eqn, string.Empty);

            // The ref values are copied into fields because the readers report only through
            // currentStatus, currentPos and errorMessage; the fields are copied back before each
            // return.
            currentStatus = status;
            currentPos = pos;
            errorMessage = errMsg;

            while (currentPos < equation.Length)
            {
                // Dispatch is on the first character and is case-sensitive: only the lowercase
                // letters listed reach the prefix readers, and any other letter falls through to
                // GetComponentWithFunctionName. Order matters: 'e' reaches
                // GetComponentStartingWithE before the scalar test is made.
                string item = equation[currentPos].ToString();

                if (item.Equals("(") || item.Equals(")"))
                {
                    equationComponents.Add(item);                    
                }
                else if (opsDir.Operators.Contains(item))
                {
                    equationComponents.Add(item);
                }
                else if (item.Equals(","))
                {
                    equationComponents.Add(item);
                }
                else if (item.StartsWith("f"))
                {
                    equationComponents.Add(GetComponentStartingWithF());
                }
                else if (item.StartsWith("n"))
                {
                    equationComponents.Add(GetComponentStartingWithN());
                }
                else if (item.StartsWith("c"))
                {
                    equationComponents.Add(GetComponentStartingWithC());
                }
                else if (item.StartsWith("m"))
                {
                    equationComponents.Add(GetComponentStartingWithM());
                }
                else if (item.StartsWith("r"))
                {
                    equationComponents.Add(GetComponentStartingWithR());
                }
                else if (item.StartsWith("t"))
                {
                    equationComponents.Add(GetComponentStartingWithT());
                }
                else if (item.StartsWith("s"))
                {
                    equationComponents.Add(GetComponentStartingWithS());
                }
                else if (item.StartsWith("p"))
                {
                    equationComponents.Add(GetComponentStartingWithP());
                }
                else if (item.StartsWith("e"))
                {
                    equationComponents.Add(GetComponentStartingWithE());
                }
                else if (char.IsDigit(item, 0) || item.Equals(".") || item.Equals("j"))
                {
                    equationComponents.Add(GetComponentWithScalar());                    
                }
                else if (char.IsLetter(item, 0))
                {
                    equationComponents.Add(GetComponentWithFunctionName());
                }
                else
                {
                    // A character that matches no branch, such as a symbol missing from the
                    // operator directory, adds no token; the scan stops with pos on that
                    // character.
                    currentStatus = false;
                    errorMessage = "Component starting with " + item + " is invalid.";
                }

                // Readers leave currentPos on the last character they consumed, so this increment
                // moves to the first unread one; on failure the position stays where the reader
                // put it.
                if (currentStatus)
                {
                    currentPos++;
                }
                else
                {
                    // The fields go back to the caller at once and the partial list is returned;
                    // the parenthesis pass does not run after an error.
                    status = currentStatus;
                    pos = currentPos;
                    errMsg = errorMessage;
                    return equationComponents;
                }
                
            }
            // Runs only after the whole string was scanned without error. It reuses currentPos as
            // a token index, so on success the pos returned is where that pass stopped, not a
            // character index. Its 'Missing 1 closing parenthesis.' message is set without turning
            // status false.
            CheckForSubEqnInsideFunction();

            status = currentStatus;
            pos = currentPos;
            errMsg = errorMessage;

            return equationComponents;
        }


        /// <summary>
        /// Walks the finished token list and hands each function needing at least two operands to
        /// AddParenthesisInsideFunction. That call leaves currentPos at or just past the function's
        /// span, and the walk resumes there, so functions nested inside a span already handled are
        /// not revisited by this loop.
        /// </summary>
        private void CheckForSubEqnInsideFunction()
        {
            currentPos = 0;

            while (currentPos < equationComponents.Count)
            {
                string item = equationComponents[currentPos];
                // The operand count is looked up for every token, not only functions; the Contains
                // test below decides whether it matters.
                int numOperands = funcDir.GetNumOperandsRequired(item) - 1;

                if (funcDir.Functions.Contains(item) && numOperands > 0)
                {
                    AddParenthesisInsideFunction();
                }
                currentPos++;
            }
        }

        /// <summary>
        /// Entered with currentPos on a function token. The argument span runs from the next token
        /// to the ')' that closes it, and each top-level operand of more than one token is wrapped
        /// in '(' and ')'. Nested multi-operand functions are processed first by recursion.
        /// </summary>
        private void AddParenthesisInsideFunction()
        {
            int funcStartPos = 0;
            int funcStopPos = 0;
            // Counting starts at one open level for the function itself. Any token containing '('
            // opens a level, and only an exact ')' closes one. Example: for [F, a, ',', b, ')']
            // with F at 0, funcStartPos is 1, and the ')' at 4 brings the count to zero, so
            // funcStopPos is 4.
            int countOfPara = 0;

            // A function that is the last token has no arguments to scan; only the message is set
            // and the list stays unchanged.
            currentPos++;
            if (currentPos < equationComponents.Count)
            {
                funcStartPos = currentPos;
                countOfPara++;
            }
            else
            {
                errorMessage = "Missing 1 closing parenthesis.";
                return;
            }

            while (currentPos < equationComponents.Count)
            {
                string item = equationComponents[currentPos];

                if (item.Contains("("))
                {
                    countOfPara++;
                }
                else if (item.Equals(")"))
                {
                    countOfPara--;
                }

                if (countOfPara == 0)
                {
                    funcStopPos = currentPos;
                    break;
                }

                currentPos++;
            }

                // funcStopPos stays 0 when the count never returns to zero, which this comparison
                // detects; the list is then left untouched.
                if (funcStartPos > funcStopPos)
                {
                    errorMessage = "Missing 1 closing parenthesis.";
                    return;
                }

                // Second walk over the span, one operand per iteration: currentPos is on an
                // operand's first token at the top of each pass.
                currentPos = funcStartPos;
                while (currentPos < funcStopPos)
                {
                    string item = equationComponents[currentPos];
                    int numOperands = funcDir.GetNumOperandsRequired(item) - 1;

                    // The threshold is "> 0", meaning two or more operands, the same as the check
                    // in CheckForSubEqnInsideFunction.
                    if (funcDir.Functions.Contains(item) && numOperands > 0)
                    {
                        int nestedFuncPos = currentPos;
                        int countBeforeNested = equationComponents.Count;
                        AddParenthesisInsideFunction(); 
                        // Inserts made by the nested call move the span end. The operand is then
                        // checked again from the nested function's name.
                        funcStopPos += equationComponents.Count - countBeforeNested;
                        currentPos = nestedFuncPos;
                    }

                    int operandStartPos = 0;
                    int operandStopPos = 0;

                    // CheckIfParenthesisReqd moves currentPos to the operand's end, which is the
                    // top-level ',' or funcStopPos, and reports the operand's bounds through the
                    // ref arguments.
                    if (CheckIfParenthesisReqd(funcStopPos, ref operandStartPos, ref operandStopPos))
                    {                        
                        // Trace: in [F, a, '+', b, ',', c, ')'] with F at 0, the first operand
                        // spans 1 to 4. Inserting '(' at 1 shifts the comma to 5, so ')' goes in
                        // at 5 just before it, giving [F, '(', a, '+', b, ')', ',', c, ')'].
                        // funcStopPos rises from 6 to 8, currentPos from 4 to 6 (the comma), and
                        // the increment below reaches c.
                        equationComponents.Insert(operandStartPos, "(");
                        //Check if there is comma after operand stop
                        if (operandStopPos + 1 < equationComponents.Count)
                        {
                            equationComponents.Insert(operandStopPos + 1, ")");
                        }
                        else
                        {
                            equationComponents.Add(")");
                        }
                        funcStopPos += 2;
                        currentPos += 2;
                    }
                    else
                    {
                        // No wrap. A single-token operand has already been passed by
                        // CheckIfParenthesisReqd, and one opening with '(' is skipped here through
                        // its balanced brackets to the next top-level ','. An operand whose first
                        // token is exactly '(' is therefore never wrapped, even when more tokens
                        // follow its ')'.
                        int countOfParaSkip = 0;
                        while (currentPos < funcStopPos)
                        {
                            string itemSkip = equationComponents[currentPos];
                            if (itemSkip.Contains("("))
                            {
                                countOfParaSkip++;
                            }
                            else if (itemSkip.Equals(")"))
                            {
                                countOfParaSkip--;
                            }
                            if (itemSkip.Equals(",") && countOfParaSkip == 0)
                            {
                                break;
                            }
                            currentPos++;                            
                        }                        
                    }
                    // Steps past the ',' that ended the operand onto the next operand's first
                    // token.
                    currentPos++;
                }
        }

        /// <summary>
        /// Returns true only when the operand at currentPos spans more than one token, and leaves
        /// currentPos on the operand's ending ',' or on funcStopPos. A ',' ends the operand only
        /// when the left and right bracket counts are equal, so commas inside a nested call are
        /// passed over. The bounds are set only when the first token is not '('.
        /// </summary>
        private bool CheckIfParenthesisReqd(int funcStopPos, ref int operandStart, ref int operandStop)
        {
            int countLeftPara = 0;
            int countRightPara = 0;
            // Item is re-read after each step; the last read is at funcStopPos, which is inside
            // the list.
            string Item = equationComponents[currentPos];

            if (Item.Equals("("))
            {
                return false;
            }

            operandStart = currentPos;
            while (currentPos < funcStopPos)
            {
                if (Item.Contains("("))
                {
                    countLeftPara++;
                }

                if (Item.Equals(")"))
                {
                    countRightPara++;
                }

                if (Item.Equals(",") && countLeftPara == countRightPara)
                {
                    break;
                }

                currentPos++;
                Item = equationComponents[currentPos];
            }
            operandStop = currentPos;

            //For 10R3,3 in func(10R3,10)
            if (operandStop - operandStart <= 1)
            {
                // operandStop is exclusive, so a difference of 1 means a single token; for
                // example, start 7 and stop 8 for a lone c before ')'.
                return false;
            }

            return true;
        }


        /// <summary>
        /// Reads 'f' and three more characters; anything but 'freq' is rejected, yet the text read
        /// is still returned and added to the list.
        /// </summary>
        private string GetComponentStartingWithF()
        {
            StringBuilder item = BuildComponent(CHARLENGTH_3, "f");
            if (!item.ToString().Equals("freq"))
            {
                currentStatus = false;
                errorMessage = "Allowed Component is 'FREQ'";
            }
            return item.ToString();
        }

        /// <summary>
        /// Reads 'n' and nine more characters and accepts only 'num_points'; a short tail at the
        /// end of the input gives a shorter, rejected token.
        /// </summary>
        private string GetComponentStartingWithN()
        {
            StringBuilder item = BuildComponent(CHARLENGTH_9, "n");
            if (!item.ToString().Equals("num_points"))
            {
                currentStatus = false;
                errorMessage = "Allowed Component is 'NUM_POINTS'";
            }
            return item.ToString();
        }

        /// <summary>
        /// Text starting 'ch' goes to channel parsing. Otherwise four characters are tried as a
        /// function or a trace name, then five as a function or a memory location. A longer
        /// candidate is tried only after the shorter one fails.
        /// </summary>
        private string GetComponentStartingWithC()
        {
            StringBuilder item = BuildComponent(CHARLENGTH_1, "c");
            if (item.ToString().Equals("ch"))
            {
                return GetChannelComponent(item);
            }

            // currPos marks the end of the four-character candidate, the fallback point for the
            // trace branch.
            item = BuildComponent(CHARLENGTH_2, item.ToString());
            int currPos = currentPos;

            if (funcDir.Functions.Contains(item.ToString()))
            {
                return item.ToString();
            }

            //CH2_S11
            if (EquationEditorHelperFunctions.IsTraceNamePattern(item.ToString()))
            {
                // Trace names grow greedily: four characters, then five, then nine; if five fails,
                // eight is tried instead. The longest matching candidate is kept, and currentPos
                // is reset to its end whenever a longer try fails.
                StringBuilder itemOne = BuildComponent(CHARLENGTH_1, item.ToString());
                int currPosOne = currentPos;

                if (EquationEditorHelperFunctions.IsTraceNamePattern(itemOne.ToString()))
                {
                    StringBuilder itemTwo = BuildComponent(CHARLENGTH_4, itemOne.ToString());

                    if (EquationEditorHelperFunctions.IsTraceNamePattern(itemTwo.ToString()))
                    {
                        item = itemTwo;
                    }
                    else
                    {
                        currentPos = currPosOne;
                        item = itemOne;
                    }
                }
                else
                {
                    StringBuilder itemTwo = BuildComponent(CHARLENGTH_3, itemOne.ToString());
                    if (EquationEditorHelperFunctions.IsTraceNamePattern(itemTwo.ToString()))
                    {
                        item = itemTwo;
                    }
                    else
                    {
                        currentPos = currPos;
                        // The four-character trace is kept, but if the fifth character read was a
                        // digit the component is rejected as an incomplete trace number.
                        CheckForInvalidTraceNum(itemOne.ToString());
                    }
                }
                return item.ToString();
            }

            item = BuildComponent(CHARLENGTH_1, item.ToString());
            currPos = currentPos;

            if (funcDir.Functions.Contains(item.ToString()))
            {
                return item.ToString();
            }

            //CH1M1[MEM] Can be a trace name or a memory location but not both
            if (EquationEditorHelperFunctions.IsMemoryLocationPattern(item.ToString()))
            {
                // GetMemoryComponent tries one more character and keeps it only if the longer text
                // is still a memory location.
                string ret = GetMemoryComponent(ref item, currPos);
                return ret;
            }
            else
            {
                currentStatus = false;
                errorMessage = "Component '" + item + "' does not match any of the corrected traces or functions.";
            }

            return item.ToString();
        }

        /// <summary>
        /// Parses text starting 'ch'. The channel must be 'ch' and one digit followed by '.', or
        /// 'ch' and two digits, each checked with IsChannelNumPattern; a digit followed by any
        /// other character is rejected. The suffix then grows one character at a time, and at each
        /// length the trace, S-parameter, frequency and memory patterns allowed there are tested.
        /// The shortest match wins, except that a trace or memory match is extended further.
        /// </summary>
        private string GetChannelComponent(StringBuilder item)
        {
            // currPos first marks the 'h', the point restored when no channel digit follows.
            int currPos = currentPos;
            item = BuildComponent(CHARLENGTH_1, item.ToString());

            if (char.IsDigit(item[item.Length - 1]))
            {
                item = BuildComponent(CHARLENGTH_1, item.ToString());

                // A one-digit channel ends in '.', so the pattern is tested without the dot:
                // 'ch3.' tests 'ch3'. On failure currentPos steps back one, onto the digit.
                if (item[item.Length - 1].ToString().Equals("."))
                {
                    if (!EquationEditorHelperFunctions.IsChannelNumPattern(item.ToString().Substring(0, item.Length - 1)))
                    {
                        currentStatus = false;
                        errorMessage = "Invalid Channel number.";
                        currentPos--;
                        return item.ToString();
                    }
                }
                else if (char.IsDigit(item[item.Length - 1]))
                {
                    if (!EquationEditorHelperFunctions.IsChannelNumPattern(item.ToString()))
                    {
                        currentStatus = false;
                        errorMessage = "Invalid Channel number.";
                        currentPos--;
                        return item.ToString();
                    }
                }
                else
                {
                    currentStatus = false;
                    errorMessage = "Invalid Channel component.";
                    currentPos = currPos;
                    return item.ToString();
                }

                //Check for trace with channel
                currPos = currentPos;
                // First suffix try: the prefix and three more characters, seven in all, tested as
                // a trace or an S-parameter.
                item = BuildComponent(CHARLENGTH_3, item.ToString());
                StringBuilder itemChkTemp = item;
                if (EquationEditorHelperFunctions.IsChannelNumWithTracePattern(item.ToString())
                    ||
                    EquationEditorHelperFunctions.IsChannelNumWithSParameterPattern(item.ToString()))
                {
                    if (EquationEditorHelperFunctions.IsChannelNumWithTracePattern(item.ToString()))
                    {
                        // A seven-character trace match is extended to eight characters and, if
                        // eight also matches, to twelve. If eight fails, eleven is tried, and
                        // currentPos - 1 records the end of the seven-character text as the
                        // fallback.
                        currPos = currentPos;
                        itemChkTemp = BuildComponent(CHARLENGTH_1, item.ToString());
                        if (EquationEditorHelperFunctions.IsChannelNumWithTracePattern(itemChkTemp.ToString()))
                        {
                            currPos = currentPos;
                            StringBuilder itemChkTempTemp = BuildComponent(CHARLENGTH_4, itemChkTemp.ToString());
                            if (EquationEditorHelperFunctions.IsChannelNumWithTracePattern(itemChkTempTemp.ToString()))
                            {
                                return itemChkTempTemp.ToString();
                            }
                            else
                            {
                                currentPos = currPos;
                                return itemChkTemp.ToString();
                            }
                        }
                        else
                        {
                            currPos = currentPos - 1;
                            StringBuilder itemChkTempTemp = BuildComponent(CHARLENGTH_3, itemChkTemp.ToString());
                            if (EquationEditorHelperFunctions.IsChannelNumWithTracePattern(itemChkTempTemp.ToString()))
                            {
                                return itemChkTempTemp.ToString();
                            }
                            else
                            {
                                currentPos = currPos;
                            }
                        }
                    }
                    return item.ToString();
                }

                //Check for trace with channel/freq/memory
                item = BuildComponent(CHARLENGTH_1, item.ToString());
                StringBuilder itemChk;
                if (EquationEditorHelperFunctions.IsChannelNumWithTracePattern(item.ToString())
                    ||
                    EquationEditorHelperFunctions.IsChannelNumWithSParameterPattern(item.ToString())
                    ||
                    EquationEditorHelperFunctions.IsChannelNumWithFreqPattern(item.ToString())
                    ||
                    EquationEditorHelperFunctions.IsChannelNumWithMemoryLocationPattern(item.ToString()))
                {
                    if (EquationEditorHelperFunctions.IsChannelNumWithTracePattern(item.ToString()))
                    {
                        currPos = currentPos;
                        itemChkTemp = BuildComponent(CHARLENGTH_1, item.ToString());
                        if (EquationEditorHelperFunctions.IsChannelNumWithTracePattern(itemChkTemp.ToString()))
                        {
                            currPos = currentPos;
                            itemChk = BuildComponent(CHARLENGTH_4, itemChkTemp.ToString());
                            if (EquationEditorHelperFunctions.IsChannelNumWithTracePattern(itemChk.ToString()))
                            {
                                return itemChk.ToString();
                            }
                            else
                            {
                                currentPos = currPos;
                                return itemChkTemp.ToString();
                            }
                        }
                        else
                        {
                            currPos = currentPos - 1;
                            itemChk = BuildComponent(CHARLENGTH_3, itemChkTemp.ToString());
                            if (EquationEditorHelperFunctions.IsChannelNumWithTracePattern(itemChk.ToString()))
                            {
                                return itemChk.ToString();
                            }
                            else
                            {
                                currentPos = currPos;
                            }
                        }
                    }
                    else if (EquationEditorHelperFunctions.IsChannelNumWithMemoryLocationPattern(item.ToString()))
                    {
                        currPos = currentPos;
                        itemChkTemp = BuildComponent(CHARLENGTH_1, item.ToString());
                        if (EquationEditorHelperFunctions.IsChannelNumWithMemoryLocationPattern(itemChkTemp.ToString()))
                        {
                            return itemChkTemp.ToString();
                        }
                        else
                        {
                            currentPos = currPos;
                        }
                    }
                    return item.ToString();
                }

                //Check for per-channel variations on traces
                item = BuildComponent(CHARLENGTH_1, item.ToString());
                if (EquationEditorHelperFunctions.IsChannelNumWithTracePattern(item.ToString())
                    || 
                    EquationEditorHelperFunctions.IsChannelNumWithFreqPattern(item.ToString())
                    || 
                    EquationEditorHelperFunctions.IsChannelNumWithMemoryLocationPattern(item.ToString()))
                {
                    if (EquationEditorHelperFunctions.IsChannelNumWithTracePattern(item.ToString()))
                    {
                        currPos = currentPos;
                        itemChkTemp = BuildComponent(CHARLENGTH_1, item.ToString());
                        if (EquationEditorHelperFunctions.IsChannelNumWithTracePattern(itemChkTemp.ToString()))
                        {
                            currPos = currentPos;
                            itemChk = BuildComponent(CHARLENGTH_4, itemChkTemp.ToString());
                            if (EquationEditorHelperFunctions.IsChannelNumWithTracePattern(itemChk.ToString()))
                            {
                                return itemChk.ToString();
                            }
                            else
                            {
                                currentPos = currPos;
                                return itemChkTemp.ToString();
                            }
                        }
                        else
                        {
                            currPos = currentPos - 1;
                            itemChk = BuildComponent(CHARLENGTH_3, itemChkTemp.ToString());
                            if (EquationEditorHelperFunctions.IsChannelNumWithTracePattern(itemChk.ToString()))
                            {
                                return itemChk.ToString();
                            }
                            else
                            {
                                currentPos = currPos;
                            }
                        }
                    }
                    else if(EquationEditorHelperFunctions.IsChannelNumWithMemoryLocationPattern(item.ToString()))
                    {
                        currPos = currentPos;
                        itemChkTemp = BuildComponent(CHARLENGTH_1, item.ToString());
                        if (EquationEditorHelperFunctions.IsChannelNumWithMemoryLocationPattern(itemChkTemp.ToString()))
                        {
                            return itemChkTemp.ToString();
                        }
                        else
                        {
                            currentPos = currPos;
                        }
                    }
                    return item.ToString();
                }

                //Check for channel with memory location
                item = BuildComponent(CHARLENGTH_1, item.ToString());
                if (EquationEditorHelperFunctions.IsChannelNumWithMemoryLocationPattern(item.ToString()))
                {
                    currPos = currentPos;
                    itemChkTemp = BuildComponent(CHARLENGTH_1, item.ToString());
                    if (EquationEditorHelperFunctions.IsChannelNumWithMemoryLocationPattern(itemChkTemp.ToString()))
                    {
                        return itemChkTemp.ToString();
                    }
                    else
                    {
                        currentPos = currPos;
                    }
                    return item.ToString();
                }

                // No length matched: currentPos returns to the prefix end saved in currPos, while
                // the ten-character text is what is returned and reported.
                currentStatus = false;
                errorMessage = "Invalid Channel component.";
            }
            else
            {
                // No digit after 'ch'; currPos still marks the 'h'.
                currentStatus = false;
                errorMessage = "No Channel number provided.";
            }
            currentPos = currPos;

            return item.ToString();
        }

        /// <summary>
        /// Tries one more character and keeps it if the longer text is still a memory location.
        /// Otherwise it resets currentPos to itemPos, the end of item, and returns item unchanged;
        /// the ref parameter is never reassigned.
        /// </summary>
        private string GetMemoryComponent(ref StringBuilder item, int itemPos)
        {
            StringBuilder itemChk = BuildComponent(CHARLENGTH_1, item.ToString());
            if (EquationEditorHelperFunctions.IsMemoryLocationPattern(itemChk.ToString()))
            {
                return itemChk.ToString();
            }
            else
            {
                currentPos = itemPos;
            }

            return item.ToString();
        }

        //Checks for memvar
        private string GetComponentStartingWithM()
        {
            // The three characters 'm' plus two are first tried as a function name. If none
            // matches, item and currentPos come back unchanged, and the text grows to four
            // characters to be tried as a memory location.
            StringBuilder item = BuildComponent(CHARLENGTH_2, "m");
            if (IsFunctionStartWithM(ref item))
            {
                return item.ToString();
            }

            item = BuildComponent(CHARLENGTH_1, item.ToString());
            int currPos = currentPos;
            if (EquationEditorHelperFunctions.IsMemoryLocationPattern(item.ToString()))
            {
                string ret = GetMemoryComponent(ref item, currPos);

                return ret;
            }
            else
            {
                currentStatus = false;
                errorMessage = "Component '" + item + "' does not match any of the memory location.";
            }

            return item.ToString();
        }

        /// <summary>
        /// Tries function names of three, four, five, seven and nine characters in turn. funcItem
        /// holds the original builder, which stays unchanged because BuildComponent always returns
        /// a new one, so restoring item and currentPos undoes every read when no name matches.
        /// </summary>
        private bool IsFunctionStartWithM(ref StringBuilder item)
        {
            bool chkFunctionStartsWithM = false;
            StringBuilder funcItem = item;
            int funcCurrPos = currentPos;

            if (funcDir.Functions.Contains(item.ToString()))
            {
                chkFunctionStartsWithM = true;
            }

            if (!chkFunctionStartsWithM)
            {
                item = BuildComponent(CHARLENGTH_1, item.ToString());
                if (funcDir.Functions.Contains(item.ToString()))
                {
                    chkFunctionStartsWithM = true;
                }
            }

            if (!chkFunctionStartsWithM)
            {
                item = BuildComponent(CHARLENGTH_1, item.ToString());
                if (funcDir.Functions.Contains(item.ToString()))
                {
                    chkFunctionStartsWithM = true;
                }
            }

            if (!chkFunctionStartsWithM)
            {
                item = BuildComponent(CHARLENGTH_2, item.ToString());
                if (funcDir.Functions.Contains(item.ToString()))
                {
                    chkFunctionStartsWithM = true;
                }
            }

            if (!chkFunctionStartsWithM)
            {
                item = BuildComponent(CHARLENGTH_2, item.ToString());
                if (funcDir.Functions.Contains(item.ToString()))
                {
                    chkFunctionStartsWithM = true;
                }
            }

            if (!chkFunctionStartsWithM)
            {
                item = funcItem;
                currentPos = funcCurrPos;
            }

            return chkFunctionStartsWithM;
        }

        private string GetComponentStartingWithR()
        {
            // Three characters are tried as a function, four as a trace (optionally five), then
            // seven as a function. A trace followed by '.mem' is rejected through CheckForMemory.
            StringBuilder item = BuildComponent(CHARLENGTH_2, "r");
            if (funcDir.Functions.Contains(item.ToString()))
            {
                return item.ToString();
            }

            //R1_S11
            item = BuildComponent(CHARLENGTH_1, item.ToString());
            int currPos = currentPos;

            if (EquationEditorHelperFunctions.IsTraceNamePattern(item.ToString()))
            {
                // On a five-character trace match, CheckForMemory peeks at the next four
                // characters and restores currentPos to the fifth; the longer text is kept only if
                // no '.mem' followed.
                StringBuilder itemOne = BuildComponent(CHARLENGTH_1, item.ToString());
                int currPosOne = currentPos;

                if (EquationEditorHelperFunctions.IsTraceNamePattern(itemOne.ToString()))
                {
                    CheckForMemory(currPosOne);
                    if (currentStatus)
                    {
                        item = itemOne;
                    }
                }
                else
                {
                    // Five characters did not match, so currentPos steps back to the fourth. The
                    // '.mem' check then applies to the four-character trace, and a digit in fifth
                    // place rejects it.
                    currentPos--;
                    CheckForMemory(currPos);
                    CheckForInvalidTraceNum(itemOne.ToString());
                }

                return item.ToString();
            }

            // Not a trace: three more characters make a seven-character candidate, accepted only
            // as a function name.
            StringBuilder completeTrace = BuildComponent(CHARLENGTH_3, item.ToString());            
            if (funcDir.Functions.Contains(completeTrace.ToString()))
            {
                item = completeTrace;
                return item.ToString();
            }

            currentStatus = false;
            errorMessage = "Component '" + item + "' does not match any of the raw traces or functions.";
            return item.ToString();
        }

        private string GetComponentStartingWithT()
        {

            // Three characters are tested as a trace and grown to four, then to eight, or to seven
            // when four fails, as in the 'c' reader. Otherwise four characters must name a
            // function.
            StringBuilder item = BuildComponent(CHARLENGTH_2, "t");
            int currPos = currentPos;
            
            //T1_S11
            if (EquationEditorHelperFunctions.IsTraceNamePattern(item.ToString()))
            {
                StringBuilder itemOne = BuildComponent(CHARLENGTH_1, item.ToString());
                int currPosOne = currentPos;

                if (EquationEditorHelperFunctions.IsTraceNamePattern(itemOne.ToString()))
                {
                    StringBuilder itemTwo = BuildComponent(CHARLENGTH_4, itemOne.ToString());

                    if (EquationEditorHelperFunctions.IsTraceNamePattern(itemTwo.ToString()))
                    {
                        item = itemTwo;
                    }
                    else
                    {
                        currentPos = currPosOne;
                        item = itemOne;
                    }
                }
                else
                {
                    StringBuilder itemTwo = BuildComponent(CHARLENGTH_3, itemOne.ToString());
                    if (EquationEditorHelperFunctions.IsTraceNamePattern(itemTwo.ToString()))
                    {
                        item = itemTwo;
                    }
                    else
                    {
                        currentPos = currPos;
                        CheckForInvalidTraceNum(itemOne.ToString());
                    }
                }
                return item.ToString();
            }
            
            item = BuildComponent(CHARLENGTH_1, item.ToString());
            
            //Functions starting with t
            if (funcDir.Functions.Contains(item.ToString()))
            {
                return item.ToString();
            }

            currentStatus = false;
            errorMessage = "Component '" + item + "' does not match any of the traces or functions.";

            return item.ToString();
        }

        private string GetComponentStartingWithS()
        {
            // currPos marks the 's'; most errors below return currentPos there, so the reported
            // position is the component's start.
            int currPos = currentPos;
            StringBuilder item = BuildComponent(CHARLENGTH_2, "s");

            // 's' followed by a digit is a three-character S-parameter. It is checked for form,
            // and then, unless SystemControl's configuration has the external ports test set on,
            // for use on a two-port system. Both checks run, so the second message replaces the
            // first when both fail.
            if (item.Length > CHARLENGTH_1 && char.IsDigit(item[CHARLENGTH_1]))
            {
                if(!EquationEditorHelperFunctions.IsSParameterPattern(item.ToString()))
                {
                    currentStatus = false;
                    errorMessage = "Component '" + item + "' does not match any of the s-parameters.";
                    currentPos = currPos;
                }

                if (!SystemControl.Instance.Configuration.IsExternalPortsTestSetOn &&  
                    !EquationEditorHelperFunctions.IsSParameterValidFor2PortSystem(item.ToString()))
                {
                    currentStatus = false;
                    errorMessage = "S-parameter '" + item + "' is not available on a 2-port system.";
                    currentPos = currPos;
                }
            }
            else
            {
                // Otherwise four and then five characters are tried as function names before the
                // SnP form is considered.
                item = BuildComponent(CHARLENGTH_1, item.ToString());
                if (funcDir.Functions.Contains(item.ToString()))
                {
                    return item.ToString();
                }

                item = BuildComponent(CHARLENGTH_1, item.ToString());
                if (funcDir.Functions.Contains(item.ToString()))
                {
                    return item.ToString();
                }

                //SNP[S1.1] or SNP[LOG_MAG,1.1]
                if (item.ToString().StartsWith(STRSNP))
                {
                    short snpFileNum = 0;
                    bool flgNumGreaterThanNine;

                    // The file number is one or two digits starting at index 3: 'snp12' gives 12
                    // with the two-digit flag, and 'snp3' followed by a non-digit gives 3. It must
                    // lie between MINSNPFILELOCATION and MTConstants.EquationEditorMaxSnPFiles, so
                    // 'snp0' is rejected.
                    if (item.Length > STRSNP.Length && char.IsDigit(item.ToString(), 3))
                    {
                        if (item.Length > STRSNPDOT.Length && char.IsDigit(item.ToString(), 4))
                        {
                            snpFileNum = Convert.ToInt16(item.ToString().Substring(3, 2));
                            flgNumGreaterThanNine = true;
                        }
                        else
                        {
                            snpFileNum = Convert.ToInt16(item.ToString().Substring(3, 1));
                            flgNumGreaterThanNine = false;
                        }

                        if (snpFileNum < MINSNPFILELOCATION || snpFileNum > MTConstants.EquationEditorMaxSnPFiles)
                        {
                            currentStatus = false;
                            errorMessage = "SnP file number '" + snpFileNum + "' is invalid. SnP File number should be within the range [" + MINSNPFILELOCATION + "-" + MTConstants.EquationEditorMaxSnPFiles + "].";
                            currentPos--;
                            return item.ToString();
                        }
                    }
                    else
                    {
                        currentStatus = false;
                        errorMessage = "No SnP file number provided. SnP File number should be within the range [" + MINSNPFILELOCATION + "-" + MTConstants.EquationEditorMaxSnPFiles + "].";
                        currentPos = currPos;
                        return item.ToString();
                    }

                    // item already holds five characters, so the full text becomes nine characters
                    // for a two-digit file number and eight for one digit. The Substring calls
                    // below take its last three characters as the S-parameter.
                    if (flgNumGreaterThanNine)
                    {
                        item = BuildComponent(CHARLENGTH_4, item.ToString());
                    }
                    else
                    {
                        item = BuildComponent(CHARLENGTH_3, item.ToString());
                    }

                    if (!EquationEditorHelperFunctions.IsSnpParameterPattern(item.ToString()))
                    {
                        currentStatus = false;
                        errorMessage = "Component '" + item + "' does not match any of the SnP file parameters.";
                        currentPos = currPos;
                        return item.ToString();
                    }

                    string sParam;
                    if (flgNumGreaterThanNine)
                    {
                        sParam = item.ToString().Substring(6, 3);
                    }
                    else
                    {
                        sParam = item.ToString().Substring(5, 3);
                    }

                    // The S-parameter text is turned into a table entry, and the file slot's
                    // status for that entry decides whether it is available.
                    AC_MiddleTierPublic.MTEnum.SparamCTableEnum sParamE = EquationEditorHelperFunctions.GetSParameter(sParam);
                    if (!ValidateSnPFileParameter(snpFileNum, sParamE))
                    {
                        currentStatus = false;
                        errorMessage = "'" + item + "' is not available.";
                        currentPos = currPos;
                    }
                }
                else
                {
                    // Neither a function nor SnP: seven characters in all are tried as a function
                    // name.
                    item = BuildComponent(CHARLENGTH_2, item.ToString());
                    if (funcDir.Functions.Contains(item.ToString()))
                    {
                        return item.ToString();
                    }

                    currentStatus = false;
                    errorMessage = "Component '" + item + "' does not match any of the functions.";
                }
                return item.ToString();
            }
            return item.ToString();
        }

        private string GetComponentStartingWithP()
        {
            // Two characters are checked against the frequency, pi or points pattern, then four
            // and six characters as function names.
            StringBuilder item = BuildComponent(CHARLENGTH_1, "p");
            if (EquationEditorHelperFunctions.IsFreqOrPiOrPointsPattern(item.ToString()))
            {
                return item.ToString();
            }

            item = BuildComponent(CHARLENGTH_2, item.ToString());
            if (funcDir.Functions.Contains(item.ToString()))
            {
                return item.ToString();
            }

            item = BuildComponent(CHARLENGTH_2, item.ToString());
            if (!funcDir.Functions.Contains(item.ToString()))
            {
                currentStatus = false;
                errorMessage = "Component '" + item + "' does not match the constant 'PI' or any of the functions.";
            }
            return item.ToString();
        }

        private string GetComponentStartingWithE()
        {
            // 'e' at the end of the input, or followed by an operator or comma, stands alone and
            // is rejected; otherwise four characters must name a function. An 'e' inside a number
            // never reaches here, since numbers are read by the scalar reader.
            StringBuilder item = BuildComponent(CHARLENGTH_1, "e");

            if (item.Length == CHARLENGTH_1)
            {
                currentStatus = false;
                errorMessage = "Component '" + item + "' is invalid.";
                return item.ToString();
            }            

            string charAtOneIndex = item[1].ToString();
            if (opsDir.Operators.Contains(charAtOneIndex) || charAtOneIndex.Equals(","))
            {
                currentStatus = false;
                errorMessage = "Component 'e' is invalid.";
            }
            else
            {
                item = BuildComponent(CHARLENGTH_2, item.ToString());
                if (!funcDir.Functions.Contains(item.ToString()))
                {
                    currentStatus = false;
                    errorMessage = "Component '" + item + "' does not match any of the functions.";
                }
            }
            return item.ToString();
        }

        /// <summary>
        /// Steps back one so the first three-character read starts at the current letter. Lengths
        /// three through eight are then tried one character at a time, and finally ten; the first
        /// length found in the function directory wins.
        /// </summary>
        private string GetComponentWithFunctionName()
        {
            currentPos--;
            StringBuilder item = BuildComponent(CHARLENGTH_3, "");
            if (funcDir.Functions.Contains(item.ToString()))
            {
                return item.ToString();
            }

            item = BuildComponent(CHARLENGTH_1, item.ToString());
            if (funcDir.Functions.Contains(item.ToString()))
            {
                return item.ToString();
            }

            item = BuildComponent(CHARLENGTH_1, item.ToString());
            if (funcDir.Functions.Contains(item.ToString()))
            {
                return item.ToString();
            }

            item = BuildComponent(CHARLENGTH_1, item.ToString());
            if (funcDir.Functions.Contains(item.ToString()))
            {
                return item.ToString();
            }

            item = BuildComponent(CHARLENGTH_1, item.ToString());
            if (funcDir.Functions.Contains(item.ToString()))
            {
                return item.ToString();
            }

            item = BuildComponent(CHARLENGTH_1, item.ToString());
            if (funcDir.Functions.Contains(item.ToString()))
            {
                return item.ToString();
            }

            item = BuildComponent(CHARLENGTH_1, item.ToString());
            if (funcDir.Functions.Contains(item.ToString()))
            {
                return item.ToString();
            }
            
            item = BuildComponent(CHARLENGTH_2, item.ToString());
            if (funcDir.Functions.Contains(item.ToString()))
            {
                return item.ToString();
            }

            currentStatus = false;
            errorMessage = "Component '" + item + "' does not match any of the functions.";

            return item.ToString();
        }

        private string GetComponentWithScalar()
        {
            // BuildScalarComponent reads from the current character through the run of digits,
            // '.', 'j' and 'e'. It leaves currentPos on the run's last character, or at
            // equation.Length when the run reaches the end.
            StringBuilder item = BuildScalarComponent();
            // The dispatching character is always part of a scalar, so item is never empty here;
            // lastChar is taken before any exponent is appended.
            string lastChar = item[item.Length - 1].ToString();
            if (EquationEditorHelperFunctions.IsScalarNumberPattern(item.ToString()))
            {
                //5j-4j (not to allow the second j)
                if (lastChar.Equals("j"))
                {
                    // The next character is read only when the 'j' is not the input's last
                    // character; stepping back onto the 'j' when an operator or comma follows lets
                    // the main loop resume at that character.
                    if (currentPos < equation.Length)
                    {
                        StringBuilder charAfterJ = BuildComponent(CHARLENGTH_1, "");
                        if (IsOperatorOrComma(charAfterJ.ToString()))
                        {
                            currentPos--;
                        }
                        else
                        {
                            currentStatus = false;
                            errorMessage = "Scalar number '" + item + "' must be followed by either an operator or a comma (if inside a function).";
                        }
                    }
                }
            }
            else if (lastChar.Equals("e"))
            {
                // A run ending in 'e' that fails the pattern may go on with a signed exponent.
                // Example: when '2.5e' is rejected, the '-' is appended, currentPos moves onto
                // '3', and the digits from there are appended before the whole text is checked
                // again.
                StringBuilder nextChar = BuildComponent(CHARLENGTH_1, "");
                if (nextChar.ToString().Equals("+") || nextChar.ToString().Equals("-"))
                {
                    // Append returns the same builder, so item itself now holds the sign and the
                    // exponent digits, and the error message below shows them.
                    StringBuilder combinedScalar = item.Append(nextChar);
                    // Moves off the sign so the next scalar run starts at the exponent digits.
                    currentPos++;
                    combinedScalar.Append(BuildScalarComponent());                    
                    if (EquationEditorHelperFunctions.IsScalarNumberPattern(combinedScalar.ToString()))
                    {
                        item = combinedScalar;                        
                    }
                    else
                    {
                        currentStatus = false;
                        errorMessage = "Scalar number '" + item + "' is missing the exponent part.";
                    }
                }
                else
                {
                    // Steps back from the character read after the 'e', so the reported position
                    // is the 'e'.
                    currentPos--;
                    currentStatus = false;
                    errorMessage = "Scalar number '" + item + "' with exponent 'E' must be followed by sign '+' or '-'.";
                }
            }
            else if (item.ToString().Equals("."))
            { 
                // A lone '.' is followed by any letters, gathered only so the error shows the
                // whole word; such a component is always rejected.
                currentPos++;
                item.Append(BuildComponentSuffix());
                currentStatus = false;
                errorMessage = "Component '" + item + "' is not a valid suffix.";
            }
            else
            {
                currentStatus = false;
                errorMessage = "Component with '" + item + "' is not a valid scalar number.";
            }
            return item.ToString();
        }

        /// <summary>
        /// Returns startChar followed by up to length characters after currentPos, advancing
        /// currentPos once per character appended; at the end of the input it stops early with
        /// currentPos on the last index. Example: with equation 'freq+1' and currentPos 0,
        /// BuildComponent(3, "f") returns 'freq' and leaves currentPos at 3. startChar is not read
        /// from equation, so callers pass the text they already hold.
        /// </summary>
        private StringBuilder BuildComponent(int length, string startChar)
        {
            StringBuilder component = new StringBuilder();
            component.Append(startChar);
            for (int i = 0; i < length; i++)
            {
                currentPos++;
                if (currentPos < equation.Length)
                {
                    component.Append(equation[currentPos]);
                }
                else
                {
                    currentPos--;//Last character + previous character wrong if not reduced
                    break;
                }
            }
            return component;
        }

        /// <summary>
        /// Unlike BuildComponent, this includes the character at currentPos itself. It stops at the
        /// first non-scalar character and steps back, so currentPos rests on the last scalar
        /// character.
        /// </summary>
        private StringBuilder BuildScalarComponent()
        {
            StringBuilder component = new StringBuilder();

            while (currentPos < equation.Length)
            {
                string compChar = equation[currentPos].ToString();

                if (IsPartOfScalar(compChar))
                {
                    component.Append(compChar);
                }
                else
                {
                    //5j4j, if j comes first below check is wrong
                    currentPos--;
                    break;
                }

                currentPos++;
            }
            return component;
        }

        /// <summary>
        /// 'e' is accepted anywhere in a run, but a leading 'e' never arrives here, because
        /// dispatch sends it to GetComponentStartingWithE.
        /// </summary>
        private bool IsPartOfScalar(string item)
        {
            if (char.IsDigit(item, 0) || item.Equals(".") || item.Equals("j") || item.Equals("e"))
            {
                return true;
            }
            return false;
        }

        private bool IsOperatorOrComma(string item)
        {
            if (opsDir.Operators.Contains(item) || item.Equals(","))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Peeks at the next four characters. Only '.mem' is an error, and it leaves currentPos
        /// after them; any other text, including a shorter read at the end of the input, restores
        /// currentPos to pos.
        /// </summary>
        private void CheckForMemory(int pos)
        {
            //R1 or R1_S11
            string componentCheck = BuildComponent(CHARLENGTH_4, "").ToString();
            if (componentCheck.Equals(".mem"))
            {
                //raw.mem not allowed
                currentStatus = false;
                errorMessage = "Trace memory variations are not supported on raw data.";
                return;
            }
            else
            {
                currentPos = pos;
            }
        }

        /// <summary>
        /// Collects the run of letters starting at currentPos, leaving currentPos on the last
        /// letter or at equation.Length.
        /// </summary>
        private StringBuilder BuildComponentSuffix()
        {
            StringBuilder component = new StringBuilder();            

            while (currentPos < equation.Length)
            {
                string compChar = equation[currentPos].ToString();

                if (char.IsLetter(compChar, 0))
                {
                    component.Append(compChar);                    
                }
                else
                {
                    currentPos--;
                    break;
                }

                currentPos++;
            }

            return component;
        }

        /// <summary>
        /// Callers pass the one-character-longer text that failed the trace pattern, so a trailing
        /// digit marks a trace number that fits no accepted length.
        /// </summary>
        private void CheckForInvalidTraceNum(string item)
        {
            if (char.IsDigit(item[item.Length - 1]))
            {
                currentStatus = false;
                errorMessage = "Component '" + item + "' does not match any of the traces.";
            }
        }

        /// <summary>
        /// fileNumber is one-based and range-checked by the caller, so index fileNumber - 1 starts
        /// at 0; the Status entry for the S-parameter in SystemControl's EESnPFileData decides the
        /// result.
        /// </summary>
        private bool ValidateSnPFileParameter(short fileNumber, AC_MiddleTierPublic.MTEnum.SparamCTableEnum sParameter)
        {
            if (SystemControl.Instance.EESnPFileData[fileNumber - 1].Status[sParameter])
            {
                return true;
            }
            return false;
        }
    }
}
