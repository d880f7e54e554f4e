/*
 * Exposes a read-only list of column names treated as hidden.
 */
using System.Collections.Generic;

namespace Melmedex.Mechanical.Interfaces
{
    public interface IFilterableTable
    {
        IReadOnlyList<string> HiddenColumns { get; }
    }
}
