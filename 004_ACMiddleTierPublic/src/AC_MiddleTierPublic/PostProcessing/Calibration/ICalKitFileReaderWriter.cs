using System;

using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// Loads and saves calibration kits as XML or binary files.
    /// </summary>
    public interface ICalKitFileReaderWriter
    {
        CalKitConst.ConnetorId ConnectorId { get; }
        string ConnectorIdStr { get; }

        /// <summary>
        /// Reports the number of binary files found, so progress can be shown while they load.
        /// </summary>
        event EventHandler<OneParamEventArg<int>> BinaryFileCountEvent;

        void readSingleXMLFile(string filename);
        /// <summary>
        /// This overload decides the destination kit from the given label, line type, method and
        /// connector rather than from the file.
        /// </summary>
        void readSingleXMLFile(string filename, string kitLabel, MTEnum.LineType lineType, MTEnum.CalMethod calMethod, CalKitConst.ConnetorId connectorId, bool bInUse);
        void WriteKitToXMLFile(MTEnum.LineType lineType, MTEnum.CalMethod calMethod, CalKitConst.ConnetorId conectorId, string filename);

        /// <summary>
        /// Reads every binary kit file under filePath for one connector type.
        /// </summary>
        void readAllBinaryFiles(string filePath, CalKitConst.ConnetorId enumConnectorId);
        void readSingleBinaryFile(string filename, CalKitConst.ConnetorId enumConnectorId);

        /// <summary>
        /// The readXML helpers read a single field so a file can be checked before
        /// loadXMLDataIntoKit commits it.
        /// </summary>
        CalKitConst.ConnetorId readXMLConnectorType(string filename);
        string readXMLSerialNumber(string filename);
        string readXMLLabel(string filename);
        ICalKitFileInfo readXMLInfo(string filename);
        void loadXMLDataIntoKit(string filename, CalKitConst.ConnetorId connectorId);

        void readBinaryFileExt(string filename, CalKitConst.ConnetorId enumConnectorId);
        void loadBinaryDataToModel(string filename);
    }
}
