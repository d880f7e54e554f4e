/*
 * Describes a table as a read-only map from column name to untyped values, plus independent and
 * dependent maps of the same shape.
 */
using System.Collections;
using System.Collections.Generic;

using Melmedex.Utilities.Sdk;

namespace Melmedex.Mechanical.Interfaces
{
    [Published]
    public interface ITable : IReadOnlyDictionary<string, IEnumerable>
    {
        [Published] IReadOnlyDictionary<string, IEnumerable> Independents { get; }
        [Published] IReadOnlyDictionary<string, IEnumerable> Dependents { get; }
    }
}
