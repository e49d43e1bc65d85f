/*
 * Contract for turning family names into a list of built units.
 */
using System.Collections.Generic;

namespace RUF.Builder
{
    interface IRefUnitBuilder
    {
        List<IRefUnit> BuildRefUnit(string[] _familyUnitName);
    }
}
