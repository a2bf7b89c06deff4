/*
 * Turns a register address into the register name shown in comboBxRegisterName and decides whether
 * the generic register read and write buttons stay enabled for it. The lookup runs in stages. A
 * switch covers addresses named for every node type, some of them gated on lclNode.ePartNum or
 * lclNode.IsChiron(). Any other address goes to a table chosen by whether nodetype is
 * RALDAREN_A2B_MASTER and then, when bDebug is set, to a further table. The method then reattaches
 * the selection handler, reads the selected text back from the combo box and returns it after a
 * "Node Address " prefix.
 */
using System;
using System.Windows.Forms;

using A2B.NodeProperties;
#pragma warning disable 162,414,1591

namespace A2B
{
	public partial class zaltemex42xnodeproperties_win : System.Windows.Forms.Form
	{
		/// <summary>
		/// Returns "Node Address " followed by whatever text the combo box holds after the lookup,
		/// so an unknown address yields "Node Address INVALID ADDRESS". The method also changes the
		/// selection and the Enabled state of both buttons. It reads only nodetype from its
		/// arguments. The part number, the IsChiron() result and bDebug come from form fields, so
		/// lclNode has to be set before any address that checks it is looked up. Any uint is
		/// accepted; an address with no case anywhere is reported as invalid rather than throwing.
		/// </summary>
		private string UpdateRegisterNameforAddr(A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE nodetype, uint address)
		{
			// This stays true unless one of the node-type switches below falls through to its
			// default case. A false value means no name was found for the address on that path.
			bool bHasSwitch = true;

			// Both buttons start enabled on every call. The cases below only ever turn them off,
			// so one address's read-only state cannot carry over to the next lookup.
			btnGenRegRead.Enabled = true;
			btnGenRegWrite.Enabled = true;

			// The selection handler is detached so that the SelectedItem assignments below do not
			// trigger it while the name is being changed. It is attached again before the method
			// returns, so every path through the switch has to reach that point.
			this.comboBxRegisterName.SelectedValueChanged -= new System.EventHandler(this.comboBxRegisterName_SelectedValueChanged); //try to prevent selection event from firing during a switch
 
			// The register list is filled only on first use. Each SelectedItem assignment below
			// needs the named entry to already be in Items.
			if (comboBxRegisterName.Items.Count == 0) {

				// The list is built with the nodetype of the first call that finds it empty. Later
				// calls skip this step while Items is non-empty, even when they pass a different
				// nodetype.
				UpdateRegViewGenericTab(nodetype);
			}	

			// The cases here apply to every node type. Addresses not listed fall to the default
			// case, which chooses by node type and then by the debug flag.
			switch (address)
			{
                // Worked case: address 9 on an AD2423 fails the part test, so the combo shows
                // "INVALID ADDRESS". The check after the switch then turns off both buttons, and
                // the method returns "Node Address INVALID ADDRESS".
                case 9:
				{
                    // Register 9 has a name only on AD2422, AD2425, AD2427, AD2428 and AD2429.
                    // Every other part shows "INVALID ADDRESS".
                    if (lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2422 || 
                        lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425 || 
                        lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2427 || 
                        lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428 || 
                        lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429)
						this.comboBxRegisterName.SelectedItem = "2A2BUCM:DATA_3"; 
						else this.comboBxRegisterName.SelectedItem = "INVALID ADDRESS";
					break;
				}
				case 13:
				{
                    // Address 13 repeats the five-part test used for 9, 14 and 20. Each case holds
                    // its own copy of the list, so supporting another part means editing every
                    // copy.
                    if (lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2422 || 
                        lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425 || 
                        lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2427 || 
                        lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428 || 
                        lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429)
						this.comboBxRegisterName.SelectedItem = "A2B_PERIPHERAL_CONFIG"; 
						else this.comboBxRegisterName.SelectedItem = "INVALID ADDRESS";
					break;
				}
				case 14:
				{
                    // Address 14 has the same five-part gate. Its name is writable, so only an
                    // unsupported part ends with the buttons off.
                    if (lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2422 || 
                        lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425 || 
                        lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2427 || 
                        lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428 || 
                        lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429)
						this.comboBxRegisterName.SelectedItem = "WORD_RCLK_CFG";
						else this.comboBxRegisterName.SelectedItem = "INVALID ADDRESS";
					break;
				}
				case 20:
				{
                    // Write is turned off only inside the supported-part branch. For other parts,
                    // the final "INVALID ADDRESS" check turns off both read and write instead.
                    if (lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2422 || 
                        lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425 || 
                        lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2427 || 
                        lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428 || 
                        lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429)
                    {
						this.comboBxRegisterName.SelectedItem = "WORD_RCLK_STATUS";
 
						// This register is shown as read-only, so only read stays enabled.
						this.btnGenRegWrite.Enabled = false;
                    }	
					else this.comboBxRegisterName.SelectedItem = "INVALID ADDRESS";
					break;
				}
				case 15:
				{
					// Addresses 15, 18 and 63 have no part or node-type test, so every node gets
					// these names with both buttons enabled.
					this.comboBxRegisterName.SelectedItem = "2RXSLOT_FORMAT"; 
					break;
				}
				case 18:
				{
					this.comboBxRegisterName.SelectedItem = "PAIRED_INT_STATUS"; 
					break;
				}
				case 63:
				{
					    this.comboBxRegisterName.SelectedItem = "SPORT_STAT_B";
					break;
				}
				case 65:
				{
                    // Registers 65, 66 and 83 share this part list: AD2423, AD2425, AD2428 and
                    // AD2429.
                    if (lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2423 || 
                        lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425 || 
                        lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428 || 
                        lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429)
						this.comboBxRegisterName.SelectedItem = "SPORT_CTL_B_BLOCKA2B"; 
						else this.comboBxRegisterName.SelectedItem = "INVALID ADDRESS";
					break;
				}
				case 66:
				{
                    // Address 66 uses the same four-part list as 65 and 83, so an AD2422 or AD2427
                    // gets "INVALID ADDRESS" here.
                    if (lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2423 || 
                        lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425 || 
                        lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428 || 
                        lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429)
						this.comboBxRegisterName.SelectedItem = "SPORT_STAT_BLOCKA2B"; 
						else this.comboBxRegisterName.SelectedItem = "INVALID ADDRESS";
					break;
				}
				// The negative test means any ePartNum other than AD2423 passes, including part
				// values that none of the positive lists in this method name.
				case 71:
				{
                    // Register 71 is valid on every part except AD2423.
                    if (lclNode.ePartNum != RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2423)
						this.comboBxRegisterName.SelectedItem = "DNEXTRA_SLOT_FORMAT"; 
						else this.comboBxRegisterName.SelectedItem = "INVALID ADDRESS";
					break;
				}
				case 72:
				{
						// Unlike 71 just above, address 72 has no part test, so an AD2423 still
						// gets DNEXTRA_SLOT_STATUS.
						this.comboBxRegisterName.SelectedItem = "DNEXTRA_SLOT_STATUS"; 
					break;
				}
				case 83:
				{
                    if (lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2423 || 
                        lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425 || 
                        lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428 || 
                        lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429)
						this.comboBxRegisterName.SelectedItem = "RXI2S_SAMDLY"; 
						else this.comboBxRegisterName.SelectedItem = "INVALID ADDRESS";
					break;
				}
				case 24:
				{
						// Addresses 24 to 31 and 74 to 85 in this block are named on every node,
						// and they stay writable except for 79.
						this.comboBxRegisterName.SelectedItem = "DEVICE_INT_STATUS"; 
					break;
				}
				case 25:
				{
						this.comboBxRegisterName.SelectedItem = "BLOCKA2B_INT_STATUS"; 
					break;
				}
				case 27:
				{
						this.comboBxRegisterName.SelectedItem = "SW_CTL"; 
					break;
				}
				case 28:
				{
						this.comboBxRegisterName.SelectedItem = "EXT_REFEDGE"; 
					break;
				}
				case 30:
				{
						this.comboBxRegisterName.SelectedItem = "ADC_CTL"; 
					break;
				}
				case 31:
				{
						this.comboBxRegisterName.SelectedItem = "BLOCKA2B_INT_MASK"; 
					break;
				}
				case 84:
				{
						this.comboBxRegisterName.SelectedItem = "RXT_RT_OFFSET"; 
					break;
				}
				case 85:
				{
						this.comboBxRegisterName.SelectedItem = "RXT_FB_FB"; 
					break;
				}
				case 74:
				{
						this.comboBxRegisterName.SelectedItem = "LINECODE_STATUS"; 
					break;
				}
				case 75:
				{
						this.comboBxRegisterName.SelectedItem = "BLOCKA2B_FREQ_ACQ"; 
					break;
				}
				case 76:
				{
						this.comboBxRegisterName.SelectedItem = "BLOCKA2B_CLK_STATUS"; 
					break;
				}
				case 77:
				{
						this.comboBxRegisterName.SelectedItem = "BLOCKA2B_FREQ_MEAS"; 
					break;
				}
				case 78:
				{
						this.comboBxRegisterName.SelectedItem = "BLOCKA2B_CLK_CFG"; 
					break;
				}
				case 79:
				{
						this.comboBxRegisterName.SelectedItem = "CLKOUT_CFG"; 
						// CLKOUT_CFG is treated as read-only here.
						this.btnGenRegWrite.Enabled = false;
					break;
				}
				case 80:
				{
						this.comboBxRegisterName.SelectedItem = "LINECODE_CAPT"; 
					break;
				}
				case 81:
				{
						this.comboBxRegisterName.SelectedItem = "LINECODE_CFG"; 
					break;
				}
				case 82:
				{
						this.comboBxRegisterName.SelectedItem = "PWM_TRANS"; 
					break;
				}
				case 32:
				{
						// LDIV_CFG at 32 stays writable. The neighbouring addresses 33 to 36 each
						// turn write off.
						this.comboBxRegisterName.SelectedItem = "LDIV_CFG"; 
					break;
				}
				case 33:
				{
						// In these cases only btnGenRegWrite is turned off. Read stays enabled
						// from the start of the method, so the value can still be fetched.
						this.comboBxRegisterName.SelectedItem = "SYNC_PWR"; 
						this.btnGenRegWrite.Enabled = false;
					break;
				}
				case 34:
				{
						this.comboBxRegisterName.SelectedItem = "SYNC_PWR_ADC"; 
						this.btnGenRegWrite.Enabled = false;
					break;
				}
				case 35:
				{
						this.comboBxRegisterName.SelectedItem = "SYNC_INTERLOCK"; 
						this.btnGenRegWrite.Enabled = false;
					break;
				}
				case 36:
				{
						this.comboBxRegisterName.SelectedItem = "HBUCK_CFG"; 
						this.btnGenRegWrite.Enabled = false;
					break;
				}
				// RULES_CFG0 to RULES_CFG3 at addresses 2 to 5 are all read-only in this view.
				case 2:
				{
						this.comboBxRegisterName.SelectedItem = "RULES_CFG0"; 
						this.btnGenRegWrite.Enabled = false;
					break;
				}
				case 3:
				{
						this.comboBxRegisterName.SelectedItem = "RULES_CFG1"; 
						this.btnGenRegWrite.Enabled = false;
					break;
				}
				case 4:
				{
						this.comboBxRegisterName.SelectedItem = "RULES_CFG2"; 
						this.btnGenRegWrite.Enabled = false;
					break;
				}
				case 5:
				{
						this.comboBxRegisterName.SelectedItem = "RULES_CFG3"; 
						this.btnGenRegWrite.Enabled = false;
						break;
				}
				case 41:
				{
						// WR_TIMEOUT_STAT here and INTTYPE at 21 follow the same read-only pattern
						// as the RULES_CFG group above.
						this.comboBxRegisterName.SelectedItem = "WR_TIMEOUT_STAT"; 
						this.btnGenRegWrite.Enabled = false;
					break;
				}
				case 21:
				{
						this.comboBxRegisterName.SelectedItem = "INTTYPE"; 
						this.btnGenRegWrite.Enabled = false;
					break;
				}
				case 89:
				{
						// Addresses 87 to 91 in this group have no gate and keep both buttons
						// enabled.
						this.comboBxRegisterName.SelectedItem = "RSP_PIN_CAPT"; 
					break;
				}
				case 90:
				{
						this.comboBxRegisterName.SelectedItem = "RSP_PIN_CFG"; 
					break;
				}
				case 87:
				{
						this.comboBxRegisterName.SelectedItem = "RSP_TRANS"; 
					break;
				}
				case 91:
				{
						this.comboBxRegisterName.SelectedItem = "RSP_ERR_CNT"; 
					break;
				}
				case 128:
				{
						// Addresses 128 to 138 are named for every node type and part and stay
						// writable. No check in this method limits them to particular hardware.
						this.comboBxRegisterName.SelectedItem = "BLOCKB_INT_STATUS"; 
					break;
				}
				case 129:
				{
						this.comboBxRegisterName.SelectedItem = "SOFT_RST"; 
					break;
				}
				case 130:
				{
						this.comboBxRegisterName.SelectedItem = "APP_STATUS"; 
					break;
				}
				case 131:
				{
						this.comboBxRegisterName.SelectedItem = "APP_INT_STATUS"; 
					break;
				}
				case 132:
				{
						this.comboBxRegisterName.SelectedItem = "APP_INT_SRC"; 
					break;
				}
				case 133:
				{
						this.comboBxRegisterName.SelectedItem = "A2BPIN_CAPT"; 
					break;
				}
				case 134:
				{
						this.comboBxRegisterName.SelectedItem = "A2BPIN_TRANS"; 
					break;
				}
				case 135:
				{
						this.comboBxRegisterName.SelectedItem = "RESP_CFG"; 
					break;
				}
				case 136:
				{
						this.comboBxRegisterName.SelectedItem = "DBG_CNT0"; 
					break;
				}
				case 137:
				{
						this.comboBxRegisterName.SelectedItem = "DBG_CNT1"; 
					break;
				}
				case 138:
				{
						this.comboBxRegisterName.SelectedItem = "RX_DATA"; 
					break;
				}
				case 64:
				{
                    // Registers 64, 93, 106 to 111, 46 and 48 are named only when IsChiron() is
                    // true. For 106 to 111, write is also turned off.
                    if (lclNode.IsChiron())
						this.comboBxRegisterName.SelectedItem = "PWM_CFG"; 
						else this.comboBxRegisterName.SelectedItem = "INVALID ADDRESS";
					break;
				}
				case 93:
				{
                    // As with 64, a node for which IsChiron() is false gets "INVALID ADDRESS", and
                    // the final check then turns off both buttons.
                    if (lclNode.IsChiron())
                        this.comboBxRegisterName.SelectedItem = "OVERALL_FAULT"; 
						else this.comboBxRegisterName.SelectedItem = "INVALID ADDRESS";
					break;
				}
				case 106:
				{
                    if (lclNode.IsChiron())
                    {
                        // Worked case: address 106 on a node whose IsChiron() returns true selects
                        // OV_LO_TH0 with read on and write off. On any other node the text becomes
                        // "INVALID ADDRESS" and both buttons end disabled.
                        this.comboBxRegisterName.SelectedItem = "OV_LO_TH0";
                        this.btnGenRegWrite.Enabled = false;
                    }
						else this.comboBxRegisterName.SelectedItem = "INVALID ADDRESS";
					break;
				}
				case 107:
				{
                    if (lclNode.IsChiron())
                    {
                        this.comboBxRegisterName.SelectedItem = "OV_LO_TH1";
                        this.btnGenRegWrite.Enabled = false;
                    }
						else this.comboBxRegisterName.SelectedItem = "INVALID ADDRESS";
					break;
				}
				case 108:
				{
                    if (lclNode.IsChiron())
                    {
                        this.comboBxRegisterName.SelectedItem = "OV_LO_TH2";
                        this.btnGenRegWrite.Enabled = false;
                    }
						else this.comboBxRegisterName.SelectedItem = "INVALID ADDRESS";
					break;
				}
				case 109:
				{
                    if (lclNode.IsChiron())
                    {
                        this.comboBxRegisterName.SelectedItem = "OV_LO_TH3";
                        this.btnGenRegWrite.Enabled = false;
                    }
						else this.comboBxRegisterName.SelectedItem = "INVALID ADDRESS";
					break;
				}
				case 110:
				{
                    if (lclNode.IsChiron())
                    {
                        this.comboBxRegisterName.SelectedItem = "UV_HI_TH0";
                        this.btnGenRegWrite.Enabled = false;
                    }
						else this.comboBxRegisterName.SelectedItem = "INVALID ADDRESS";
					break;
				}
				case 111:
				{
                    if (lclNode.IsChiron())
                    {
                        this.comboBxRegisterName.SelectedItem = "UV_HI_TH1";
                        this.btnGenRegWrite.Enabled = false;
                    }
						else this.comboBxRegisterName.SelectedItem = "INVALID ADDRESS";
					break;
				}
				case 46:
				{
                    if (lclNode.IsChiron())
                        this.comboBxRegisterName.SelectedItem = "OV_FAULT";
						else this.comboBxRegisterName.SelectedItem = "INVALID ADDRESS";
					break;
				}
				case 48:
				{
                    if (lclNode.IsChiron())
                        this.comboBxRegisterName.SelectedItem = "UV_FAULT"; 
						else this.comboBxRegisterName.SelectedItem = "INVALID ADDRESS";
					break;
				}
				// This case is reached for every address not listed above. bHasSwitch is still
				// true on entry, and it becomes false only when the chosen node-type table has no
				// entry either.
				default:
				{
					// Addresses that are not common to both node types are looked up by node type:
					// one table for ADI_A2B_NODE and another for every other type.
					if ((int) nodetype == (int) A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
					{
						// This table, used for the master node type, names 1, 16, 17, 19, 22, 23,
						// 26, 29, 43, 68, 69 and 86. Only 22, 23 and 43 turn write off.
						switch (address)
						{
							case 1:
							{
								comboBxRegisterName.SelectedItem = "BUS_STAT";
								break;
							}
							case 16:
							{
								comboBxRegisterName.SelectedItem = "BUS_ERR_INT_MASK";
								break;
							}
							case 17:
							{
								comboBxRegisterName.SelectedItem = "BUS_ERR_INT_STATUS";
								break;
							}
							case 19:
							{
								comboBxRegisterName.SelectedItem = "MST_INT1_STATUS";
								break;
							}
							case 68:
							{
								comboBxRegisterName.SelectedItem = "CONTROL";
								break;
							}
							case 69:
							{
								comboBxRegisterName.SelectedItem = "HOST_DIS_SRPS";
								break;
							}
							// VERSION and LOCAL_HARDWARE_SETTINGS are read-only.
							case 22:
							{
								comboBxRegisterName.SelectedItem = "VERSION";
								this.btnGenRegWrite.Enabled = false;
								break;
							}
							case 23:
							{
								comboBxRegisterName.SelectedItem = "LOCAL_HARDWARE_SETTINGS";
								this.btnGenRegWrite.Enabled = false;
								break;
							}
							case 26:
							{
								comboBxRegisterName.SelectedItem = "MST_INT2_STATUS";
								break;
							}
							case 29:
							{
								comboBxRegisterName.SelectedItem = "SW_REFEDGE";
								break;
							}
							case 43:
							{
								comboBxRegisterName.SelectedItem = "SLAVE_LOSTCFG";
								this.btnGenRegWrite.Enabled = false;
								break;
							}
							case 86:
							{
								comboBxRegisterName.SelectedItem = "ERR_GEN";
								break;
							}
							// Address 42 on a master also lands here with bHasSwitch false. The
							// debug table's own default may then still name it.
							default:
							{
								// This marks the address as unknown for this node type. The debug
								// table below may still give it a name.
								bHasSwitch = false;
								break;
							}
						}
					}
					else
					{
						// Every nodetype other than RALDAREN_A2B_MASTER uses this table. It names
						// 0, 10 to 12, 62, 67, 70, 88, 92, 96 to 105 and 144 to 155, none of which
						// the master table covers.
						switch (address)
						{
							case 10:
							{
								comboBxRegisterName.SelectedItem = "ADC_PATH0";
								break;
							}
							case 11:
							{
								comboBxRegisterName.SelectedItem = "ADC_PATH1";
								break;
							}
							case 12:
							{
								comboBxRegisterName.SelectedItem = "A2BPORT_ENABLE";
								break;
							}
							case 0:
							{
								// A master node asking for address 0 finds no entry in either
								// node-type table or the debug table, so it always ends as
								// "INVALID ADDRESS".
								comboBxRegisterName.SelectedItem = "BUS_STAT LOCAL";
								break;
							}
							case 67:
							{
                                    // SPORT_CTL_A and SPORT_STAT_A use a narrower list than the
                                    // common cases: AD2423, AD2425 and AD2428.
                                    if (lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2423 || 
                                        lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425 || 
                                        lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428)
									comboBxRegisterName.SelectedItem = "SPORT_CTL_A"; 
									else comboBxRegisterName.SelectedItem = "INVALID ADDRESS";
								break;
							}
							case 70:
							{
                                    if (lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2423 || 
                                        lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425 || 
                                        lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428)
									comboBxRegisterName.SelectedItem = "SPORT_STAT_A"; 
									else comboBxRegisterName.SelectedItem = "INVALID ADDRESS";
								break;
							}
							case 88:
							{
                                // The name here is the string returned by qZdWvqGMnV for this
                                // numeric argument. As with the literal names, that string has to
                                // equal an item already in the list for the selection to match it.
                                comboBxRegisterName.SelectedItem = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(215040); 
								break;
							}
							case 92:
							{
                                comboBxRegisterName.SelectedItem = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(214972); 
								break;
							}
                            case 62:
                                {
                                    // Address 62 takes its name from the same call with a
                                    // different argument and, like the cases around it, has no
                                    // part-number test.
                                    comboBxRegisterName.SelectedItem = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(226686);
                                    break;
                                }
							case 96:
							{
                                comboBxRegisterName.SelectedItem = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(213482); 
								break;
							}
							case 97:
							{
                                comboBxRegisterName.SelectedItem = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(213546); 
								break;
							}
							case 98:
							{
                                comboBxRegisterName.SelectedItem = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(213610); 
								break;
							}
							case 99:
							{
                                comboBxRegisterName.SelectedItem = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(213674); 
								break;
							}
							case 100:
							{
                                comboBxRegisterName.SelectedItem = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(213740); 
								break;
							}
							case 101:
							{
                                comboBxRegisterName.SelectedItem = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(213806); 
								break;
							}
							case 102:
							{
                                comboBxRegisterName.SelectedItem = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(213870); 
								break;
							}
							case 103:
							{
                                comboBxRegisterName.SelectedItem = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(213934); 
								break;
							}
							case 104:
							{
                                comboBxRegisterName.SelectedItem = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(213998); 
								break;
							}
							case 105:
							{
                                comboBxRegisterName.SelectedItem = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(214064); 
								break;
							}
							case 144:
							{
								// Addresses 144 to 155 all take their names from qZdWvqGMnV calls
								// and stay writable for every part.
								comboBxRegisterName.SelectedItem = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(214840);
								break;
							}
							case 145:
							{
                                comboBxRegisterName.SelectedItem = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(226706); 
								break;
							}
							case 146:
							{
                                comboBxRegisterName.SelectedItem = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(226728); 
								break;
							}
							case 147:
							{
                                comboBxRegisterName.SelectedItem = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(226746); 
								break;
							}
							case 148:
							{
                                comboBxRegisterName.SelectedItem = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(226764); 
								break;
							}
							case 149:
							{
                                comboBxRegisterName.SelectedItem = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(226782); 
								break;
							}
							case 150:
							{
								comboBxRegisterName.SelectedItem = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(214908);
								break;
							}
							case 151:
							{
                                comboBxRegisterName.SelectedItem = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(226800); 
								break;
							}
							case 152:
							{
                                comboBxRegisterName.SelectedItem = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(226822); 
								break;
							}
							case 153:
							{
                                comboBxRegisterName.SelectedItem = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(226840); 
								break;
							}
							case 154:
							{
                                comboBxRegisterName.SelectedItem = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(226858); 
								break;
							}
							case 155:
							{
                                comboBxRegisterName.SelectedItem = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(226876); 
								break;
							}
							default:
							{
								// Same as the other default: the address is unknown for this node
								// type unless the debug table names it.
								bHasSwitch = false;
								break;
							}
						}
					}

					// undocumented registers

					if (bDebug)
					{
						// This table runs after the node-type lookup, even when that lookup
						// already found a name. None of its addresses appear in either node-type
						// table, so a hit here always follows a miss and overwrites "nothing". An
						// address the node-type table did name reaches the default below with
						// bHasSwitch still true, so its selection is kept.
						switch (address)
						{
							case 64:
							{
								comboBxRegisterName.SelectedItem = "PWM_CFG";
								break;
							}
							case 37:
							{
								comboBxRegisterName.SelectedItem = "INJ_LEN";
								break;
							}
							case 38:
							{
								comboBxRegisterName.SelectedItem = "INJ_SLOT0";
								break;
							}
							case 39:
							{
								comboBxRegisterName.SelectedItem = "INJ_SLOT1";
								break;
							}
							case 40:
							{
								comboBxRegisterName.SelectedItem = "INJ_SLOT2";
								break;
							}
							case 44:
							{
								comboBxRegisterName.SelectedItem = "TIMER_VAL";
								// TIMER_VAL is the first debug entry with write turned off.
								// TIMER_CAPT at 45 and TIMER_STORE at 47 remain writable.
								this.btnGenRegWrite.Enabled = false;
								break;
							}
							case 45:
							{
								comboBxRegisterName.SelectedItem = "TIMER_CAPT";
								break;
							}
							case 46:
							{
								comboBxRegisterName.SelectedItem = "OV_FAULT";
								break;
							}
							case 47:
							{
								comboBxRegisterName.SelectedItem = "TIMER_STORE";
								break;
							}
							case 48:
							{
								comboBxRegisterName.SelectedItem = "UV_FAULT";
								break;
							}
							case 49:
							{
								comboBxRegisterName.SelectedItem = "TIMER_NEXT";
								break;
							}
							case 50:
							{
								comboBxRegisterName.SelectedItem = "TIMER_EXPIRE";
								this.btnGenRegWrite.Enabled = false;
								break;
							}
							case 51:
							{
								// Addresses 50 to 57 and 59 are all read-only in this view.
								// CLOCK_LOCK_MODE at 58 is the one writable entry in that run.
								comboBxRegisterName.SelectedItem = "MAX_DISC_TO";
								this.btnGenRegWrite.Enabled = false;
								break;
							}
							case 52:
							{
								comboBxRegisterName.SelectedItem = "MAX_LOCK_TO";
								this.btnGenRegWrite.Enabled = false;
								break;
							}
							case 53:
							{
								comboBxRegisterName.SelectedItem = "MAX_PING_TO";
								this.btnGenRegWrite.Enabled = false;
								break;
							}
							case 54:
							{
								comboBxRegisterName.SelectedItem = "SLAVE_TIMEOUT";
								this.btnGenRegWrite.Enabled = false;
								break;
							}
							case 55:
							{
								comboBxRegisterName.SelectedItem = "G_PING_RCV";
								this.btnGenRegWrite.Enabled = false;
								break;
							}
							case 56:
							{
								comboBxRegisterName.SelectedItem = "G_PING_REFWAIT";
								this.btnGenRegWrite.Enabled = false;
								break;
							}
							case 57:
							{
								comboBxRegisterName.SelectedItem = "SLAVE_REFTO";
								this.btnGenRegWrite.Enabled = false;
								break;
							}
							case 58:
							{
								comboBxRegisterName.SelectedItem = "CLOCK_LOCK_MODE";
								break;
							}
							case 59:
							{
								comboBxRegisterName.SelectedItem = "T1_TIMEOUT";
								this.btnGenRegWrite.Enabled = false;
								break;
							}
							case 240:
							{
								comboBxRegisterName.SelectedItem = "APP_TIME";
								break;
							}
							case 241:
							{
								comboBxRegisterName.SelectedItem = "APP_TIME_PERIOD";
								this.btnGenRegWrite.Enabled = false;
								break;
							}
							case 242:
							{
                                // As in the non-master table, this name is whatever qZdWvqGMnV
                                // returns for its argument, and it must be present in Items to be
                                // selected.
                                comboBxRegisterName.SelectedItem = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(226318); 
								break;
							}
							case 160:
							{
								// Addresses 160 to 167 are named for any node type once bDebug is
								// set, with no part or IsChiron() check.
								comboBxRegisterName.SelectedItem = "BDG_GPIO0";
								break;
							}
							case 161:
							{
								comboBxRegisterName.SelectedItem = "BDG_GPIO1";
								break;
							}
							case 162:
							{
								comboBxRegisterName.SelectedItem = "LEVEL_DET0_N0";
								break;
							}
							case 163:
							{
								comboBxRegisterName.SelectedItem = "LEVEL_DET0_N1";
								break;
							}
							case 164:
							{
								comboBxRegisterName.SelectedItem = "LEVEL_DET1_N0";
								break;
							}
							case 165:
							{
								comboBxRegisterName.SelectedItem = "LEVEL_DET1_N1";
								break;
							}
							case 166:
							{
								comboBxRegisterName.SelectedItem = "LEVEL_DET2_N0";
								break;
							}
							case 167:
							{
								comboBxRegisterName.SelectedItem = "LEVEL_DET2_N1";
								break;
							}
							case 112:
							{
								// The MB_ entries at 112 to 121 are likewise named for any node
								// type whenever bDebug is set.
								comboBxRegisterName.SelectedItem = "MB_BUSERR";
								break;
							}
							case 113:
							{
								comboBxRegisterName.SelectedItem = "MB_NOREPLY";
								break;
							}
							case 114:
							{
								comboBxRegisterName.SelectedItem = "MB_NO_MATCH";
								break;
							}
							case 115:
							{
								comboBxRegisterName.SelectedItem = "MB_APPERR";
								break;
							}
							case 116:
							{
								comboBxRegisterName.SelectedItem = "MB_DSCFAIL";
								break;
							}
							case 117:
							{
								comboBxRegisterName.SelectedItem = "MB_LNKLOST";
								break;
							}
							case 118:
							{
								comboBxRegisterName.SelectedItem = "MB_RESPERR";
								break;
							}
							case 119:
							{
								comboBxRegisterName.SelectedItem = "MB_REIN";
								break;
							}
							case 120:
							{
								comboBxRegisterName.SelectedItem = "MB_TXFAIL";
								break;
							}
							case 121:
							{
								comboBxRegisterName.SelectedItem = "MB_WAKE";
								break;
							}
							case 243:
							{
								// Addresses 243 and 244 close the debug table. Any other address
								// goes to the default below.
								comboBxRegisterName.SelectedItem = "GPIO_TMR";
								break;
							}
							case 244:
							{
                                    comboBxRegisterName.SelectedItem = "BDG_TST"; 
								break;
							}

							default:
							{
								// Address 42 is named only for ADI_A2B_NODE. It is reached only
								// when the debug table has no entry for the address.
								if ( (int) nodetype == (int) A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER && address == (uint) 42 )
								{
									// Worked case: on a master with bDebug set, address 42 misses
									// the master table, so bHasSwitch is false. It then misses
									// this table and arrives here, giving INJ_STAT with read on
									// and write off. With bDebug clear the same address becomes
									// "INVALID ADDRESS", and on any other node type it also ends
									// invalid.
									comboBxRegisterName.SelectedItem = "INJ_STAT";
									this.btnGenRegWrite.Enabled = false;
									// This break leaves only the debug switch, so the bHasSwitch
									// check below is skipped. Control then reaches the outer
									// break.
									break;
								}
								// "INVALID ADDRESS" is set only when neither lookup found the
								// address. The buttons are turned off by the final check after the
								// switch.
								if (!bHasSwitch)
								{
									comboBxRegisterName.SelectedItem = "INVALID ADDRESS";
								}
								// When bHasSwitch is true, nothing is assigned here, so the name
								// chosen by the node-type table stays selected.
								break;
							}
						}
					}
					else if (!bHasSwitch)
					{
						// Without bDebug, an unknown address disables both buttons here directly.
						// The text check after the switch then finds "INVALID ADDRESS" and does
						// the same again without changing the outcome.
						comboBxRegisterName.SelectedItem = "INVALID ADDRESS";
						this.btnGenRegRead.Enabled = false;
						this.btnGenRegWrite.Enabled = false;
					}
					// This break ends the outer default, so every path through the lookup now
					// reaches the handler reattachment below.
					break;
				}
			}
			// The handler is re-attached only after all assignments are done. Anything that sets
			// SelectedItem after this line will fire it.
			comboBxRegisterName.SelectedValueChanged += new System.EventHandler(this.comboBxRegisterName_SelectedValueChanged);

			// This check turns off both buttons whenever the result is "INVALID ADDRESS". That
			// includes the part-number branches above, which set only the text. The comparison
			// depends on that exact string. A name missing from the list leaves no item selected
			// under Mono (the list a Gen Reg tab click builds holds the hidden names), so the read
			// takes that as "".
			string reg = "";
			// The text is read back from the control rather than kept in a local. The returned
			// name therefore reflects what the combo box actually holds. Convert.ToString on a
			// null SelectedItem gives an empty string, so the method then returns just "Node
			// Address ".
			reg = Convert.ToString(comboBxRegisterName.SelectedItem);
			// This is an exact, case-sensitive comparison. An item whose text differs even in case
			// or spacing would leave the buttons enabled.
			if (reg == "INVALID ADDRESS")
			{
				this.btnGenRegRead.Enabled = false;
				this.btnGenRegWrite.Enabled = false;
			}
			// For example, address 27 returns "Node Address SW_CTL".
			return "Node Address " + reg;
		}
	}
}
#pragma warning restore 162,414,1591 
