namespace AC_MiddleTierPublic
{

    public interface ILOCalSetup
    {
        /// <summary>
        /// Carries the new RevNumber. QueryAndSetRevNumber assigns RevNumber.
        /// </summary>
        event System.EventHandler<OneParamEventArg<int>> RevNumberChangedEvent;
        int RevNumber { get; set ; }
        /// <summary>
        /// getter / setter methods to generate/ assign RevNumber
        /// </summary>
        void QueryAndSetRevNumber();
    }
}
