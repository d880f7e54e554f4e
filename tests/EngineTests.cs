/*
 * Tests that arguments go in and that output, stderr lines, the formatted value and y come back,
 * and that failures arrive in Error instead of being thrown.
 */
using System;
using System.Collections.Generic;

using Melmedex.Mechanical.Stubs;
using Xunit;

namespace Melmedex.Mechanical.Interfaces.Tests;

public class EngineTests
{
    [Fact]
    public void ExecuteCodeTakesArgsAndGivesRetsBack()
    {
        IEngine engine = new PythonEngine();
        engine.CreateScope("main");
        var rets = new Dictionary<string, object> { ["y"] = null };
        var result = engine.ExecuteCode("import sys\nprint('hi', end='')\nsys.stderr.write('w')\ny = x * 2\ny + 1", "main", true, new Dictionary<string, object> { ["x"] = 21 }, rets);
        Assert.Equal("hi", result.Output);
        Assert.Equal(new[] { "w" }, result.WarningSet);
        // With x = 21, y is 42, so the final expression y + 1 formats as 43.
        Assert.Equal("43", result.FormattedValue);
        Assert.Equal(42, rets["y"]);
    }

    [Fact]
    public void FailuresComeBackInError()
    {
        IEngine engine = new PythonEngine();
        engine.CreateScope("main");
        Assert.IsType<DivideByZeroException>(engine.ExecuteCode("1/0", "main").Error);
        engine.TryRemoveScope("main");
        // Once main is removed, the scope lookup throws KeyNotFoundException, which comes back in
        // Error; removing the scope again then gives false.
        Assert.IsType<KeyNotFoundException>(engine.ExecuteCode("1", "main").Error);
        Assert.False(engine.TryRemoveScope("main"));
    }
}
