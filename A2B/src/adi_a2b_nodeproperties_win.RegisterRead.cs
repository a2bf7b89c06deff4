/*
 * Reads a chosen set of node registers from hardware and stores the replies in the dialog's node
 * properties, and separately maps a register address to its stored value. A read click first
 * checks the target processor, then RegistersCheckedForRead turns the ticked, visible checkboxes
 * into an ordered address list. On BF527 or SHARC targets that list is wrapped in a four-word
 * header and written over usb, and each reply word is split into value and address and handed to
 * AssignValueToRegister. Other targets pass the bare list to ReadAllSelectedRegisters. Both paths
 * end by calling UpdateDevicePropertiesWin on lclNode and invalidating the form, while
 * GetRegisterValue is static and reads only the properties it is given.
 */
using System;
using System.Windows.Forms;

using Analog.Logging;

namespace A2B
{
	public partial class adi_a2b_nodeproperties_win : System.Windows.Forms.Form
	{
        /// <summary>
        /// Appends the address of every register whose checkbox is both ticked and visible,
        /// starting at array[offset], and returns how many it added. A hidden box counts as
        /// unticked even if its Checked state is still set.
        /// </summary>
        private UInt32 RegistersCheckedForRead(ref UInt32[] array, UInt32 offset)
		{
			// Calculate Index
			UInt32 dwindex = offset;

			// Addresses are appended in the order of these 63 checks, not sorted by address value.
			// The array therefore needs room for 63 words past offset, and a shorter array throws
			// IndexOutOfRangeException on the first write past its end.
			if (chkBxChip.Checked && chkBxChip.Visible == true)
			{
				// Post-increment writes at the current position and then advances it. With offset
				// 4 and only Chip and Vendor ticked, Chip lands at [4], Vendor at [5], and dwindex
				// ends at 6, so the method returns 2.
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_CHIP;
			}

			// Each check is independent. An unticked or hidden box leaves dwindex unchanged, so
			// the next appended address closes the gap instead of leaving a hole.
			if (chkBxVendor.Checked && chkBxVendor.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_VENDOR;
			}

			if (chkBxProduct.Checked && chkBxProduct.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_PRODUCT;
			}

			if (chkBxVersion.Checked && chkBxVersion.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_VERSION;
			}

			if (chkBxCapability.Checked && chkBxCapability.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_CAPABILITY;
			}

			if (chkBxNodeadr.Checked && chkBxNodeadr.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_NODEADR;
			}

			if (chkBxSwctl.Checked && chkBxSwctl.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_SWCTL;
			}

			if (chkBxBcdnslots.Checked && chkBxBcdnslots.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_BCDNSLOTS;
			}

			if (chkBxLdnslots.Checked && chkBxLdnslots.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_LDNSLOTS;
			}

			if (chkBxLupslots.Checked && chkBxLupslots.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_LUPSLOTS;
			}

			if (chkBxDnslots.Checked && chkBxDnslots.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_DNSLOTS;
			}

			if (chkBxUpslots.Checked && chkBxUpslots.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_UPSLOTS;
			}

			// RESPCYCS is the upper bound of GetRegisterValue's first range, and every address
			// checked after it falls into a later range there.
			if (chkBxRespcycs.Checked && chkBxRespcycs.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_RESPCYCS;
			}

			if (chkBxSlotfmt.Checked && chkBxSlotfmt.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_SLOTFMT;
			}

			if (chkBxDatctl.Checked && chkBxDatctl.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_DATCTL;
			}

			if (chkBxControl.Checked && chkBxControl.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_CONTROL;
			}

			if (chkBxDiscvry.Checked && chkBxDiscvry.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_DISCVRY;
			}

			if (chkBxSwstat.Checked && chkBxSwstat.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_SWSTAT;
			}

			if (chkBxNode.Checked && chkBxNode.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_NODE;
			}

			if (chkBxDiscstat.Checked && chkBxDiscstat.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_DISCSTAT;
			}
			// INTSTAT follows DISCSTAT here, even though GetRegisterValue's range tests put
			// INTSTAT at or below BECNT and DISCSTAT above it. This list is therefore not in
			// ascending address order.
			if (chkBxIntstat.Checked && chkBxIntstat.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_INTSTAT;
			}

			if (chkBxIntsrc.Checked && chkBxIntsrc.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_INTSRC;
			}

			if (chkBxInttype.Checked && chkBxInttype.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_INTTYPE;
			}

			if (chkBxIntpnd0.Checked && chkBxIntpnd0.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_INTPND0;
			}

			if (chkBxIntpnd1.Checked && chkBxIntpnd1.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_INTPND1;
			}

			if (chkBxIntpnd2.Checked && chkBxIntpnd2.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_INTPND2;
			}

			if (chkBxIntmsk0.Checked && chkBxIntmsk0.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_INTMSK0;
			}

			if (chkBxIntmsk1.Checked && chkBxIntmsk1.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_INTMSK1;
			}

			if (chkBxIntmsk2.Checked && chkBxIntmsk2.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_INTMSK2;
			}

			if (chkBxBecctl.Checked && chkBxBecctl.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_BECCTL;
			}

			if (chkBxBecnt.Checked && chkBxBecnt.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_BECNT;
			}

			// RAISE and GENERR are appended right after BECNT, yet GetRegisterValue finds them
			// only in its last range above GPIOIN.
			if (chkBxRaise.Checked && chkBxRaise.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_RAISE;
			}

			if (chkBxGenerr.Checked && chkBxGenerr.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_GENERR;
			}

			if (chkBxTestmode.Checked && chkBxTestmode.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_TESTMODE;
			}

			// The ERRCNT and SEED checks each add up to four entries, appended in suffix order 0
			// to 3.
			if (chkBxErrcnt0.Checked && chkBxErrcnt0.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_ERRCNT0;
			}

			if (chkBxErrcnt1.Checked && chkBxErrcnt1.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_ERRCNT1;
			}

			if (chkBxErrcnt2.Checked && chkBxErrcnt2.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_ERRCNT2;
			}

			if (chkBxErrcnt3.Checked && chkBxErrcnt3.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_ERRCNT3;
			}

			if (chkBxSeed0.Checked && chkBxSeed0.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_SEED0;
			}

			if (chkBxSeed1.Checked && chkBxSeed1.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_SEED1;
			}

			if (chkBxSeed2.Checked && chkBxSeed2.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_SEED2;
			}

			if (chkBxSeed3.Checked && chkBxSeed3.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_SEED3;
			}

			// I2CCFG and PLLCTL sit on either side of the boundary between GetRegisterValue's
			// fourth and fifth ranges, but they are adjacent here.
			if (chkBxI2ccfg.Checked && chkBxI2ccfg.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_I2CCFG;
			}

			if (chkBxPllctl.Checked && chkBxPllctl.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_PLLCTL;
			}

			if (chkBxI2sgcfg.Checked && chkBxI2sgcfg.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_I2SGCFG;
			}

			if (chkBxI2scfg.Checked && chkBxI2scfg.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_I2SCFG;
			}

			if (chkBxI2srate.Checked && chkBxI2srate.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_I2SRATE;
			}

			if (chkBxI2stxoffset.Checked && chkBxI2stxoffset.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_I2STXOFFSET;
			}

			if (chkBxI2srxoffset.Checked && chkBxI2srxoffset.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_I2SRXOFFSET;
			}

			if (chkBxSyncoffset.Checked && chkBxSyncoffset.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_SYNCOFFSET;
			}

			if (chkBxPdmctl.Checked && chkBxPdmctl.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_PDMCTL;
			}

			if (chkBxErrmgmt.Checked && chkBxErrmgmt.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_ERRMGMT;
			}

			if (chkBxI2stest.Checked && chkBxI2stest.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_I2STEST;
			}

			if (chkBxClkcfg.Checked && chkBxClkcfg.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_CLKCFG;
			}

			if (chkBxGpiodat.Checked && chkBxGpiodat.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_GPIODAT;
			}

			if (chkBxGpiodatset.Checked && chkBxGpiodatset.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_GPIODATSET;
			}

			if (chkBxGpiodatclr.Checked && chkBxGpiodatclr.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_GPIODATCLR;
			}

			if (chkBxGpiooen.Checked && chkBxGpiooen.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_GPIOOEN;
			}

			if (chkBxGpioien.Checked && chkBxGpioien.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_GPIOIEN;
			}

			if (chkBxGpioin.Checked && chkBxGpioin.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_GPIOIN;
			}

			if (chkBxPinten.Checked && chkBxPinten.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_PINTEN;
			}

			if (chkBxPintinv.Checked && chkBxPintinv.Visible == true)
			{
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_PINTINV;
			}

			if (chkBxPincfg.Checked && chkBxPincfg.Visible == true)
			{
				// PINCFG is the last check. Registers such as TRANSTAT, NSCURCNT or the eFuse
				// ones, which GetRegisterValue knows, have no checkbox here, so a read click never
				// requests them.
				array[dwindex++] = (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_PINCFG;
			}

			// dwindex only grows from offset, so this difference is exactly the number of
			// addresses written.
			return dwindex - offset;
		}

		/// <summary>
		/// Reads the ticked registers from the attached node and refreshes the dialog. BF527 and
		/// SHARC targets go through the USB packet path below. Any other valid target goes through
		/// the board path with a bare address list.
		/// </summary>
		private void BtnRead_Click(object sender, EventArgs e)
		{
			// With no target processor there is nothing to talk to, so the user is told and
			// nothing is sent.
			if (nProcessorID == NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
			{
				SigmaMessageBox.Show(ADI_SigmaStudio.NoNodeAttached, ADI_SigmaStudio.DortaTor, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// Only these two processor IDs take the packet path. Every other ID that is not
			// INVALID, whatever its value, goes to the board branch in the else.
			if (nProcessorID == NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527 || nProcessorID == NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC)
			{

                // An exception thrown anywhere inside is caught below and shown in a message box,
                // so it never escapes the click handler. This covers the usb calls, indexing into
                // a short reply and the helper calls. Changes made before the throw, such as
                // values already applied to lclNode, are kept.
                try
                {
                    // The flag is raised for the whole read, so a click that arrives while it is
                    // set does nothing.
                    if (suspendTextChangedEvent == false)
                    {
                        // The flag is set before any usb call and cleared in the finally below, so
                        // an exception cannot leave it stuck at true and block every later click.
                        suspendTextChangedEvent = true;
                        try
                        {
                        // The read only goes ahead when the link reports exactly
                        // HWStatusConnected. Any other status string falls out of the switch and
                        // nothing is sent.
                        usbStatus = usb.Connection();
                        // usbStatus is a member, not a local, so the status string seen here, or
                        // HWReadError set further down, stays readable by other code after the
                        // handler returns.
                        switch (usbStatus)
                        {
                            // A string switch needs a compile-time constant label, so
                            // HWStatusConnected is a const string. A status that differs from it
                            // in any character, including case, does not match.
                            case (ADI_SigmaStudio.HWStatusConnected):
                                {
                                    // An nID of 0xFFFF is handled as "no node attached": the user
                                    // is told and the dialog closes.
                                    if (lclNode.nID != 0xFFFF)
                                    {
                                        // index is the next free slot while the header is built
                                        // and ends at 4. It is later reused as the read position
                                        // in the reply.
                                        UInt32 index = 0;

                                        UInt32 offset = 0;

                                        // read is passed by ref to usb.Read, which is the only
                                        // thing that can set it to true, so it stays false when
                                        // the write fails.
                                        bool read = false;

                                        // Request layout is [0] command word, [1] total word
                                        // count, [2] node type, [3] node ID, then one register
                                        // address per word from index 4 on.
                                        UInt32[] SPCMD_AD2410IC_READ = new UInt32[1500];

                                        // The reply check below accepts only command word 0x4005
                                        // for this request.
                                        SPCMD_AD2410IC_READ[index++] = 0x3005;

                                        // The 4 is only a placeholder for the header size. It is
                                        // overwritten once the number of addresses is known.
                                        SPCMD_AD2410IC_READ[index++] = 4;

										// Build Read Packet
										SPCMD_AD2410IC_READ[index++] = (UInt32)lclNode.eType;
                                        // The node ID occupies a whole word and is compared with
                                        // word [3] of the reply before any value is applied.
                                        SPCMD_AD2410IC_READ[index++] = lclNode.nID;

                                        // offset remembers where the address list starts (4) so
                                        // the code can tell later whether any address was
                                        // appended.
                                        offset = index;

                                        // index is passed by value, so it stays 4. The return
                                        // value is only the count of addresses written from [4]
                                        // onward, at most 63, which fits easily in the 1500-word
                                        // buffer.
                                        UInt32 total_length = RegistersCheckedForRead(ref SPCMD_AD2410IC_READ, index);
                                        // The total counts the four header words plus the
                                        // addresses. For example, three ticked registers give 4 +
                                        // 3 = 7.
                                        SPCMD_AD2410IC_READ[1] = index + total_length;

                                        // A total equal to the header size means no box was
                                        // ticked, so no request is sent and the view is not
                                        // refreshed.
                                        if (SPCMD_AD2410IC_READ[1] > offset)
                                        {
                                            // This zero-filled buffer is only a default. It is
                                            // replaced by usb.Read's result after a successful
                                            // write, and it is never parsed while read stays
                                            // false.
                                            byte[] SPCMD_AD2410IC_RESPONSE = new byte[6000];
                                            // If the write fails, read stays false and the reply
                                            // parsing below is skipped. The view is still
                                            // refreshed from the stored properties.
                                            if (usb.Write(SPCMD_AD2410IC_READ) == true)
                                            {
                                                // usb.Read returns the reply bytes and reports
                                                // through its ref argument whether a reply was
                                                // obtained.
                                                SPCMD_AD2410IC_RESPONSE = this.usb.Read(ref read);
                                            }
                                            else
                                            {
                                                // Only usbStatus records the failure here, and this
                                                // method shows no message for it.
                                                usbStatus = ADI_SigmaStudio.HWReadError;
                                            }

                                            if (read == true)
                                            {
                                                // The reply bytes are reinterpreted as 32-bit words.
                                                // Integer division drops any trailing 1 to 3 bytes,
                                                // so a 10-byte reply yields 2 words.
                                                UInt32[] SPCMD_AD2410IC_READBACK = new UInt32[SPCMD_AD2410IC_RESPONSE.Length / 4];
                                                // Buffer.BlockCopy copies raw bytes in machine byte
                                                // order. On a little-endian PC, bytes 0 to 3 become
                                                // word [0], with byte 0 as its lowest byte.
                                                Buffer.BlockCopy(SPCMD_AD2410IC_RESPONSE, 0, SPCMD_AD2410IC_READBACK, 0, SPCMD_AD2410IC_RESPONSE.Length);

                                                // Reply layout mirrors the request: [0] command, [1]
                                                // total word count including the 4 header words, [3]
                                                // node ID. unLength is therefore the number of
                                                // register words that start at index 4.
                                                UInt32 unLength = SPCMD_AD2410IC_READBACK[1] - 4, unNodeID = SPCMD_AD2410IC_READBACK[3];
                                                // If the reply is shorter than four words, the word
                                                // reads just above and here throw
                                                // IndexOutOfRangeException, which the outer catch
                                                // shows as a message.
                                                UInt32 unCommand = SPCMD_AD2410IC_READBACK[0];
                                                // index is reset to 4 so the loop starts at the
                                                // first register word and skips the reply's header
                                                // words.
                                                index = 4;

                                                // Only a reply whose command word is 0x4005 is
                                                // applied. Any other reply leaves the stored values
                                                // as they were.
                                                if (unCommand == 0x4005)
                                                {
                                                    // Custom handlers are detached while read-back
                                                    // values are written into the controls, and
                                                    // reattached afterwards on both the active and
                                                    // inactive paths.
                                                    RemoveCustomEvents();
                                                    // The finally makes AssignCustomEvents run even if a
                                                    // message box or AssignValueToRegister throws, so
                                                    // the controls always get their handlers back.
                                                    try
                                                    {
                                                    // Values are applied only if the node is still
                                                    // active and the reply is for this dialog's node.
                                                    // Otherwise both buttons are disabled.
                                                    if (lclNode.bActive != 0 && lclNode.nID == unNodeID)
													{
														// Both buttons are enabled on every matching reply,
														// which undoes a disable left by an earlier read
														// whose node was inactive or did not match.
														BtnRead.Enabled = true;
                                                        BtnWrite.Enabled = true;
                                                        // unLength comes from the reply, not from the number
                                                        // of addresses requested, so the loop applies as
                                                        // many words as the reply claims.
                                                        for (int count = 0; count < unLength; count++)
                                                        {
                                                            // Each reply word packs value and address: the high
                                                            // 16 bits are the value and the low 16 bits are the
                                                            // address. For example, 0x00120003 gives value 0x12
                                                            // at address 3.
                                                            UInt32 unRegisterValue = (SPCMD_AD2410IC_READBACK[index] & 0xFFFF0000) >> 16;
                                                            // Only the low 16 bits name the register. The high
                                                            // half was already taken as the value just above.
                                                            UInt32 unRegisterAddress = (SPCMD_AD2410IC_READBACK[index] & 0x0000FFFF);
                                                            // The position advances before the not-found test,
                                                            // so each pass consumes exactly one reply word.
                                                            index++;

                                                            // An address whose high byte is 0xFF marks the node
                                                            // as not found. The node is set inactive and the
                                                            // loop stops, so later words are ignored. Values
                                                            // already applied stay applied.
                                                            if ((unRegisterAddress >> 8) == 0xFF)
                                                            {
                                                                //Node not found.
                                                                lclNode.bActive = 0;
                                                                // This modal message appears mid-loop, while the
                                                                // custom events are still detached.
                                                                SigmaMessageBox.Show(ADI_SigmaStudio.NodeNotFound, ADI_SigmaStudio.DortaTor,
                                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                // break leaves only the for loop. The finally still
                                                                // reattaches events, and UpdateDevicePropertiesWin
                                                                // still runs below with bActive now 0.
                                                                break;
                                                            }

                                                            // The stored node setting for this address is
                                                            // updated with the read-back value.
                                                            AssignValueToRegister(unRegisterValue, unRegisterAddress, true);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Both buttons are disabled so this dialog sends no
                                                        // further reads or writes for a node that is
                                                        // inactive or does not match the reply.
                                                        BtnRead.Enabled = false;
                                                        BtnWrite.Enabled = false;
                                                    }
                                                    }
                                                    finally
                                                    {
                                                    AssignCustomEvents();
                                                    }
                                                }
                                            }
                                            // This runs whenever at least one register was
                                            // requested, whether or not a usable reply arrived.
                                            UpdateDevicePropertiesWin(ref lclNode);
                                            // Invalidate only queues a repaint. The form is
                                            // redrawn later from the message loop, not inside this
                                            // call.
                                            this.Invalidate();
                                        }
                                    }
                                    else
                                    {
                                        SigmaMessageBox.Show(ADI_SigmaStudio.NoNodeAttached, ADI_SigmaStudio.DortaTor, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        // Closing here ends the dialog because it has no valid
                                        // node to show.
                                        this.Close();
                                    }
                                    // This ends the only case. On this path any status other than
                                    // HWStatusConnected has no case, so a link that is not
                                    // connected produces no message at all.
                                    break;
                                }
                        }
                        }
                        finally
                        {
                            // The flag is cleared before the outer catch runs, so even after an
                            // error the next click starts a fresh read.
                            suspendTextChangedEvent = false;
                        }
                    }
                }

                catch (Exception ex)
                {
                    // Only the exception's message is shown. Its type and stack trace are dropped,
                    // and nothing is logged here.
                    SigmaMessageBox.Show(ex.Message, ADI_SigmaStudio.DortaTor, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            else
            {
                // The board path has no status string of its own. It maps the PC link state onto
                // HWStatusConnected so both paths share one switch.
                if (Ad2410IC.GetPCComStatus())
                {
                    // On this path the connected state comes only from Ad2410IC.GetPCComStatus,
                    // and usb.Connection is never called.
                    usbStatus = ADI_SigmaStudio.HWStatusConnected;
                }
                else
                {
                    // An empty status never matches the connected case, so it always reaches the
                    // lost-connection message.
                    usbStatus = "";
                }

                // Unlike the USB path, this switch has a default, so a link that is not connected
                // always produces a message here.
                switch (usbStatus)
                {
                    case (ADI_SigmaStudio.HWStatusConnected):
                        {
                            // This is the same 0xFFFF test as on the USB path, with the same
                            // message-and-close handling.
                            if (lclNode.nID != 0xFFFF)
                            {
                                // Unlike the USB path there is no header here. Addresses start at
                                // index 0, and the count is passed alongside them.
                                UInt32[] SPCMD_AD2410IC_READ = new UInt32[1500];

                                // Here the return value is the number of selected registers, not a
                                // position in the array.
                                UInt32 offset = RegistersCheckedForRead(ref SPCMD_AD2410IC_READ, 0);
                                // Called even when the count is 0.
                                ReadAllSelectedRegisters(SPCMD_AD2410IC_READ, offset);

                                // The view is rebuilt from lclNode after ReadAllSelectedRegisters
                                // returns, even when the count passed to it was 0.
                                UpdateDevicePropertiesWin(ref lclNode);

                                this.Invalidate();
                            }
                            else
                            {
                                SigmaMessageBox.Show(ADI_SigmaStudio.NoNodeAttached, ADI_SigmaStudio.DortaTor, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // The dialog closes right after the message, as on the USB path,
                                // and no refresh is attempted.
                                this.Close();
                            }
                        }
                        break;
                    default:
                        // The text is a literal here, while every other message in this method
                        // comes from members of ADI_SigmaStudio.
                        SigmaMessageBox.Show("USB-i connection lost.", ADI_SigmaStudio.DortaTor, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }
		}

        /// <summary>
        /// Returns the stored setting for a register address from the given node properties, or 0
        /// for any address not matched below.
        /// </summary>
        public static UInt16 GetRegisterValue(NodeProperties.RALDAREN_A2B_NODE_PROPERTIES pProperties, UInt32 RegAddress)
		{
			UInt16 value = 0;

			// First bucket: addresses up to and including RESPCYCS. An address inside a bucket but
			// not listed in its switch keeps the default 0.
			if (RegAddress <= (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_RESPCYCS)
			{
				switch (RegAddress)
				{
					// Case order inside a switch has no effect. These cases are not in address
					// order, since NODEADR precedes VENDOR, and each one reads the group member
					// that holds its field.
					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_CHIP:
						// CHIP is read from nI2CI2SRegister, not from the nIDRegister group that
						// VENDOR to CAPABILITY use.
						value = pProperties.nI2CI2SRegister.nREG_A2B_CHIP;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_NODEADR:
						value = pProperties.nCTLRegister.nREG_A2B_NODEADR;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_VENDOR:
						value = pProperties.nIDRegister.nREG_A2B_VENDOR;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_PRODUCT:
						value = pProperties.nIDRegister.nREG_A2B_PRODUCT;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_VERSION:
						value = pProperties.nIDRegister.nREG_A2B_VERSION;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_CAPABILITY:
						value = pProperties.nIDRegister.nREG_A2B_CAPABILITY;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_SWCTL:
						value = pProperties.nCTLRegister.nREG_A2B_SWCTL;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_BCDNSLOTS:
						value = pProperties.nCTLRegister.nREG_A2B_BCDNSLOTS;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_LDNSLOTS:
						value = pProperties.nCTLRegister.nREG_A2B_LDNSLOTS;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_LUPSLOTS:
						value = pProperties.nCTLRegister.nREG_A2B_LUPSLOTS;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_DNSLOTS:
						value = pProperties.nCTLRegister.nREG_A2B_DNSLOTS;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_UPSLOTS:
						value = pProperties.nCTLRegister.nREG_A2B_UPSLOTS;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_RESPCYCS:
						value = pProperties.nCTLRegister.nREG_A2B_RESPCYCS;
						break;
				}
			}

			else if (RegAddress > (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_RESPCYCS && RegAddress <= (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_BECNT)
			{
				// The second range covers addresses just above RESPCYCS up to BECNT. SWSTAT here
				// comes from nSTATRegister, and the rest are control and interrupt fields.
				switch (RegAddress)
				{

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_SLOTFMT:
						value = pProperties.nCTLRegister.nREG_A2B_SLOTFMT;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_DATCTL:
						value = pProperties.nCTLRegister.nREG_A2B_DATCTL;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_CONTROL:
						value = pProperties.nCTLRegister.nREG_A2B_CONTROL;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_DISCVRY:
						value = pProperties.nCTLRegister.nREG_A2B_DISCVRY;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_SWSTAT:
						value = pProperties.nSTATRegister.nREG_A2B_SWSTAT;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_INTSTAT:
						value = pProperties.nINTRegister.nREG_A2B_INTSTAT;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_INTSRC:
						value = pProperties.nINTRegister.nREG_A2B_INTSRC;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_INTTYPE:
						value = pProperties.nINTRegister.nREG_A2B_INTTYPE;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_INTPND0:
						value = pProperties.nINTRegister.nREG_A2B_INTPND0;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_INTPND1:
						value = pProperties.nINTRegister.nREG_A2B_INTPND1;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_INTPND2:
						value = pProperties.nINTRegister.nREG_A2B_INTPND2;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_INTMSK0:
						value = pProperties.nINTRegister.nREG_A2B_INTMSK0;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_INTMSK1:
						value = pProperties.nINTRegister.nREG_A2B_INTMSK1;
						break;
					
					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_INTMSK2:
						value = pProperties.nINTRegister.nREG_A2B_INTMSK2;
						break;

					
					// BECCTL and BECNT are read from nINTRegister, like the interrupt fields above
					// them.
					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_BECCTL:
						value = pProperties.nINTRegister.nREG_A2B_BECCTL;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_BECNT:
						value = pProperties.nINTRegister.nREG_A2B_BECNT;
						break;
				}
			}

			else if (RegAddress > (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_BECNT && RegAddress <= (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_RXACTL)
			{
				// The third range runs from just above BECNT to RXACTL and mixes test-mode, status
				// and tuning fields.
				switch (RegAddress)
				{
					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_TESTMODE:
						value = pProperties.nPRBSRegister.nREG_A2B_TESTMODE;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_ERRCNT0:
						value = pProperties.nPRBSRegister.nREG_A2B_ERRCNT0;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_ERRCNT1:
						value = pProperties.nPRBSRegister.nREG_A2B_ERRCNT1;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_ERRCNT2:
						value = pProperties.nPRBSRegister.nREG_A2B_ERRCNT2;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_ERRCNT3:
						value = pProperties.nPRBSRegister.nREG_A2B_ERRCNT3;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_SEED0:
						value = pProperties.nPRBSRegister.nREG_A2B_SEED0;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_SEED1:
						value = pProperties.nPRBSRegister.nREG_A2B_SEED1;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_SEED2:
						value = pProperties.nPRBSRegister.nREG_A2B_SEED2;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_SEED3:
						value = pProperties.nPRBSRegister.nREG_A2B_SEED3;
						break;

					// NODE, TRANSTAT, DISCSTAT and NSCURCNT come from nSTATRegister, the same
					// group that supplies SWSTAT in the previous range.
					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_NODE:
						value = pProperties.nSTATRegister.nREG_A2B_NODE;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_TRANSTAT:
						value = pProperties.nSTATRegister.nREG_A2B_TRANSTAT;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_DISCSTAT:
						value = pProperties.nSTATRegister.nREG_A2B_DISCSTAT;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_NSCURCNT:
						value = pProperties.nSTATRegister.nREG_A2B_NSCURCNT;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_VREGCTL:
						value = pProperties.nTUNINGRegister.nREG_A2B_VREGCTL;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_TXACTL:
						value = pProperties.nTUNINGRegister.nREG_A2B_TXACTL;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_RXACTL:
						value = pProperties.nTUNINGRegister.nREG_A2B_RXACTL;
						break;
				}
			}
			
			else if (RegAddress > (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_RXACTL && RegAddress <= (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_I2CCFG)
			{
				// The fourth range ends at I2CCFG. TXBCTL and RXBCTL continue the tuning group
				// begun in the previous range, and the shadow and chip-test fields follow.
				switch (RegAddress)
				{
					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_TXBCTL:
						value = pProperties.nTUNINGRegister.nREG_A2B_TXBCTL;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_RXBCTL:
						value = pProperties.nTUNINGRegister.nREG_A2B_RXBCTL;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_RESPCCC:
						value = pProperties.nSHADOWRegister.nREG_A2B_RESPCCC;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_DCTLCC:
						value = pProperties.nSHADOWRegister.nREG_A2B_DCTLCC;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_DNSCC:
						value = pProperties.nSHADOWRegister.nREG_A2B_DNSCC;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_LDNSCC:
						value = pProperties.nSHADOWRegister.nREG_A2B_LDNSCC;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_UPSCC:
						value = pProperties.nSHADOWRegister.nREG_A2B_UPSCC;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_LUPSCC:
						value = pProperties.nSHADOWRegister.nREG_A2B_LUPSCC;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_BCDNSCC:
						value = pProperties.nSHADOWRegister.nREG_A2B_BCDNSCC;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_SFMTCC:
						value = pProperties.nSHADOWRegister.nREG_A2B_SFMTCC;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_PTSTMODE:
						value = pProperties.nCHIPTSTRegister.nREG_A2B_PTSTMODE;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_STRAPVAL:
						value = pProperties.nCHIPTSTRegister.nREG_A2B_STRAPVAL;
						break;

					// I2CCFG is the top of this range, so PLLCTL and the other I2C and I2S fields
					// above it fall to the next range.
					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_I2CCFG:
						value = pProperties.nI2CI2SRegister.nREG_A2B_I2CCFG;
						break;
				}
			}

			else if (RegAddress > (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_I2CCFG && RegAddress <= (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_GPIOIN)
			{
				switch (RegAddress)
				{
					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_PLLCTL:
						// Fields assigned without a cast, like this one, must already have a type
						// that converts implicitly to UInt16, such as byte or ushort, or the
						// assignment would not compile.
						value = pProperties.nI2CI2SRegister.nREG_A2B_PLLCTL;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_I2SGCFG:
						value = pProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_I2SCFG:
						value = pProperties.nI2CI2SRegister.nREG_A2B_I2SCFG;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_I2SRATE:
						value = pProperties.nI2CI2SRegister.nREG_A2B_I2SRATE;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_I2STXOFFSET:
						value = pProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_I2SRXOFFSET:
						value = pProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_SYNCOFFSET:
						value = pProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_PDMCTL:
						value = pProperties.nI2CI2SRegister.nREG_A2B_PDMCTL;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_CLKCFG:
						// The pin I/O fields are cast down to 16 bits, so only their low 16 bits
						// are returned.
						value = (UInt16)pProperties.nPINIORegister.nREG_A2B_CLKCFG;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_ERRMGMT:
						value = pProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_GPIODAT:
						value = (UInt16)pProperties.nPINIORegister.nREG_A2B_GPIODAT;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_GPIODATSET:
						value = (UInt16)pProperties.nPINIORegister.nREG_A2B_GPIODATSET;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_GPIODATCLR:
						value = (UInt16)pProperties.nPINIORegister.nREG_A2B_GPIODATCLR;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_GPIOOEN:
						value = (UInt16)pProperties.nPINIORegister.nREG_A2B_GPIOOEN;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_GPIOIEN:
						value = (UInt16)pProperties.nPINIORegister.nREG_A2B_GPIOIEN;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_GPIOIN:
						value = (UInt16)pProperties.nPINIORegister.nREG_A2B_GPIOIN;
						break;
				}
			}

			else if (RegAddress > (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_GPIOIN && RegAddress <= 95)
			{
				// The last range ends at the literal 95 rather than an enum member. Any address
				// above it is matched only by the eFuse equality tests below.
				switch (RegAddress)
				{
					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_PINTEN:
						// PINTEN, PINTINV and PINCFG are assigned without a cast, unlike the other
						// pin I/O fields in the previous range.
						value = pProperties.nPINIORegister.nREG_A2B_PINTEN;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_PINTINV:
						value = pProperties.nPINIORegister.nREG_A2B_PINTINV;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_PINCFG:
						value = pProperties.nPINIORegister.nREG_A2B_PINCFG;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_I2STEST:
						value = pProperties.nI2CI2SRegister.nREG_A2B_I2STEST;
						break;

					// RAISE and GENERR come from nINTRegister even though their addresses lie
					// above GPIOIN rather than in the interrupt range.
					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_RAISE:
						value = pProperties.nINTRegister.nREG_A2B_RAISE;
						break;

					case (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_GENERR:
						value = pProperties.nINTRegister.nREG_A2B_GENERR;
						break;
				}
			}

			else if (RegAddress == (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_EFUSEADDR)
			{
				// These single-address tests run only when no earlier range contained the address.
				// An eFuse address lying inside one of those ranges would get 0 from that range's
				// switch instead.
				value = pProperties.nEFUSERegister.nREG_A2B_EFUSEADDR;
			}
			else if (RegAddress == (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_EFUSERDAT)
			{
				value = pProperties.nEFUSERegister.nREG_A2B_EFUSERDAT;
			}
			else if (RegAddress == (UInt32)NodeProperties.ADI_A2B_REGISTER.ADI_A2B_EFUSEWDAT)
			{
				value = pProperties.nEFUSERegister.nREG_A2B_EFUSEWDAT;
			}
			
			// value stays 0 when no bucket or case matched, so a returned 0 cannot be told apart
			// from a stored 0.
			return value;
		}
	}
}
