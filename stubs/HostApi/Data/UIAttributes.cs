// Stand-in for the host's Analog.Data namespace: the attributes the host reads from cell classes.
using System;

namespace Analog.Data
{
    /// <summary>The cell has a user interface the host may show.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class UIableAttribute : Attribute
    {
    }

    /// <summary>The cell's user interface state is saved with the project.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class UISerializableAttribute : Attribute
    {
    }
}
