/*
 * Bundles a debug flag, search paths, named variables and an API file path behind getters.
 */
using System.Collections.Generic;

namespace Melmedex.Mechanical.Interfaces
{
    public interface IScriptingContext
    {
        bool DebugMode { get; }
        IList<string> SearchPaths { get; }
        IDictionary<string, object> Variables { get; }
        string APIFilePath { get; }
    }
}
