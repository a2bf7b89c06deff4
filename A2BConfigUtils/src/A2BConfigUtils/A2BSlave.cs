/*
 * Marks the node as a slave, copies the model's peripherals, and stores every register's current
 * value in NodeParams, keyed by peripheral position and register export name.
 */
using A2BConfigUtils.Model;
using System.Collections.Generic;

namespace A2BConfigUtils
{
    public abstract class A2bSlave : A2b
    {
        protected List<Peripheral> _peripherals = new List<Peripheral>();

        public A2bSlave(Node model) : base(model) { }

        protected override void _initializeNode(Node model)
        {
            Node.eType = A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE;
            foreach (var p in model.Peripherals)
            {
                _peripherals.Add(p);
            }
            
            for (int i = 0; i < _peripherals.Count; i++)
            {
                foreach (var r in _peripherals[i].Registers)
                {
                    // For example, the second peripheral's register exported as "GAIN" is keyed
                    // "P1_GAIN".
                    NodeParams.Add("P" + i + "_" + r.ExportName, r.CurrentValue);
                }
            }
        }
    }
}
