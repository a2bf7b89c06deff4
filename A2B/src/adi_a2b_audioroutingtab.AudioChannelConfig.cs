/*
 * Holds one slave node's audio channel setup: its ID, slot list, per-channel in-use flags, display
 * colour and label; the form part adds nothing.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
namespace A2B
{
    public partial class adi_a2b_audioroutingtab : Form
    {
    }

    public class ADI_A2B_AUDIO_CHANNEL_CONFIG
    {
        public int nSlaveID;
        public ArrayList aSlots;
        public ArrayList abIsChInUse;
        public Color oSlaveColor;
        public String sSlaveLabel;
        public ADI_A2B_AUDIO_CHANNEL_CONFIG()
        {
            nSlaveID = 0;
            // The slot list starts empty, and its entries are untyped objects because ArrayList
            // stores object.
            aSlots = new ArrayList();
            oSlaveColor = Color.White;
            sSlaveLabel = "";
        }
    }
}
