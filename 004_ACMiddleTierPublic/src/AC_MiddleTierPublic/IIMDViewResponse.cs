/*
 * Describes one IMD trace response: its IM type, order, side, port, and optional reference plane
 * and type. It also has display and touched flags, plus a read-only name and spectrum indicator.
 * The four GetDefaultValue overloads give defaults for a trace through ref parameters, either
 * field by field or bundled as an IMDResponseConfig, with or without the touched flag.
 */
namespace AC_MiddleTierPublic
{
    using System.Diagnostics.CodeAnalysis;

    public interface IIMDViewResponse
    {    
        
        MTEnum.IMDResponseIMTypeEnum ResponseType { get; set; }        
        MTEnum.PortNumberEnum PortSelection { get; set; }        
        MTEnum.IMDResponseIMOrderEnum Order { get; set; }        
        MTEnum.IMDResponseIMSideEnum Side { get; set; }
        /// <summary>
        /// Both reference properties are nullable, so a caller reading them must handle null.
        /// </summary>
        MTEnum.IMDResponseRefPlaneEnum? ReferencePlane { get; set; }
        MTEnum.IMDResponseRefTypeEnum? ReferenceType { get; set; }        
        string Name { get; }      
        bool IsDisplay { get; set; }        
        bool IsSpectrum { get; }

        /// <summary>
        /// Results come back through ref parameters, and C# requires each ref argument to be
        /// assigned before the call.
        /// </summary>
        void GetDefaultValue(
            MTEnum.TraceEnum traceNum,
            ref MTEnum.IMDResponseIMTypeEnum responseType,
            ref MTEnum.IMDResponseIMOrderEnum order,
            ref MTEnum.IMDResponseIMSideEnum side,
            ref MTEnum.IMDResponseRefPlaneEnum? refPlane,
            ref MTEnum.IMDResponseRefTypeEnum? refType,
            ref MTEnum.PortNumberEnum portSelection,
            ref bool isDisplay);

        void GetDefaultValue(
            MTEnum.TraceEnum traceNum,
            ref MTEnum.IMDResponseConfig tempResponse,
            ref bool isDisplay);

        void GetDefaultValue(
            MTEnum.TraceEnum traceNum,
            ref MTEnum.IMDResponseIMTypeEnum responseType,
            ref MTEnum.IMDResponseIMOrderEnum order,
            ref MTEnum.IMDResponseIMSideEnum side,
            ref MTEnum.IMDResponseRefPlaneEnum? refPlane,
            ref MTEnum.IMDResponseRefTypeEnum? refType,
            ref MTEnum.PortNumberEnum portSelection,
            ref bool isDisplay,
            ref bool isTouched);


        void GetDefaultValue(
            MTEnum.TraceEnum traceNum,
            ref MTEnum.IMDResponseConfig tempResponse,
            ref bool isDisplay,
            ref bool isTouched);

        bool IsTouched { get; set; }
    }  
}
