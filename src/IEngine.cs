/*
 * Declares the contract for running code strings or files within named scopes, passing optional
 * argument and return dictionaries, and for creating, removing and reading or writing variables in
 * those scopes.
 */
using System.Collections.Generic;

namespace Melmedex.Mechanical.Interfaces
{
    public interface IEngine
    {
        MechanicalPythonResult ExecuteCode(string code, string scopeName, bool light = true, IDictionary<string, object> args = null, IDictionary<string, object> rets = null);
        MechanicalPythonResult ExecuteCodeAsFile(string code, string scopeName, IDictionary<string, object> args = null, IDictionary<string, object> rets = null);
        void AddScopeVariable(string scopeName, string key, object obj);
        object GetScopeVariable(string scopeName, string key);
        bool RemoveScopeVariable(string scopeName, string key);
        void ExecuteFile(string file, string scopeName, IDictionary<string, object> args = null, IDictionary<string, object> rets = null);
        /// <summary>
        /// Nullable debugMode lets callers leave the setting unspecified, separate from an explicit
        /// false.
        /// </summary>
        void CreateScope(string scopeName, bool isEmpty = false, bool? debugMode = null);
        bool TryRemoveScope(string scopeName);
        void Shutdown();
    }
}
