using Analog.BaseLib.Cell;
using Analog.Data;
using Northwoods.Go;
using System.ComponentModel;
using System.Drawing;
using System;

namespace A2B
{
    public partial class ad243x_master_cell : ad242x_master_cell
    {
        /// <summary>
        /// Runs once, before this class's first instance or static member is used.
        /// </summary>
        static ad243x_master_cell()
        {
            // Starts the static exceptions text empty rather than null.
            exceptions = "";
        }

    }
}
