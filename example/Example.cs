/*
 * Runs the first argument as Python in scope main, with x set to the second argument as a double,
 * and prints the output, value, read-back y and error.
 */
#:project ../stubs/PythonEngine
#:property PublishAot=false
using Melmedex.Mechanical.Interfaces;
using Melmedex.Mechanical.Stubs;

IEngine engine = new PythonEngine();
engine.CreateScope("main");
var rets = new Dictionary<string, object?> { ["y"] = null };
var result = engine.ExecuteCode(args[0], "main", true, new Dictionary<string, object> { ["x"] = double.Parse(args[1]) }, rets);
Console.WriteLine($"{result.Output}value: {result.FormattedValue}\ny: {rets["y"]}\nerror: {result.Error?.Message}");
