using Analog.BaseLib.Cell;
using Analog.Data;
using Northwoods.Go;
using System.ComponentModel;
using System.Drawing;
using System;

namespace A2B
{
    /// <summary>
    /// Hidden from the toolbox itself; the display name, icon and friendly name below are what the
    /// designer shows, and the serialization attributes let the node be stored with a design.
    /// </summary>
    [ToolboxItem(false)]
    [StackingAttribute(StackingAttribute.StackDir.Up)]
    [Category("A2B")]
    [ToolboxBitmap(typeof(a2b_master_cell), "Icons.A2BMaster.ico")]
    [DisplayName("AD243x Master transceiver node")]
    [RequiredAlgIntf(typeof(IA2B243x_Master_Node))]
    [Description("AD243x Master node")]
    [CellFriendlyName("AD243x Master Node")]
    [ UIable]
    [UISerializable]
    [Serializable]
    public class ad243x_master_cell : ad242x_master_cell
    {
        /// <summary>
        /// Static and shared by every instance; the static constructor starts it as an empty
        /// string, never null.
        /// </summary>
        public static string exceptions;
        static ad243x_master_cell()
        {
            exceptions = "";
        }

    }
}
