using System.Collections.Generic;

namespace A2BConfigUtils.Model
{
    /// <summary>
    /// One A2B chain: its master node, its slave nodes in bus order and the configurations they share.
    /// </summary>
    public class Chain
    {
        public Node MasterNode { get; set; }
        public List<Node> SlaveNodes { get; } = new List<Node>();
        public List<Property> CommonConfigurations { get; } = new List<Property>();
    }
}
