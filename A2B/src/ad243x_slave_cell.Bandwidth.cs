/*
 * Adds this node's data-tunnel slots to the bandwidth totals the base class computes. It first
 * copies the base totals into the audio-only fields. It then reads the downstream and upstream
 * slot counts from the tunnel register and adds them, with their bit widths, to side A, side B or
 * both, depending on the tunnel position.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Analog.BaseLib.Cell;
using Analog.Data;
using A2B.NodeProperties;

namespace A2B
{
    public partial class ad243x_slave_cell : ad242x_slave_cell
    {
        #region Bandwidth Calculation
        public override void CalcBandwidth()
        {
            base.CalcBandwidth();

            // The low nibble is the downstream slot count and bits 4–7 are the upstream count,
            // each 0–15; for example, 0x23 gives 3 down and 2 up.
            int DL_Audio_Width = nNode.oProperties.nDataTunlRegister.nREG_A2B_DTSLOTS & 0x000F;
            int UP_Audio_width = (nNode.oProperties.nDataTunlRegister.nREG_A2B_DTSLOTS & 0x00F0) >> 4;
            // Bandwidth is slots times the per-slot data width.
            int DwnAudioBW = DL_Audio_Width * NodeProperties.GraphUtility.GetDwnStreamDataWidth();
            int UpAudioBW = UP_Audio_width * NodeProperties.GraphUtility.GetUpStreamDataWidth();


            // These are copied before any tunnel slots are added, so the audio fields keep the
            // totals without tunnel slots.
            nNode.BWInfo.nTotalDN_Audio_B = nNode.BWInfo.nTotalDN_B;
            nNode.BWInfo.nTotalDN_Audio_A = nNode.BWInfo.nTotalDN_A;
            nNode.BWInfo.nTotalUP_Audio_B = nNode.BWInfo.nTotalUP_B;
            nNode.BWInfo.nTotalUP_Audio_A = nNode.BWInfo.nTotalUP_A;
            // For the last slave or a tunnel on AB, only side A is charged, and downstream only
            // when the downstream offset is outside the mask.
            if (GraphUtility.CheckForLastSlave(nNode.nID) || nNode.GetTunnelPosition() == TunnelPosition.OnAB)
            {
                nNode.BWInfo.nTotalUP_A += UP_Audio_width;
                nNode.BWInfo.nUpBWA += UpAudioBW;

                if (nNode.IsDtDnOffsetPartOfMask() == false)
                {
                    nNode.BWInfo.nTotalDN_A += DL_Audio_Width;
                    nNode.BWInfo.nDwnBWA += DwnAudioBW;
                }
            }
            else if (nNode.GetTunnelPosition() == TunnelPosition.OnB)
            {
                // With the tunnel on B, downstream always goes to B and upstream always goes to A.
                nNode.BWInfo.nTotalDN_B += DL_Audio_Width;
                nNode.BWInfo.nDwnBWB += DwnAudioBW;

                nNode.BWInfo.nTotalUP_A += UP_Audio_width;
                nNode.BWInfo.nUpBWA += UpAudioBW;

                if (nNode.IsDtDnOffsetPartOfMask() == false)
                {
                    nNode.BWInfo.nTotalDN_A += DL_Audio_Width;
                    nNode.BWInfo.nDwnBWA += DwnAudioBW;
                }

                if (nNode.IsDtUpOffsetPartOfMask() == false)
                {
                    nNode.BWInfo.nTotalUP_B += UP_Audio_width;
                    nNode.BWInfo.nUpBWB += UpAudioBW;
                }

            }
            else if (nNode.GetTunnelPosition() == TunnelPosition.OnNone)
            {
                // With no tunnel position, only side B is charged.
                nNode.BWInfo.nTotalDN_B += DL_Audio_Width;
                nNode.BWInfo.nDwnBWB += DwnAudioBW;

                if (nNode.IsDtUpOffsetPartOfMask() == false)
                {
                    nNode.BWInfo.nTotalUP_B += UP_Audio_width;
                    nNode.BWInfo.nUpBWB += UpAudioBW;
                }
            }
        }

        #endregion

    }
}
