/*
 * One sub-equation, given by its operation string, operand list and operation type, all read-only.
 */
using System;
using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
    public interface IEquationEditorSubEquation
    {
        String Operation { get; }

        List<IOperand> Operands { get; }
        
        MTEnum.EquationOperationType OperationType { get; }

    }
}
