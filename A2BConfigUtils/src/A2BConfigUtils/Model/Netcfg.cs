/*
 * Plain data holder for network-wide settings, with two get-only lists created empty.
 */
using System.Collections.Generic;

namespace A2BConfigUtils.Model
{
    /// <summary>
    /// Network-wide configuration: the target's registers and its peripherals.
    /// </summary>
    public class Netcfg
    {
        /// <summary>
        /// Never null; callers add to it instead of replacing it.
        /// </summary>
        public List<Peripheral> Peripherals { get; } = new List<Peripheral>();
        public List<Property> Registers { get; } = new List<Property>();
    }
}
