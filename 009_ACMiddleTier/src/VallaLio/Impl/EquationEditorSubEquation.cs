using System.Collections.Generic;

namespace AC_MiddleTier.Impl
{
    // This class represents the sub equation for the equation that will be displayed
    // in Entry Editor
    internal class EquationEditorSubEquation : VallaLioPublic.IEquationEditorSubEquation
    {
        private string eqOperation;
        private List<VallaLioPublic.IOperand> eqOperands;
        private VallaLioPublic.MTEnum.EquationOperationType operationType;

        public EquationEditorSubEquation()
        {
            // Operation stays null for a sub-equation that holds only a single operand.
            eqOperation = null;
            eqOperands = new List<VallaLioPublic.IOperand>();
            operationType = VallaLioPublic.MTEnum.EquationOperationType.NONE;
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

        public List<VallaLioPublic.IOperand> Operands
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

        public VallaLioPublic.MTEnum.EquationOperationType OperationType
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
