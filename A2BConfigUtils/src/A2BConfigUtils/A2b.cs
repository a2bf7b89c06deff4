using System;
using System.Linq;
using System.Collections.Generic;

using A2B.NodeProperties;
using A2BConfigUtils.Model;

namespace A2BConfigUtils
{
    /// <summary>
    /// Base class for A2B node library.
    /// 
    /// Helps with initializing and updating nodes.
    /// </summary>
    public abstract class A2b
    {
        /// <summary>
        /// A2B Node Data Structure
        /// </summary>
        /// <returns>A2B node data structure</returns>
        public RALDAREN_A2B_NODE Node { get; } = new RALDAREN_A2B_NODE();

        /// <summary>
        /// Parameters used by the node, including both node-level configurations
        /// and register values.
        /// </summary>
        /// <returns>Dictionary containing node parameters</returns>
        public Dictionary<string, string> NodeParams { get; } = new Dictionary<string, string>();

        protected string exceptions = string.Empty;

        public A2b(A2BConfigUtils.Model.Node model)
        {
            Node.NodeName = model.Name;
            // TryParse leaves nID at zero when the Id text is missing or not a number, so a bad Id
            // never throws here.
            ushort.TryParse(model.Id, out Node.nID);
            ushort.TryParse(model.SourceId, out Node.nA2BSrcNodeID);
            Node.sVersionNum = model.Version;
            // The part number is set before _getProps because _getFamily reads eGen to pick the
            // property family.
            _updatePartNumber(model.PartNumber);

            // Runs before the derived constructor body, so subclasses must set eType here for
            // _getFamily to see it.
            _initializeNode(model);
            _getProps(model.Properties);
            _updateNode();
        }

        /// <summary>
        /// Static instance creators.
        /// </summary>
        public static A2b CreateNode(A2BConfigUtils.Model.Node model)
        {
            // Type and part number are matched by substring, so "AD2410" and "AD2425" both reach a
            // class. Anything else, including a known type with another part number, falls through
            // to the exception.
            if (model.Type.Contains("Master"))
            {
                if (model.PartNumber.Contains("AD241"))
                    return new AD241xMaster(model);
                else if (model.PartNumber.Contains("AD242"))
                    return new AD242xMaster(model);
            }
            else if (model.Type.Contains("Slave"))
            {
                if (model.PartNumber.Contains("AD241"))
                    return new AD241xSlave(model);
                else if (model.PartNumber.Contains("AD242"))
                    return new AD242xSlave(model);
            }
            throw new System.ArgumentException();
        }

        /// <summary>
        /// Update parameters for a specific node type.
        /// Called by the parent code in A2b class.
        /// </summary>
        /// <param name="model">A2B.model.Node object with data from the model generator</param>
        protected abstract void _initializeNode(A2BConfigUtils.Model.Node model);

        /// <summary>
        /// Update the A2B node data structure.
        /// Called by the parent code in A2b class and before use.
        /// </summary>
        protected abstract void _updateNode();

        /// <summary>
        /// Update the part number and family for this class based on
        /// the properties model file.
        /// Called by the parent code in A2b class.
        /// </summary>
        /// <param name="partnumber">Part number string from the model</param>
        protected void _updatePartNumber(string partnumber)
        {
            // Other parts take their member by name and their series from the part number, as
            // CreateNode picks their class; an unknown part keeps the defaults.
            switch (partnumber)
            {
                case ("AD2410"):
                    Node.eGen = RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES;
                    Node.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2410;
                    break;
                case ("AD2425"):
                    Node.eGen = RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES;
                    Node.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425;
                    break;
                default:
                    if (Enum.TryParse("RALDAREN_A2B_" + partnumber, out Node.ePartNum) && partnumber.StartsWith("AD242"))
                        Node.eGen = RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES;
                    break;
            }
        }

        /// <summary>
        /// Update nodes with the parameters from the node properties.
        /// Called by the parent code in A2b class.
        /// </summary>
        /// <param name="properties">List of properties from the A2b model</param>
        protected void _getProps(ICollection<Property> properties)
        {
            // A zero family matches no property, leaving NodeParams empty.
            uint nFamily = _getFamily();

            // Create a filtered result list from the properties list
            var result = properties.Where(x => 
                !String.IsNullOrEmpty(x.ExportName)
                && (x.Family & nFamily) != 0);

            foreach (Property p in result)
            {
                // Add throws if two matching properties share an ExportName.
                NodeParams.Add(p.ExportName, p.CurrentValue);
            }
        }

        /// <summary>
        /// Return the number corresponding to the part number and node type.
        /// Called by _getProps.
        /// </summary>
        private uint _getFamily()
        {
            // Each value is one bit for the series, 0x10 for AD241X and 0x0 for AD242X. It is
            // combined with a node-type bit, 0x01 master and 0x02 slave for AD241X, 0x04 and 0x08
            // for AD242X; for example AD241X master is 0x10 | 0x01 = 0x11. Property.Family masks
            // are tested against it with a bitwise AND.
            uint nFamily = 0;

            if (Node.eGen == RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES && Node.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
            {
                nFamily = 0x0011;
            }
            else if (Node.eGen == RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES && Node.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
            {
                nFamily = 0x0012;
            }
            else if (Node.eGen == RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES && Node.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
            {
                nFamily = 0x0004;
            }
            else if (Node.eGen == RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES && Node.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
            {
                nFamily = 0x0008;
            }

            return nFamily;
        }
    }
}
