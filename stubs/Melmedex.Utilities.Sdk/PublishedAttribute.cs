// Stand-in for Melmedex.Utilities.Sdk's [Published] attribute.
using System;

namespace Melmedex.Utilities.Sdk
{
    public class PublishedAttribute : Attribute
    {
    }
}
