/*
 * Holds a register array and two unsigned limits as public serializable fields.
 */
using System;

namespace A2B.NodeProperties
{
    [Serializable]
    public partial class A2b243xRegModel
    {
        public aA2BRegDB[] RegDB;

        public uint MaxTabsMaster;

        public uint MaxTabsSlave;
    }
}
