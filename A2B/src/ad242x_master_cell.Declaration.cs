using System.Windows.Forms;
using Analog.BaseLib.Algorithm;
using Northwoods.Go;
using System.Drawing.Design;
using Analog.Data;
using Analog.BaseLib.Pin;
using Analog.BaseLib.Cell;

using A2B.NodeProperties;
using A2B.utility;
using Analog.SStudioScripting;

namespace A2B
{
    public partial class ad242x_master_cell : a2b_master_cell
    {
    }
}
