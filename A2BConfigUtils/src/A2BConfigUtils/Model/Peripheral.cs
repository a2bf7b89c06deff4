/*
 * Plain data holder pairing a device name with its register settings, kept in a list callers fill.
 */
using System.Collections.Generic;

namespace A2BConfigUtils.Model
{
    /// <summary>
    /// A device connected to a node or to the target, with its settings as registers.
    /// </summary>
    public class Peripheral
    {
        public string Name { get; set; }
        public List<Property> Registers { get; } = new List<Property>();
    }
}
