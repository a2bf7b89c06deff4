using System.Collections.Generic;

namespace A2BConfigUtils.Model
{
    /// <summary>
    /// A whole imported network model: its network configuration and its chains.
    /// </summary>
    public class RootModel
    {
        public Netcfg Netcfg { get; set; } = new Netcfg();
        public List<Chain> Chains { get; } = new List<Chain>();
    }
}
