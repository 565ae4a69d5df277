using System.Collections;

namespace AC_MiddleTier.Impl
{
    // This class represents an Equation
    // It contains a stack of operators and a stack of operands
    internal class Equation
    {
        private readonly Stack eqOperations;
        private readonly Stack eqOperands;

        public Equation()
        {
            // Instantiate stacks of operands & operations
            eqOperands = new Stack();
            eqOperations = new Stack();
        }

        internal Stack Operations
        {
            get
            {
                return eqOperations;
            }
        }

        internal Stack Operands
        {
            get
            {
                return eqOperands;
            }
        }
    }
}
