/*
 * Defines the unsigned status codes that bridge methods return to their callers. Success is 0, and
 * every other value stands for one failure or condition. The codes fall into groups: 99 is
 * NotImplementedYet; 1002–1032 cover calibration, file and parameter errors; 1101–1104 cover
 * session and device access; and 5001–5006 cover module, API and directory conditions. Callers
 * compare a result against these names rather than against raw numbers.
 */
using System;

namespace AC_BridgeLayer
{
    /// <summary>
    /// Constants used by the Bridge Layer.
    /// </summary>
    class BridgeConstants
    {
        public const UInt32 NotImplementedYet = 99;
        public const UInt32 Success = 0;
        public const UInt32  OtherException = 1101;
        public const UInt32  SessionNotFound = 1102;
        public const UInt32  DeviceInUse = 1103;
        public const UInt32  DeviceNotAvailable = 1104;
        public const UInt32  NeedCharacterization = 1002;
        public const UInt32  NotAllowedInTroubleShooting = 1003;
        public const UInt32 NotAvailable = 1004;
        public const UInt32 NoCalibration = 1005;
        public const UInt32 SystemOutOfMemory = 1006;
        public const UInt32 NotAllowed = 1007;
        public const UInt32 InvalidFileName = 1008;
        public const UInt32 OnlyAllowInTroubleShooting = 1009;
        public const UInt32 Genrange = 1010;
        public const UInt32 InvalidFile = 1021;
        public const UInt32 BadParameter = 1022;
        public const UInt32 NotInstalled = 1023;
        public const UInt32 InternalError = 1024;
        public const UInt32 IncompatibleVersion = 1025;
        public const UInt32 AutoCalNoCharacterizationFile = 1026;
        public const UInt32 UnabletoDetermineAutoCalModuleOriention = 1027;
        public const UInt32 UnabletoDetermineAutoCalModuleType = 1028;
        public const UInt32 No12TCalDetectedForAutoCal = 1029;
        public const UInt32  AutoCalOperationNotAllowed = 1030;
        public const UInt32 IncorrectSweepRange = 1031;
        public const UInt32 BadCharacterizationData = 1032;
        public const UInt32 No5630ModuleFoundonBus = 5001;
        public const UInt32 No5632ModuleFoundonBus = 5002;
        public const UInt32 NoModulesFoundonBus = 5003;
        /// <summary>
        /// Returned by methods that validate the session but change nothing, such as the power cal
        /// port selection calls in FrequencySweepPowerCal.
        /// </summary>
        public const UInt32 RedundantAPI = 5004;
        public const UInt32 DirectorynotFound = 5005;
        public const UInt32 EdeDemCircuitNotFound = 5006;
    }
}
