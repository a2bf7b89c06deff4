/*
 * Plain data holder for one node: settable string attributes plus two get-only lists.
 */
using System.Collections.Generic;

namespace A2BConfigUtils.Model
{
    /// <summary>
    /// One node of a chain as the model names it: type ("Master"/"Slave"), part number, properties
    /// and the peripherals connected to it.
    /// </summary>
    public class Node
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public string PartNumber { get; set; }
        public string Id { get; set; }
        public string SourceId { get; set; }
        public string Version { get; set; }
        /// <summary>
        /// Created empty with the node and get-only, so it is never null; callers add properties in
        /// place.
        /// </summary>
        public List<Property> Properties { get; } = new List<Property>();
        public List<Peripheral> Peripherals { get; } = new List<Peripheral>();
    }
}
