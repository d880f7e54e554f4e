/*
 * Describes a read-only, indexable list of doubles that also carries a unit and a quantity name.
 */
using System.Collections.Generic;

using Melmedex.Utilities.Sdk;

namespace Melmedex.Mechanical.Interfaces
{
    [Published]
    public interface IVariable : IReadOnlyList<double>
    {
        [Published] string Unit { get; }
        [Published] string QuantityName { get; }
    }
}
