using System.Windows.Forms;

namespace A2B
{
	/// <summary>
	/// Summary description for adi_a2b_audioroutingtab.
	/// </summary>
	public partial class adi_a2b_audioroutingtab : System.Windows.Forms.Form
	{
		/// <summary>
		/// Rebuilds aChannelMapping from the routing table; index i covers DAC channels first count
		/// plus Tx slots, so both arrays must hold at least nDACCh + nTotalTxSlots entries.
		/// </summary>
		private void Update_ChannelMapping_Table()
		{
			int i;			
		
			for (i = 0; i < NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nDACCh + nTotalTxSlots ; i++) //To update channel mapping for Tx time slots and DAC channels- To be used during Static configuration
			{
				if (NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nSrcSlaveID == -1)//if Channel is routed to DAC
				{										
					// Converter entries are tagged by adding 0xf0 to the slot number, e.g. slot 3
					// gives 0xf3.
					NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aChannelMapping[i] = (int)0xf0 + NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nUpStrSlotNum;					
				}
				else if (NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nSrcSlaveID == -3 || NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nSrcSlaveID >= 0)//if Channel is routed to other time slots
				{
					NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aChannelMapping[i] = NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nUpStrSlotNum;
				}
				else
				{
					// The ambient backbone (-2) or any other source ID marks the channel unused as 0xff.
					NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aChannelMapping[i] = (int)0xff;
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on explicit disposal, not from the finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
