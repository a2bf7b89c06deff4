/*
 * Fills the register-name drop-down of the node properties form's generic register view with the
 * registers that apply to the node being edited. One of four fixed lists is chosen by node type
 * (master or slave) and by the form's bDebug flag. The debug lists carry 24 extra entries. The
 * chosen list is then trimmed by the part number read from lclNode, and its first entry is
 * selected. For two processor IDs a USB connection is then opened and its result kept in
 * usbStatus, so bDebug, lclNode, nProcessorID and usb must be set before this runs.
 */
namespace A2B
{
	public partial class adi_a2b_nodeproperties_win : System.Windows.Forms.Form
	{
		/// <summary>
		/// Rebuilds the combo box from scratch on every call in a fixed order: clear it, add one
		/// fixed list, remove entries by part number, select the first entry, then possibly connect
		/// over USB. nodetype must be master or slave. For any other value no list is added, the
		/// box stays empty, and the Items[0] read near the end throws ArgumentOutOfRangeException.
		/// </summary>
		private void UpdateRegViewGenericTab(A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE nodetype)
		{
			// AddRange appends, so clearing first stops a second call from stacking a new list
			// onto the old one, for example when the same form is refreshed for another node type.
			this.comboBxRegisterName.Items.Clear();
			// The branch is picked by both node type and bDebug, so the two flags together decide
			// which of the four lists below is shown.
			if ((A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER == nodetype) && (bDebug == true))
			{
				// Debug master list, 78 entries headed by the master string. Against the non-debug
				// master list it adds BUCKCHK0-5, BUCKLIM0-5 and DebugItem1-12, which is 6 + 6 +
				// 12 = 24 entries. Master-only entries such as MCTL, MCTL_EXTCLK, NI, BUCKCTL1,
				// BUCKSTS0/1, BUCKCNFG, BUCKTHRSH01 and MasterItem1-3 appear in neither slave
				// list.
				this.comboBxRegisterName.Items.AddRange(new object[] {
					MyConstants.GenericTab_MasterString,
					MyConstants.GenericTab_NUM_NODES1,
					MyConstants.GenericTab_BUS_CONFIG,
					MyConstants.GenericTab_INT_MASK0,
					MyConstants.GenericTab_BUS_CONFIG_EXT_TIMING,
					MyConstants.GenericTab_GPIO_CONFIG,
					MyConstants.GenericTab_GPIO_MASTER2,
					MyConstants.GenericTab_INT_MASK0_EN,
					MyConstants.GenericTab_INT_MASK0_SET,
					MyConstants.MCTL,
					MyConstants.MCTL_EXTCLK,
					MyConstants.GenericTab_NI,
					MyConstants.GenericTab_BUCKCTL1,
					MyConstants.GenericTab_INT_MASK1_EN,
					MyConstants.GenericTab_INT_MASK0_CLEAR,
					MyConstants.GenericTab_BUCKSTS0,
					MyConstants.GenericTab_BUCKSTS1,
					MyConstants.GenericTab_CONTROL,
					MyConstants.GenericTab_C_MessageMaster,
					MyConstants.GenericTab_BUCKCNFG,
					MyConstants.GenericTab_GPIO_MASTER1,
					MyConstants.GenericTab_INTTYPE,
					MyConstants.GenericTab_BUCKTHRSH01,
					MyConstants.GenericTab_GPIO_MASTER0,
					MyConstants.GenericTab_NUM_NODES2,
					MyConstants.GenericTab_INT_MASK1_SET,
					MyConstants.GenericTab_INT_MASK1_CLEAR,
					MyConstants.GenericTab_GPIO,
					MyConstants.GenericTab_InitMemPattern1,
					MyConstants.GenericTab_InitMemPattern2,
					MyConstants.GenericTab_BUCKCHK0,
					MyConstants.GenericTab_BUCKCHK1,
					MyConstants.GenericTab_BUCKCHK2,
					MyConstants.GenericTab_BUCKCHK3,
					MyConstants.GenericTab_InitMemPatternBMode1,
					MyConstants.GenericTab_BUCKCHK4,
					MyConstants.GenericTab_MasterItem1,
					MyConstants.GenericTab_BUCKCHK5,
					MyConstants.GenericTab_BUCKLIM0,
					MyConstants.GenericTab_BUCKLIM1,
					MyConstants.GenericTab_BUCKLIM2,
					MyConstants.GenericTab_BUCKLIM3,
					MyConstants.GenericTab_BUCKLIM4,
					MyConstants.GenericTab_BUCKLIM5,
					MyConstants.GenericTab_DebugItem1,
					MyConstants.GenericTab_DebugItem2,
					MyConstants.GenericTab_DebugItem3,
					MyConstants.GenericTab_DebugItem4,
					MyConstants.GenericTab_DebugItem5,
					MyConstants.GenericTab_DebugItem6,
					MyConstants.GenericTab_DebugItem7,
					MyConstants.GenericTab_DebugItem8,
					MyConstants.GenericTab_DebugItem9,
					MyConstants.GenericTab_InitMemPatternBMode2,
					MyConstants.GenericTab_InitMemPatternBMode3,
					MyConstants.GenericTab_BUCKCTL0,
					MyConstants.GenericTab_BUCKCHKEN0,
					MyConstants.GenericTab_MasterItem2,
					MyConstants.GenericTab_MasterItem3,
					MyConstants.GenericTab_DISCOVERY,
					MyConstants.GenericTab_InitMemPatternBMode4,
					MyConstants.GenericTab_InitMemPatternBMode5,
					MyConstants.GenericTab_InitMemPatternBMode6,
					MyConstants.GenericTab_InitMemPatternBMode7,
					MyConstants.GenericTab_InitMemPatternBMode8,
					MyConstants.GenericTab_InitMemPatternBMode9,
					MyConstants.GenericTab_InitMemPatternBMode10,
					MyConstants.GenericTab_InitMemPatternBMode11,
					MyConstants.GenericTab_InitMemPatternBMode12,
					MyConstants.GenericTab_InitMemPatternBMode13,
					MyConstants.GenericTab_Cable_DC_Resistance0,
					MyConstants.GenericTab_BUCKTHRSH23,
					MyConstants.GenericTab_DIGMETHOD,
					MyConstants.GenericTab_Cable_DC_Resistance1,
					MyConstants.GenericTab_DebugItem10,
					MyConstants.GenericTab_DebugItem11,
					MyConstants.GenericTab_DebugItem12,
					MyConstants.GenericTab_CROSSCONTROL});
			}
			else if ((nodetype == A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE) && (bDebug == true))
			{
				// Debug slave list, 72 entries headed by the slave string. It carries
				// SlaveItem1-3, BUCKCHKEN1 and BUCKTHRSH45 instead of the master-only entries,
				// plus the same 24 debug entries as the master debug list.
				this.comboBxRegisterName.Items.AddRange(new object[] {
					MyConstants.GenericTab_SlaveString,
					MyConstants.GenericTab_NUM_NODES1,
					MyConstants.GenericTab_BUS_CONFIG,
					MyConstants.GenericTab_INT_MASK0,
					MyConstants.GenericTab_BUS_CONFIG_EXT_TIMING,
					MyConstants.GenericTab_GPIO_CONFIG,
					MyConstants.GenericTab_SlaveItem1,
					MyConstants.GenericTab_SlaveItem2,
					MyConstants.GenericTab_SlaveItem3,
					MyConstants.GenericTab_GPIO_MASTER2,
					MyConstants.GenericTab_INT_MASK0_EN,
					MyConstants.GenericTab_INT_MASK0_SET,
					MyConstants.GenericTab_INT_MASK1_EN,
					MyConstants.GenericTab_INT_MASK0_CLEAR,
					MyConstants.GenericTab_CONTROL,
					MyConstants.GenericTab_C_MessageMaster,
					MyConstants.GenericTab_GPIO_MASTER1,
					MyConstants.GenericTab_INTTYPE,
					MyConstants.GenericTab_GPIO_MASTER0,
					MyConstants.GenericTab_NUM_NODES2,
					MyConstants.GenericTab_INT_MASK1_SET,
					MyConstants.GenericTab_INT_MASK1_CLEAR,
					MyConstants.GenericTab_GPIO,
					MyConstants.GenericTab_InitMemPattern1,
					MyConstants.GenericTab_InitMemPattern2,
					MyConstants.GenericTab_BUCKCHK0,
					MyConstants.GenericTab_BUCKCHK1,
					MyConstants.GenericTab_BUCKCHK2,
					MyConstants.GenericTab_BUCKCHK3,
					MyConstants.GenericTab_InitMemPatternBMode1,
					MyConstants.GenericTab_BUCKCHK4,
					MyConstants.GenericTab_BUCKCHK5,
					MyConstants.GenericTab_BUCKLIM0,
					MyConstants.GenericTab_BUCKLIM1,
					MyConstants.GenericTab_BUCKLIM2,
					MyConstants.GenericTab_BUCKLIM3,
					MyConstants.GenericTab_BUCKLIM4,
					MyConstants.GenericTab_BUCKLIM5,
					MyConstants.GenericTab_DebugItem1,
					MyConstants.GenericTab_DebugItem2,
					MyConstants.GenericTab_DebugItem3,
					MyConstants.GenericTab_DebugItem4,
					MyConstants.GenericTab_DebugItem5,
					MyConstants.GenericTab_DebugItem6,
					MyConstants.GenericTab_DebugItem7,
					MyConstants.GenericTab_DebugItem8,
					MyConstants.GenericTab_DebugItem9,
					MyConstants.GenericTab_InitMemPatternBMode2,
					MyConstants.GenericTab_InitMemPatternBMode3,
					MyConstants.GenericTab_BUCKCTL0,
					MyConstants.GenericTab_BUCKCHKEN0,
					MyConstants.GenericTab_BUCKCHKEN1,
					MyConstants.GenericTab_BUCKTHRSH45,
					MyConstants.GenericTab_DISCOVERY,
					MyConstants.GenericTab_InitMemPatternBMode4,
					MyConstants.GenericTab_InitMemPatternBMode5,
					MyConstants.GenericTab_InitMemPatternBMode6,
					MyConstants.GenericTab_InitMemPatternBMode7,
					MyConstants.GenericTab_InitMemPatternBMode8,
					MyConstants.GenericTab_InitMemPatternBMode9,
					MyConstants.GenericTab_InitMemPatternBMode10,
					MyConstants.GenericTab_InitMemPatternBMode11,
					MyConstants.GenericTab_InitMemPatternBMode12,
					MyConstants.GenericTab_InitMemPatternBMode13,
					MyConstants.GenericTab_Cable_DC_Resistance0,
					MyConstants.GenericTab_BUCKTHRSH23,
					MyConstants.GenericTab_DIGMETHOD,
					MyConstants.GenericTab_Cable_DC_Resistance1,
					MyConstants.GenericTab_DebugItem10,
					MyConstants.GenericTab_DebugItem11,
					MyConstants.GenericTab_DebugItem12,
					MyConstants.GenericTab_CROSSCONTROL});
			}
			else if ((A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER == nodetype) && (bDebug == false))
			{
				// Non-debug master list, 54 entries: the debug master list minus the BUCKCHK,
				// BUCKLIM and DebugItem entries, with the remaining entries kept in the same
				// order.
				this.comboBxRegisterName.Items.AddRange(new object[] {
					MyConstants.GenericTab_MasterString,
					MyConstants.GenericTab_NUM_NODES1,
					MyConstants.GenericTab_BUS_CONFIG,
					MyConstants.GenericTab_INT_MASK0,
					MyConstants.GenericTab_BUS_CONFIG_EXT_TIMING,
					MyConstants.GenericTab_GPIO_CONFIG,
					MyConstants.GenericTab_GPIO_MASTER2,
					MyConstants.GenericTab_INT_MASK0_EN,
					MyConstants.GenericTab_INT_MASK0_SET,
					MyConstants.MCTL,
					MyConstants.MCTL_EXTCLK,
					MyConstants.GenericTab_NI,
					MyConstants.GenericTab_BUCKCTL1,
					MyConstants.GenericTab_INT_MASK1_EN,
					MyConstants.GenericTab_INT_MASK0_CLEAR,
					MyConstants.GenericTab_BUCKSTS0,
					MyConstants.GenericTab_BUCKSTS1,
					MyConstants.GenericTab_CONTROL,
					MyConstants.GenericTab_C_MessageMaster,
					MyConstants.GenericTab_BUCKCNFG,
					MyConstants.GenericTab_GPIO_MASTER1,
					MyConstants.GenericTab_INTTYPE,
					MyConstants.GenericTab_BUCKTHRSH01,
					MyConstants.GenericTab_GPIO_MASTER0,
					MyConstants.GenericTab_NUM_NODES2,
					MyConstants.GenericTab_INT_MASK1_SET,
					MyConstants.GenericTab_INT_MASK1_CLEAR,
					MyConstants.GenericTab_GPIO,
					MyConstants.GenericTab_InitMemPattern1,
					MyConstants.GenericTab_InitMemPattern2,
					MyConstants.GenericTab_InitMemPatternBMode1,
					MyConstants.GenericTab_MasterItem1,
					MyConstants.GenericTab_InitMemPatternBMode2,
					MyConstants.GenericTab_InitMemPatternBMode3,
					MyConstants.GenericTab_BUCKCTL0,
					MyConstants.GenericTab_BUCKCHKEN0,
					MyConstants.GenericTab_MasterItem2,
					MyConstants.GenericTab_MasterItem3,
					MyConstants.GenericTab_DISCOVERY,
					MyConstants.GenericTab_InitMemPatternBMode4,
					MyConstants.GenericTab_InitMemPatternBMode5,
					MyConstants.GenericTab_InitMemPatternBMode6,
					MyConstants.GenericTab_InitMemPatternBMode7,
					MyConstants.GenericTab_InitMemPatternBMode8,
					MyConstants.GenericTab_InitMemPatternBMode9,
					MyConstants.GenericTab_InitMemPatternBMode10,
					MyConstants.GenericTab_InitMemPatternBMode11,
					MyConstants.GenericTab_InitMemPatternBMode12,
					MyConstants.GenericTab_InitMemPatternBMode13,
					MyConstants.GenericTab_Cable_DC_Resistance0,
					MyConstants.GenericTab_BUCKTHRSH23,
					MyConstants.GenericTab_DIGMETHOD,
					MyConstants.GenericTab_Cable_DC_Resistance1,
					MyConstants.GenericTab_CROSSCONTROL});
			}
			else if ((nodetype == A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE) && (bDebug == false))
			{
				// Non-debug slave list, 48 entries: the debug slave list minus the same 24 debug
				// entries.
				this.comboBxRegisterName.Items.AddRange(new object[] {
					MyConstants.GenericTab_SlaveString,
					MyConstants.GenericTab_NUM_NODES1,
					MyConstants.GenericTab_BUS_CONFIG,
					MyConstants.GenericTab_INT_MASK0,
					MyConstants.GenericTab_BUS_CONFIG_EXT_TIMING,
					MyConstants.GenericTab_GPIO_CONFIG,
					MyConstants.GenericTab_SlaveItem1,
					MyConstants.GenericTab_SlaveItem2,
					MyConstants.GenericTab_SlaveItem3,
					MyConstants.GenericTab_GPIO_MASTER2,
					MyConstants.GenericTab_INT_MASK0_EN,
					MyConstants.GenericTab_INT_MASK0_SET,
					MyConstants.GenericTab_INT_MASK1_EN,
					MyConstants.GenericTab_INT_MASK0_CLEAR,
					MyConstants.GenericTab_CONTROL,
					MyConstants.GenericTab_C_MessageMaster,
					MyConstants.GenericTab_GPIO_MASTER1,
					MyConstants.GenericTab_INTTYPE,
					MyConstants.GenericTab_GPIO_MASTER0,
					MyConstants.GenericTab_NUM_NODES2,
					MyConstants.GenericTab_INT_MASK1_SET,
					MyConstants.GenericTab_INT_MASK1_CLEAR,
					MyConstants.GenericTab_GPIO,
					MyConstants.GenericTab_InitMemPattern1,
					MyConstants.GenericTab_InitMemPattern2,
					MyConstants.GenericTab_InitMemPatternBMode1,
					MyConstants.GenericTab_InitMemPatternBMode2,
					MyConstants.GenericTab_InitMemPatternBMode3,
					MyConstants.GenericTab_BUCKCTL0,
					MyConstants.GenericTab_BUCKCHKEN0,
					MyConstants.GenericTab_BUCKCHKEN1,
					MyConstants.GenericTab_BUCKTHRSH45,
					MyConstants.GenericTab_DISCOVERY,
					MyConstants.GenericTab_InitMemPatternBMode4,
					MyConstants.GenericTab_InitMemPatternBMode5,
					MyConstants.GenericTab_InitMemPatternBMode6,
					MyConstants.GenericTab_InitMemPatternBMode7,
					MyConstants.GenericTab_InitMemPatternBMode8,
					MyConstants.GenericTab_InitMemPatternBMode9,
					MyConstants.GenericTab_InitMemPatternBMode10,
					MyConstants.GenericTab_InitMemPatternBMode11,
					MyConstants.GenericTab_InitMemPatternBMode12,
					MyConstants.GenericTab_InitMemPatternBMode13,
					MyConstants.GenericTab_Cable_DC_Resistance0,
					MyConstants.GenericTab_BUCKTHRSH23,
					MyConstants.GenericTab_DIGMETHOD,
					MyConstants.GenericTab_Cable_DC_Resistance1,
					MyConstants.GenericTab_CROSSCONTROL});
			}

			// Trimming has to follow the fill because it removes entries from the list just built.
			// ADI_A2B_HARDWARE skips it entirely and keeps the full list. Items.Remove finds an
			// entry by equality and does nothing when the entry is absent, so naming an entry the
			// chosen list lacks causes no error.
			if(this.lclNode.ePartNum != NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.ADI_A2B_HARDWARE)
			{
				if(this.lclNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403)
				{
					// On an AD2403 master only DISCOVERY is removed. For example, the non-debug
					// master list drops from 54 to 53 entries.
					if(nodetype == NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
					{
						this.comboBxRegisterName.Items.Remove(MyConstants.GenericTab_DISCOVERY);
					}
					else if(nodetype == NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
					{
						// An AD2403 slave loses DISCOVERY plus four GPIO and interrupt-mask
						// entries. The non-debug slave list goes from 48 to 43 entries and the
						// debug slave list from 72 to 67.
						this.comboBxRegisterName.Items.Remove(MyConstants.GenericTab_DISCOVERY);
						this.comboBxRegisterName.Items.Remove(MyConstants.GenericTab_GPIO_CONFIG);
						this.comboBxRegisterName.Items.Remove(MyConstants.GenericTab_INT_MASK1_EN);
						this.comboBxRegisterName.Items.Remove(MyConstants.GenericTab_GPIO_MASTER2);
						this.comboBxRegisterName.Items.Remove(MyConstants.GenericTab_INT_MASK0_EN);
					}
				}
				else if(this.lclNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2402)
				{	
					// On an AD2402 the master list is left whole. Only a slave loses the five
					// buck-control entries below.
					if(nodetype == NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
					{
						// Every slave list contains all five of these entries. For example, the
						// non-debug slave list goes from 48 to 43 entries.
						this.comboBxRegisterName.Items.Remove(MyConstants.GenericTab_BUCKCTL0);
						this.comboBxRegisterName.Items.Remove(MyConstants.GenericTab_BUCKCHKEN0);
						this.comboBxRegisterName.Items.Remove(MyConstants.GenericTab_BUCKCHKEN1);
						this.comboBxRegisterName.Items.Remove(MyConstants.GenericTab_BUCKTHRSH45);
						this.comboBxRegisterName.Items.Remove(MyConstants.GenericTab_BUCKTHRSH23);
					}					
				} 
				else 
				{
					// Any part number other than hardware, AD2403 or AD2402 leaves a master list
					// whole. A slave loses the AD2403 slave removals except DISCOVERY, plus the
					// five AD2402 buck entries.
					if(nodetype == NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
					{
						// These nine removals take the non-debug slave list from 48 to 39 entries
						// and the debug slave list from 72 to 63.
						this.comboBxRegisterName.Items.Remove(MyConstants.GenericTab_GPIO_CONFIG);
						this.comboBxRegisterName.Items.Remove(MyConstants.GenericTab_INT_MASK1_EN);
						this.comboBxRegisterName.Items.Remove(MyConstants.GenericTab_GPIO_MASTER2);
						this.comboBxRegisterName.Items.Remove(MyConstants.GenericTab_INT_MASK0_EN);
						this.comboBxRegisterName.Items.Remove(MyConstants.GenericTab_BUCKCTL0);
						this.comboBxRegisterName.Items.Remove(MyConstants.GenericTab_BUCKCHKEN0);
						this.comboBxRegisterName.Items.Remove(MyConstants.GenericTab_BUCKCHKEN1);
						this.comboBxRegisterName.Items.Remove(MyConstants.GenericTab_BUCKTHRSH45);
						this.comboBxRegisterName.Items.Remove(MyConstants.GenericTab_BUCKTHRSH23);
					}
				}
			}
			
			// The header string (master or slave) is first in every list and no removal names it,
			// so index 0 always selects that header whenever a list was added. Setting
			// SelectedItem can raise the combo box's selection events, and those happen before the
			// USB attempt below.
			this.comboBxRegisterName.SelectedItem = this.comboBxRegisterName.Items[0];
			// The connection is attempted only for the BF527 and SHARC processor IDs. INVALID and
			// every other ID skip it.
			if(nProcessorID != NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
			{
				if(	(nProcessorID == NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527) ||
					(nProcessorID == NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC)
					)
				{
					// The returned status replaces the previous usbStatus value. When the
					// connection step is skipped, usbStatus keeps whatever it held before this
					// call.
					usbStatus = this.usb.Connection();
				}
			}
		}
	}
}
