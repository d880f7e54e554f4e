/*
 * Carries output text, an error, a value with its formatted form and a warning set; struct copies
 * still share one WarningSet instance.
 */
using System;
using System.Collections.Generic;

namespace Melmedex.Mechanical.Interfaces
{
    public struct MechanicalPythonResult
    {
        public string Output { get; set; }
        public Exception Error { get; set; }
        public string FormattedValue { get; set; }
        public Object Value { get; set; }
        public HashSet<string> WarningSet { get; set; }
    }
}
