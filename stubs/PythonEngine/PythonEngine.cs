// Stand-in for the host's Python engine, on IronPython.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using IronPython.Hosting;
using Melmedex.Mechanical.Interfaces;
using Microsoft.Scripting;
using Microsoft.Scripting.Hosting;

namespace Melmedex.Mechanical.Stubs
{
    public class PythonEngine : IEngine
    {
        readonly ScriptEngine engine = Python.CreateEngine();
        readonly Dictionary<string, ScriptScope> scopes = new Dictionary<string, ScriptScope>();

        public MechanicalPythonResult ExecuteCode(string code, string scopeName, bool light, IDictionary<string, object> args, IDictionary<string, object> rets) => Run(code, SourceCodeKind.AutoDetect, scopeName, args, rets);

        public MechanicalPythonResult ExecuteCodeAsFile(string code, string scopeName, IDictionary<string, object> args, IDictionary<string, object> rets) => Run(code, SourceCodeKind.File, scopeName, args, rets);

        public void AddScopeVariable(string scopeName, string key, object obj) => scopes[scopeName].SetVariable(key, obj);

        public object GetScopeVariable(string scopeName, string key) => scopes[scopeName].GetVariable(key);

        public bool RemoveScopeVariable(string scopeName, string key) => scopes[scopeName].RemoveVariable(key);

        public void ExecuteFile(string file, string scopeName, IDictionary<string, object> args, IDictionary<string, object> rets)
        {
            var error = ExecuteCodeAsFile(File.ReadAllText(file), scopeName, args, rets).Error;
            if (error != null)
            {
                throw error;
            }
        }

        public void CreateScope(string scopeName, bool isEmpty, bool? debugMode) => scopes[scopeName] = engine.CreateScope();

        public bool TryRemoveScope(string scopeName) => scopes.Remove(scopeName);

        public void Shutdown() => engine.Runtime.Shutdown();

        MechanicalPythonResult Run(string code, SourceCodeKind kind, string scopeName, IDictionary<string, object> args, IDictionary<string, object> rets)
        {
            var output = new MemoryStream();
            var errors = new MemoryStream();
            engine.Runtime.IO.SetOutput(output, Encoding.UTF8);
            engine.Runtime.IO.SetErrorOutput(errors, Encoding.UTF8);
            var result = new MechanicalPythonResult();
            try
            {
                var scope = scopes[scopeName];
                foreach (var arg in args ?? new Dictionary<string, object>())
                {
                    scope.SetVariable(arg.Key, arg.Value);
                }
                result.Value = engine.CreateScriptSourceFromString(code, kind).Execute(scope);
                result.FormattedValue = engine.Operations.Format(result.Value);
                foreach (var key in new List<string>(rets?.Keys ?? new string[0]))
                {
                    rets[key] = scope.GetVariable(key);
                }
            }
            catch (Exception e)
            {
                result.Error = e;
            }
            engine.Execute("import sys;sys.stdout.flush();sys.stderr.flush()");
            result.Output = Encoding.UTF8.GetString(output.ToArray());
            result.WarningSet = new HashSet<string>(Encoding.UTF8.GetString(errors.ToArray()).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
            return result;
        }
    }
}
