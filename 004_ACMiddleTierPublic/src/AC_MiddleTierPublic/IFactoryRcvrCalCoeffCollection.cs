/*
 * Coefficient sets indexed by attenuation step, read-only, with a count and a GetEnumerator that
 * foreach can use.
 */
using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
    public interface IFactoryRcvrCalCoeffCollection
    {
         IFactoryRcvrCalCoeff this[MTEnum.AttenuationSteps key] { get; }

        IEnumerator<IFactoryRcvrCalCoeff> GetEnumerator();

        int Count { get; }
    }
}
