/*
 * Shows one node's power-calculation inputs in numeric boxes and copies them to and from a
 * PowerCalcParams by reflection, matching each box to the public field named by its control name
 * minus the three-letter prefix; boxes with no matching field are skipped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace A2B.calc
{
    public partial class NodePwrUI : UserControl
    {
        public NodePwrUI(PowerCalcParams paramIn)
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the controls this fills.
            SetUIData(paramIn);
        }

        //get all the numupdown fields
        public List<NumericUpDown> nupList
        {
            get
            {
                // Only boxes sitting directly inside a top-level GroupBox are collected, including
                // the hidden nupLoclPwrdApAnR.
                List<GroupBox> test = this.Controls.OfType<GroupBox>().ToList();

                List<NumericUpDown> nupList = new List<NumericUpDown>();
                foreach (GroupBox gpBx in test)
                {
                    nupList.AddRange(gpBx.Controls.OfType<NumericUpDown>().ToList());
                }
                return nupList;
            }
        }
        
        public void GetDataFromUI(PowerCalcParams paramOut)
        {
            foreach (NumericUpDown nup in nupList)
            {
                // For example, nupVReg maps to the field VReg.
                string fieldName = nup.Name.Substring(3);

                if (typeof(PowerCalcParams).GetField(fieldName)!=null)
                {
                    typeof(PowerCalcParams).GetField(fieldName).SetValue(paramOut, (Single)nup.Value);
                }
            }
        }
        public void SetUIData(PowerCalcParams paramIn)
        {
            txtBxPwrSrc.Text= paramIn.Selfpwr? "Self-Powered": "Loop-Powered";
            txtBxPwrSrc.BackColor = paramIn.Selfpwr ? SystemColors.ActiveCaption : SystemColors.Control;
            // A nodeId of -1 blanks the length instead of showing, say, 0.50m.
            txtBxCableLen.Text = paramIn.nodeId == -1 ? " " : 
                paramIn.fCableLength.ToString("N2")+"m";

            foreach (NumericUpDown nup in nupList)
            {
                string fieldName = nup.Name.Substring(3);
                if (typeof(PowerCalcParams).GetField(fieldName) != null)
                {
                    // The field must hold a float within the box's Minimum and Maximum, or this
                    // throws.
                    nup.Value = (decimal)(Single)typeof(PowerCalcParams).GetField(fieldName).GetValue(paramIn);
                }
            }
        }
    }
}
