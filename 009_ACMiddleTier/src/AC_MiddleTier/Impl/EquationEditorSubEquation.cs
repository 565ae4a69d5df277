/*
 * Holds one step of an equation for the editor tree: an operation, its operands in argument order
 * and an operation type. The setters are internal, so only code in this assembly fills it.
 * PostfixExpressionEvaluator sets Operation without a function's trailing '(' and appends to
 * Operands. A lone-operand equation leaves Operation null and OperationType NONE.
 */
using System.Collections.Generic;

namespace AC_MiddleTier.Impl
{
    // This class represents the sub equation for the equation that will be displayed
    // in Entry Editor
    internal class EquationEditorSubEquation : AC_MiddleTierPublic.IEquationEditorSubEquation
    {
        private string eqOperation;
        private List<AC_MiddleTierPublic.IOperand> eqOperands;
        private AC_MiddleTierPublic.MTEnum.EquationOperationType operationType;

        public EquationEditorSubEquation()
        {
            eqOperation = null;
            // Operands starts empty rather than null so callers can Add to it at once; Operands[0]
            // is the first argument, e.g. a subset function's start position.
            eqOperands = new List<AC_MiddleTierPublic.IOperand>();
            operationType = AC_MiddleTierPublic.MTEnum.EquationOperationType.NONE;
        }
        public string Operation
        {
            internal set
            {
                eqOperation = value;
            }
            get
            {
                return eqOperation;
            }
        }

        public List<AC_MiddleTierPublic.IOperand> Operands
        {
            internal set
            {
                eqOperands = value;
            }
            get
            {
                return eqOperands;
            }
        }

        public AC_MiddleTierPublic.MTEnum.EquationOperationType OperationType
        {
            internal set
            {
                operationType = value;
            }
            get
            {
                return operationType;
            }
        }
    }
}
