/*
 * Provides one shared command processor whose Execute pauses briefly, then writes a completion
 * message to the console.
 */
using System;
using System.Threading;

namespace AC_MiddleTier.Impl.StateMachine
{
    [Serializable]
    class CommandProcessor : ICommandProcessor
    {
        /// <summary>
        /// Created once when the type loads; the class holds no fields, so callers share identical
        /// behaviour.
        /// </summary>
        static public readonly CommandProcessor Instance = new CommandProcessor();

        public void Execute()
        {
            // Sleeps about 1 ms before reporting completion.
            Thread.Sleep(1);
            Console.WriteLine("Command execution complete");
        }
    }

}
