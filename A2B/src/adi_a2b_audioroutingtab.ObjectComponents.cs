/*
 * Gathers the routing form's separately named controls into ordered collections, so each row's
 * widgets can be reached by a shared index, and fills the per-slave colour table and the text of
 * the routing choices. Initialize_ObjectComponents only appends to the collections and writes into
 * AUDIO_ROUTING_MAPPING, so both must already exist when it runs. Positions follow the order of
 * the Add calls below: sink label, source box, receive-slot box and transmit label number n all
 * land at index n - 1. Each group is filled by one run of the Add calls; a second run would append
 * a second copy after the first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ADICtrls;
using A2BAnalyzer;

namespace A2B
{
	public partial class adi_a2b_audioroutingtab : System.Windows.Forms.Form
	{
		/// <summary>
		/// Builds all lookup structures in one pass: four 34-entry row groups, two 40-entry slot
		/// groups, two 20-entry legend groups, a colour array of nMaxCh entries and 34 routing
		/// strings. The colour array is allocated here and the other structures are only appended
		/// to or written into, so the array is the only one this method creates.
		/// </summary>
		void Initialize_ObjectComponents()
		{
			// Sink labels go in by their number, 1 to 34, so labelSink1 sits at index 0 and
			// labelSink34 at index 33. This matches the 34 entries written to
			// AUDIO_ROUTING_MAPPING at the end, one per row.
			this.aLabelSink.Add(labelSink1);
			this.aLabelSink.Add(labelSink2);
			this.aLabelSink.Add(labelSink3);
			this.aLabelSink.Add(labelSink4);
			this.aLabelSink.Add(labelSink5);
			this.aLabelSink.Add(labelSink6);
			this.aLabelSink.Add(labelSink7);
			this.aLabelSink.Add(labelSink8);
			this.aLabelSink.Add(labelSink9);
			this.aLabelSink.Add(labelSink10);
			this.aLabelSink.Add(labelSink11);
			this.aLabelSink.Add(labelSink12);
			this.aLabelSink.Add(labelSink13);
			this.aLabelSink.Add(labelSink14);
			this.aLabelSink.Add(labelSink15);
			this.aLabelSink.Add(labelSink16);
			this.aLabelSink.Add(labelSink17);
			this.aLabelSink.Add(labelSink18);
			this.aLabelSink.Add(labelSink19);
			this.aLabelSink.Add(labelSink20);
			this.aLabelSink.Add(labelSink21);
			this.aLabelSink.Add(labelSink22);
			this.aLabelSink.Add(labelSink23);
			this.aLabelSink.Add(labelSink24);
			this.aLabelSink.Add(labelSink25);
			this.aLabelSink.Add(labelSink26);
			this.aLabelSink.Add(labelSink27);
			this.aLabelSink.Add(labelSink28);
			this.aLabelSink.Add(labelSink29);
			this.aLabelSink.Add(labelSink30);
			this.aLabelSink.Add(labelSink31);
			this.aLabelSink.Add(labelSink32);
			this.aLabelSink.Add(labelSink33);
			this.aLabelSink.Add(labelSink34);

			// Source combo boxes use the same 1-to-34 order as the sink labels, so the same index
			// picks both controls of one row. For example, index 9 gives labelSink10 and
			// comboBoxSrc10.
			this.aComboBoxSrc.Add(comboBoxSrc1);
			this.aComboBoxSrc.Add(comboBoxSrc2);
			this.aComboBoxSrc.Add(comboBoxSrc3);
			this.aComboBoxSrc.Add(comboBoxSrc4);
			this.aComboBoxSrc.Add(comboBoxSrc5);
			this.aComboBoxSrc.Add(comboBoxSrc6);
			this.aComboBoxSrc.Add(comboBoxSrc7);
			this.aComboBoxSrc.Add(comboBoxSrc8);
			this.aComboBoxSrc.Add(comboBoxSrc9);
			this.aComboBoxSrc.Add(comboBoxSrc10);
			this.aComboBoxSrc.Add(comboBoxSrc11);
			this.aComboBoxSrc.Add(comboBoxSrc12);
			this.aComboBoxSrc.Add(comboBoxSrc13);
			this.aComboBoxSrc.Add(comboBoxSrc14);
			this.aComboBoxSrc.Add(comboBoxSrc15);
			this.aComboBoxSrc.Add(comboBoxSrc16);
			this.aComboBoxSrc.Add(comboBoxSrc17);
			this.aComboBoxSrc.Add(comboBoxSrc18);
			this.aComboBoxSrc.Add(comboBoxSrc19);
			this.aComboBoxSrc.Add(comboBoxSrc20);
			this.aComboBoxSrc.Add(comboBoxSrc21);
			this.aComboBoxSrc.Add(comboBoxSrc22);
			this.aComboBoxSrc.Add(comboBoxSrc23);
			this.aComboBoxSrc.Add(comboBoxSrc24);
			this.aComboBoxSrc.Add(comboBoxSrc25);
			this.aComboBoxSrc.Add(comboBoxSrc26);
			this.aComboBoxSrc.Add(comboBoxSrc27);
			this.aComboBoxSrc.Add(comboBoxSrc28);
			this.aComboBoxSrc.Add(comboBoxSrc29);
			this.aComboBoxSrc.Add(comboBoxSrc30);
			this.aComboBoxSrc.Add(comboBoxSrc31);
			this.aComboBoxSrc.Add(comboBoxSrc32);
			this.aComboBoxSrc.Add(comboBoxSrc33);
			this.aComboBoxSrc.Add(comboBoxSrc34);

			// Receive-slot combo boxes follow the same numbering, 1 to 34. Index i here belongs to
			// the row whose sink label and source box also sit at index i.
			this.aComboBoxRxSlot.Add(comboBoxRxSlot1);
			this.aComboBoxRxSlot.Add(comboBoxRxSlot2);
			this.aComboBoxRxSlot.Add(comboBoxRxSlot3);
			this.aComboBoxRxSlot.Add(comboBoxRxSlot4);
			this.aComboBoxRxSlot.Add(comboBoxRxSlot5);
			this.aComboBoxRxSlot.Add(comboBoxRxSlot6);
			this.aComboBoxRxSlot.Add(comboBoxRxSlot7);
			this.aComboBoxRxSlot.Add(comboBoxRxSlot8);
			this.aComboBoxRxSlot.Add(comboBoxRxSlot9);
			this.aComboBoxRxSlot.Add(comboBoxRxSlot10);
			this.aComboBoxRxSlot.Add(comboBoxRxSlot11);
			this.aComboBoxRxSlot.Add(comboBoxRxSlot12);
			this.aComboBoxRxSlot.Add(comboBoxRxSlot13);
			this.aComboBoxRxSlot.Add(comboBoxRxSlot14);
			this.aComboBoxRxSlot.Add(comboBoxRxSlot15);
			this.aComboBoxRxSlot.Add(comboBoxRxSlot16);
			this.aComboBoxRxSlot.Add(comboBoxRxSlot17);
			this.aComboBoxRxSlot.Add(comboBoxRxSlot18);
			this.aComboBoxRxSlot.Add(comboBoxRxSlot19);
			this.aComboBoxRxSlot.Add(comboBoxRxSlot20);
			this.aComboBoxRxSlot.Add(comboBoxRxSlot21);
			this.aComboBoxRxSlot.Add(comboBoxRxSlot22);
			this.aComboBoxRxSlot.Add(comboBoxRxSlot23);
			this.aComboBoxRxSlot.Add(comboBoxRxSlot24);
			this.aComboBoxRxSlot.Add(comboBoxRxSlot25);
			this.aComboBoxRxSlot.Add(comboBoxRxSlot26);
			this.aComboBoxRxSlot.Add(comboBoxRxSlot27);
			this.aComboBoxRxSlot.Add(comboBoxRxSlot28);
			this.aComboBoxRxSlot.Add(comboBoxRxSlot29);
			this.aComboBoxRxSlot.Add(comboBoxRxSlot30);
			this.aComboBoxRxSlot.Add(comboBoxRxSlot31);
			this.aComboBoxRxSlot.Add(comboBoxRxSlot32);
			this.aComboBoxRxSlot.Add(comboBoxRxSlot33);
			this.aComboBoxRxSlot.Add(comboBoxRxSlot34);

			// Transmit-slot labels also go in as 1 to 34. This makes them the fourth collection
			// keyed by the same row index as the three above.
			this.aLabelTxSlot.Add(labelTx1);
			this.aLabelTxSlot.Add(labelTx2);
			this.aLabelTxSlot.Add(labelTx3);
			this.aLabelTxSlot.Add(labelTx4);
			this.aLabelTxSlot.Add(labelTx5);
			this.aLabelTxSlot.Add(labelTx6);
			this.aLabelTxSlot.Add(labelTx7);
			this.aLabelTxSlot.Add(labelTx8);
			this.aLabelTxSlot.Add(labelTx9);
			this.aLabelTxSlot.Add(labelTx10);
			this.aLabelTxSlot.Add(labelTx11);
			this.aLabelTxSlot.Add(labelTx12);
			this.aLabelTxSlot.Add(labelTx13);
			this.aLabelTxSlot.Add(labelTx14);
			this.aLabelTxSlot.Add(labelTx15);
			this.aLabelTxSlot.Add(labelTx16);
			this.aLabelTxSlot.Add(labelTx17);
			this.aLabelTxSlot.Add(labelTx18);
			this.aLabelTxSlot.Add(labelTx19);
			this.aLabelTxSlot.Add(labelTx20);
			this.aLabelTxSlot.Add(labelTx21);
			this.aLabelTxSlot.Add(labelTx22);
			this.aLabelTxSlot.Add(labelTx23);
			this.aLabelTxSlot.Add(labelTx24);
			this.aLabelTxSlot.Add(labelTx25);
			this.aLabelTxSlot.Add(labelTx26);
			this.aLabelTxSlot.Add(labelTx27);
			this.aLabelTxSlot.Add(labelTx28);
			this.aLabelTxSlot.Add(labelTx29);
			this.aLabelTxSlot.Add(labelTx30);
			this.aLabelTxSlot.Add(labelTx31);
			this.aLabelTxSlot.Add(labelTx32);
			this.aLabelTxSlot.Add(labelTx33);
			this.aLabelTxSlot.Add(labelTx34);

			// The eight ADC boxes come first and in descending order, so index 0 is txtboxADC7 and
			// index 7 is txtboxADC0. An ADC box k therefore sits at index 7 - k.
			this.aTxtBoxRxSlots.Add(txtboxADC7);
			this.aTxtBoxRxSlots.Add(txtboxADC6);
			this.aTxtBoxRxSlots.Add(txtboxADC5);
			this.aTxtBoxRxSlots.Add(txtboxADC4);
			this.aTxtBoxRxSlots.Add(txtboxADC3);
			this.aTxtBoxRxSlots.Add(txtboxADC2);
			this.aTxtBoxRxSlots.Add(txtboxADC1);
			this.aTxtBoxRxSlots.Add(txtboxADC0);
			// The numbered receive boxes follow the ADC boxes, so textBoxRx n sits at index n + 7.
			// For example, textBoxRx1 is at index 8 and textBoxRx32 at index 39, which gives 40
			// entries in all.
			this.aTxtBoxRxSlots.Add(textBoxRx1);
			this.aTxtBoxRxSlots.Add(textBoxRx2);
			this.aTxtBoxRxSlots.Add(textBoxRx3);
			this.aTxtBoxRxSlots.Add(textBoxRx4);
			this.aTxtBoxRxSlots.Add(textBoxRx5);
			this.aTxtBoxRxSlots.Add(textBoxRx6);
			this.aTxtBoxRxSlots.Add(textBoxRx7);
			this.aTxtBoxRxSlots.Add(textBoxRx8);
			this.aTxtBoxRxSlots.Add(textBoxRx9);
			this.aTxtBoxRxSlots.Add(textBoxRx10);
			this.aTxtBoxRxSlots.Add(textBoxRx11);
			this.aTxtBoxRxSlots.Add(textBoxRx12);
			this.aTxtBoxRxSlots.Add(textBoxRx13);
			this.aTxtBoxRxSlots.Add(textBoxRx14);
			this.aTxtBoxRxSlots.Add(textBoxRx15);
			this.aTxtBoxRxSlots.Add(textBoxRx16);
			this.aTxtBoxRxSlots.Add(textBoxRx17);
			this.aTxtBoxRxSlots.Add(textBoxRx18);
			this.aTxtBoxRxSlots.Add(textBoxRx19);
			this.aTxtBoxRxSlots.Add(textBoxRx20);
			this.aTxtBoxRxSlots.Add(textBoxRx21);
			this.aTxtBoxRxSlots.Add(textBoxRx22);
			this.aTxtBoxRxSlots.Add(textBoxRx23);
			this.aTxtBoxRxSlots.Add(textBoxRx24);
			this.aTxtBoxRxSlots.Add(textBoxRx25);
			this.aTxtBoxRxSlots.Add(textBoxRx26);
			this.aTxtBoxRxSlots.Add(textBoxRx27);
			this.aTxtBoxRxSlots.Add(textBoxRx28);
			this.aTxtBoxRxSlots.Add(textBoxRx29);
			this.aTxtBoxRxSlots.Add(textBoxRx30);
			this.aTxtBoxRxSlots.Add(textBoxRx31);
			this.aTxtBoxRxSlots.Add(textBoxRx32);

			// Legend text boxes 1 to 20 go in by number, so textBoxLeg n sits at index n - 1. This
			// group is filled independently of the 34-entry row groups above.
			this.aTxtBoxLegend.Add(textBoxLeg1);
			this.aTxtBoxLegend.Add(textBoxLeg2);
			this.aTxtBoxLegend.Add(textBoxLeg3);
			this.aTxtBoxLegend.Add(textBoxLeg4);
			this.aTxtBoxLegend.Add(textBoxLeg5);
			this.aTxtBoxLegend.Add(textBoxLeg6);
			this.aTxtBoxLegend.Add(textBoxLeg7);
			this.aTxtBoxLegend.Add(textBoxLeg8);
			this.aTxtBoxLegend.Add(textBoxLeg9);
			this.aTxtBoxLegend.Add(textBoxLeg10);
			this.aTxtBoxLegend.Add(textBoxLeg11);
			this.aTxtBoxLegend.Add(textBoxLeg12);
			this.aTxtBoxLegend.Add(textBoxLeg13);
			this.aTxtBoxLegend.Add(textBoxLeg14);
			this.aTxtBoxLegend.Add(textBoxLeg15);
			this.aTxtBoxLegend.Add(textBoxLeg16);
			this.aTxtBoxLegend.Add(textBoxLeg17);
			this.aTxtBoxLegend.Add(textBoxLeg18);
			this.aTxtBoxLegend.Add(textBoxLeg19);
			this.aTxtBoxLegend.Add(textBoxLeg20);

			// Legend labels use the same 1-to-20 order as the legend text boxes, so index i pairs
			// labelLeg(i + 1) with textBoxLeg(i + 1).
			this.aLabelLegend.Add(labelLeg1);
			this.aLabelLegend.Add(labelLeg2);
			this.aLabelLegend.Add(labelLeg3);
			this.aLabelLegend.Add(labelLeg4);
			this.aLabelLegend.Add(labelLeg5);
			this.aLabelLegend.Add(labelLeg6);
			this.aLabelLegend.Add(labelLeg7);
			this.aLabelLegend.Add(labelLeg8);
			this.aLabelLegend.Add(labelLeg9);
			this.aLabelLegend.Add(labelLeg10);
			this.aLabelLegend.Add(labelLeg11);
			this.aLabelLegend.Add(labelLeg12);
			this.aLabelLegend.Add(labelLeg13);
			this.aLabelLegend.Add(labelLeg14);
			this.aLabelLegend.Add(labelLeg15);
			this.aLabelLegend.Add(labelLeg16);
			this.aLabelLegend.Add(labelLeg17);
			this.aLabelLegend.Add(labelLeg18);
			this.aLabelLegend.Add(labelLeg19);
			this.aLabelLegend.Add(labelLeg20);

			// Transmit slot boxes use the same layout as the receive slot boxes. The DAC boxes 7
			// down to 0 fill indices 0 to 7, so textBoxtxDAC k sits at index 7 - k.
			this.aTxtBoxTxSlots.Add(textBoxtxDAC7);
			this.aTxtBoxTxSlots.Add(textBoxtxDAC6);
			this.aTxtBoxTxSlots.Add(textBoxtxDAC5);
			this.aTxtBoxTxSlots.Add(textBoxtxDAC4);
			this.aTxtBoxTxSlots.Add(textBoxtxDAC3);
			this.aTxtBoxTxSlots.Add(textBoxtxDAC2);
			this.aTxtBoxTxSlots.Add(textBoxtxDAC1);
			this.aTxtBoxTxSlots.Add(textBoxtxDAC0);
			// Numbered transmit boxes start at index 8, so textBoxtx n sits at index n + 7 and the
			// group ends with 40 entries. An index therefore names the same slot position in both
			// the receive and transmit slot collections.
			this.aTxtBoxTxSlots.Add(textBoxtx1);
			this.aTxtBoxTxSlots.Add(textBoxtx2);
			this.aTxtBoxTxSlots.Add(textBoxtx3);
			this.aTxtBoxTxSlots.Add(textBoxtx4);
			this.aTxtBoxTxSlots.Add(textBoxtx5);
			this.aTxtBoxTxSlots.Add(textBoxtx6);
			this.aTxtBoxTxSlots.Add(textBoxtx7);
			this.aTxtBoxTxSlots.Add(textBoxtx8);
			this.aTxtBoxTxSlots.Add(textBoxtx9);
			this.aTxtBoxTxSlots.Add(textBoxtx10);
			this.aTxtBoxTxSlots.Add(textBoxtx11);
			this.aTxtBoxTxSlots.Add(textBoxtx12);
			this.aTxtBoxTxSlots.Add(textBoxtx13);
			this.aTxtBoxTxSlots.Add(textBoxtx14);
			this.aTxtBoxTxSlots.Add(textBoxtx15);
			this.aTxtBoxTxSlots.Add(textBoxtx16);
			this.aTxtBoxTxSlots.Add(textBoxtx17);
			this.aTxtBoxTxSlots.Add(textBoxtx18);
			this.aTxtBoxTxSlots.Add(textBoxtx19);
			this.aTxtBoxTxSlots.Add(textBoxtx20);
			this.aTxtBoxTxSlots.Add(textBoxtx21);
			this.aTxtBoxTxSlots.Add(textBoxtx22);
			this.aTxtBoxTxSlots.Add(textBoxtx23);
			this.aTxtBoxTxSlots.Add(textBoxtx24);
			this.aTxtBoxTxSlots.Add(textBoxtx25);
			this.aTxtBoxTxSlots.Add(textBoxtx26);
			this.aTxtBoxTxSlots.Add(textBoxtx27);
			this.aTxtBoxTxSlots.Add(textBoxtx28);
			this.aTxtBoxTxSlots.Add(textBoxtx29);
			this.aTxtBoxTxSlots.Add(textBoxtx30);
			this.aTxtBoxTxSlots.Add(textBoxtx31);
			this.aTxtBoxTxSlots.Add(textBoxtx32);

			// A new array replaces any earlier one on every call. Indices 0 to 31 are written
			// below, so nMaxCh must be at least 32 or the assignments throw
			// IndexOutOfRangeException. Any entries past 31 keep the default Color value, which is
			// Color.Empty.
			this.aColorSlaves = new Color[nMaxCh];
			// The colour index is the slot used to pick a distinct colour per entry. Reading the
			// array with an index of nMaxCh or more throws.
			aColorSlaves[0] = Color.Aqua;
			aColorSlaves[1] = Color.Red;
			aColorSlaves[2] = Color.Green;
			aColorSlaves[3] = Color.Blue;
			aColorSlaves[4] = Color.Yellow;
			aColorSlaves[5] = Color.Violet;
			aColorSlaves[5] = Color.Orange;
			aColorSlaves[6] = Color.Brown;
			aColorSlaves[7] = Color.Teal;
			aColorSlaves[8] = Color.Lavender;
			aColorSlaves[9] = Color.Beige;
			aColorSlaves[10] = Color.Crimson;
			aColorSlaves[11] = Color.Cyan;
			aColorSlaves[12] = Color.DarkBlue;
			aColorSlaves[13] = Color.DarkGray;
			aColorSlaves[14] = Color.DarkMagenta;
			aColorSlaves[15] = Color.DarkOliveGreen;
			aColorSlaves[16] = Color.DeepPink;
			aColorSlaves[17] = Color.Cornsilk;
			aColorSlaves[18] = Color.Fuchsia;
			aColorSlaves[19] = Color.Indigo;
			aColorSlaves[20] = Color.LimeGreen;
			aColorSlaves[21] = Color.Maroon;
			aColorSlaves[22] = Color.Silver;
			aColorSlaves[23] = Color.MidnightBlue;
			aColorSlaves[24] = Color.SandyBrown;
			aColorSlaves[25] = Color.Salmon;
			aColorSlaves[26] = Color.SeaGreen;
			aColorSlaves[27] = Color.PapayaWhip;
			aColorSlaves[28] = Color.PeachPuff;
			aColorSlaves[29] = Color.Turquoise;
			aColorSlaves[30] = Color.Coral;
			aColorSlaves[31] = Color.DarkViolet;

			// AUDIO_ROUTING_MAPPING is not allocated here and needs at least 34 elements, indices
			// 0 to 33. Entry 0 is the "Do Not Connect" choice.
			AUDIO_ROUTING_MAPPING[0] = "Do Not Connect";
			// For every entry above 0, index n holds the text for slot n - 1. For example, index 1
			// is "Slot 0" and index 5 is "Slot 4", so a choice index maps to a slot number by
			// subtracting one.
			AUDIO_ROUTING_MAPPING[1] = "Slot 0";
			AUDIO_ROUTING_MAPPING[2] = "Slot 1";
			AUDIO_ROUTING_MAPPING[3] = "Slot 2";
			AUDIO_ROUTING_MAPPING[4] = "Slot 3";
			AUDIO_ROUTING_MAPPING[5] = "Slot 4";
			AUDIO_ROUTING_MAPPING[6] = "Slot 5";
			AUDIO_ROUTING_MAPPING[7] = "Slot 6";
			AUDIO_ROUTING_MAPPING[8] = "Slot 7";
			AUDIO_ROUTING_MAPPING[9] = "Slot 8";
			AUDIO_ROUTING_MAPPING[10] = "Slot 9";
			AUDIO_ROUTING_MAPPING[11] = "Slot 10";
			AUDIO_ROUTING_MAPPING[12] = "Slot 11";
			AUDIO_ROUTING_MAPPING[13] = "Slot 12";
			AUDIO_ROUTING_MAPPING[14] = "Slot 13";
			AUDIO_ROUTING_MAPPING[15] = "Slot 14";
			AUDIO_ROUTING_MAPPING[16] = "Slot 15";
			AUDIO_ROUTING_MAPPING[17] = "Slot 16";
			AUDIO_ROUTING_MAPPING[18] = "Slot 17";
			AUDIO_ROUTING_MAPPING[19] = "Slot 18";
			AUDIO_ROUTING_MAPPING[20] = "Slot 19";
			AUDIO_ROUTING_MAPPING[21] = "Slot 20";
			AUDIO_ROUTING_MAPPING[22] = "Slot 21";
			AUDIO_ROUTING_MAPPING[23] = "Slot 22";
			AUDIO_ROUTING_MAPPING[24] = "Slot 23";
			AUDIO_ROUTING_MAPPING[25] = "Slot 24";
			AUDIO_ROUTING_MAPPING[26] = "Slot 25";
			AUDIO_ROUTING_MAPPING[27] = "Slot 26";
			AUDIO_ROUTING_MAPPING[28] = "Slot 27";
			AUDIO_ROUTING_MAPPING[29] = "Slot 28";
			AUDIO_ROUTING_MAPPING[30] = "Slot 29";
			AUDIO_ROUTING_MAPPING[31] = "Slot 30";
			AUDIO_ROUTING_MAPPING[32] = "Slot 31";
			// The last entry, index 33, reads "Slot 32". The 34 entries cover the disconnected
			// choice plus slots 0 through 32.
			AUDIO_ROUTING_MAPPING[33] = "Slot 32";
		}
	}
}
