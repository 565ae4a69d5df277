using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic.PostProcessing;
 
namespace AC_MiddleTierPublic
{
    /*---------------------------------------------------------------------
    Interface Name      : ITEAutoCalInstructions
    Description         : <summary>This is a public type declaration of the interface ITEAutoCalInstructions.
                          It is used for User Interface Wizard construction.
    </summary>
    Member Functions    : None
    Public Members      : 1) MessageText:string - The text of the instructions
    Events              : None
    Constructor         : None
    Modification History: 
    -----------------------------------------------------------------------*/
    public interface ITEAutoCalInstructions
    {
        string MessageText { get;}
    }

    /*---------------------------------------------------------------------
    Interface Name      : ITEAutoCalInfo
    Description         : <summary>This is a public type declaration of the interface ITEAutoCalInfo.
                          It is used for User Interface Wizard construction.
    </summary>
    Member Functions    : None
    Public Members      : 1) ShowCorrectionFrequencyGrid: boolean - True if correction by frequency grid
    Events              : None
    Constructor         : None
    Modification History: 
    -----------------------------------------------------------------------*/
    public interface ITEAutoCalInfo
    {
        bool ShowCorrectionFrequencyGrid { get;}
    }

    /*---------------------------------------------------------------------
    Interface Name      : ITEFlatDeviceRequest
    Description         : <summary>This is a public type declaration of the interface ITEFlatDeviceRequest.
                          It is used for User Interface Wizard construction.
    </summary>
    Member Functions    : None
    Public Members      : 1) InstructionText:string - set by the engine and used by the user Interface to display
                          :                          a message 
                          :2) DutInputCorrection:double - get/set the dut's input parameters
                          :3) DutOutputCorrection:double - get/set the dut's output parameters
    Events              : None
    Constructor         : None
    Modification History: 
    -----------------------------------------------------------------------*/
    public interface ITEFlatDeviceRequest
    {
        string InstructionText { get;}
        double DutInputCorrection { get; set;}
        double DutOutputCorrection { get; set;}
    }
}
