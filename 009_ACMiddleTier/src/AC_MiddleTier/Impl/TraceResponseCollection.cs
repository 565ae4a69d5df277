using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The responses a trace can show, by response type. The object factory fills Responses when
    /// it builds the trace.
    /// </summary>
    [Serializable]
    internal class TraceResponseCollection : ITraceResponseCollection
    {
        private Dictionary<MTEnum.ResponseEnum, IResponse> responses = new Dictionary<MTEnum.ResponseEnum, IResponse>();

        internal Dictionary<MTEnum.ResponseEnum, IResponse> Responses
        {
            get { return responses; }
        }

        public IResponse this[MTEnum.ResponseEnum key]
        {
            get { return responses[key]; }
        }

        public IEnumerator<IResponse> GetEnumerator()
        {
            return responses.Values.GetEnumerator();
        }

        public int Count
        {
            get { return responses.Count; }
        }
    }
}
