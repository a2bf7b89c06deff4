/*
 * Builds the C initializer text for one master node and appends it to one string, and appends
 * matching extern declaration text to a second string. GetMasterNodeDataContent does this only
 * when the node's type is master. It first picks one of three master_cell helpers by part number
 * or IsDemeter, and that helper fills a settings record, ncd, and a name dictionary, test. The
 * method then walks ncd and pNode section by section, writing a C comment and then a C value for
 * each field. Many fields are added or left out by part number, product generation, IsDemeter or
 * IsChiron, so the set of emitted fields varies by part. It ends by calling AddNodeStreamSetting,
 * closing the initializer and appending a pointer declaration.
 */
using ADICtrls;
using A2B.NodeProperties;
using System;
using System.Windows.Forms;

namespace A2B
{
    /// <summary>
    /// Contains routines needed by all nodes when generating source code.
    /// </summary>
    public partial class AD2410
    {
        /// <summary>
        /// Both strings are passed by ref and are only appended to, so the caller keeps the text it
        /// already built and sees the new text afterward. a2bInterface is a value parameter, so
        /// anything the IsDemeter helper writes back through ref stays inside this call. The
        /// emitted initializer is positional C, so each field's presence and order must line up
        /// with the ADI_A2B_NODE_EX layout the generated file is compiled against. Adding or
        /// removing one append shifts every later field.
        /// </summary>
        public static void GetMasterNodeDataContent(ADI_A2B_NODE pNode, ref string datContent, ref string ExternDec, int nChainIndex, bool isBcfFlg, bool IsSuperBCF, int nBCFIndex, string a2bInterface)
        {
            // For any other node type, both strings stay unchanged.
            if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
            {
                // ncd starts empty and is filled by whichever GetMasterNCD branch runs below.
                // Every later value read from ncd depends on that call.
                ADI_A2B_MASTER_NCD ncd = new ADI_A2B_MASTER_NCD();
                // test is filled by the chosen CreateDictionary and handed to GetMasterNCD. Later,
                // the GPIO pin-usage sections index it with BCF_ keys to get the text written as
                // pin numbers. If a key is absent there, the indexer throws KeyNotFoundException.
                System.Collections.Generic.Dictionary<string, string> test = new System.Collections.Generic.Dictionary<string, string>();
                // The object name carries the chain index, so chain 2 gives MasterNode2, and
                // several chains get distinct names in the same output.
                datContent += string.Concat("/* *************************** Master Node*/\r\n", "ADI_A2B_NODE_EX MasterNode", nChainIndex, " =\r\n{\r\n");

                // The helper is chosen in this order. AD2425, AD2428 and AD2429 go to
                // ad242x_master_cell. Otherwise, IsDemeter selects ad243x_master_cell. Every other
                // part falls back to a2b_master_cell. Because the part-number test comes first, a
                // matching node never reaches the IsDemeter check. In each branch the dictionary
                // is created before GetMasterNCD, which receives it.
                if (pNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425 || pNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428 || pNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429)
                {
                    ad242x_master_cell.CreateDictionary(ref test);
                    ad242x_master_cell.GetMasterNCD(ref ncd, pNode, ref test);
                }
                else if (pNode.IsDemeter())
                {
                    ad243x_master_cell.CreateDictionary(ref test);
                    // Only this helper also takes the interface string. It is passed on from a
                    // value parameter, so any change the helper makes is not returned to this
                    // method's caller.
                    ad243x_master_cell.GetMasterNCD(ref ncd, pNode, ref test, ref a2bInterface);
                }
                else
                {
                    a2b_master_cell.CreateDictionary(ref test);
                    a2b_master_cell.GetMasterNCD(ref ncd, pNode, ref test);
                }

                datContent += "    /* THIS NODE IS NOT A SLAVE */\r\n";

                // The first field is one of three names. Each name is also appended to ExternDec,
                // ending with a semicolon instead of a comma, so the declarations name the same
                // identifier. Super BCF gives BCF_A2B_TCBS plus BCF index, underscore and chain
                // index, for example BCF index 1 and chain 0 give BCF_A2B_TCBS1_0. Plain BCF gives
                // BCF_A2B_TCBM plus chain index, such as BCF_A2B_TCBM0. With BCF off it gives
                // NotUsed0. IsSuperBCF is read only when isBcfFlg is true.
                if (isBcfFlg)
                {
                    datContent += "    /* BCF IS ENABLED FOR THIS NODE */\r\n";
                    if (IsSuperBCF)
                    {
                        datContent += string.Concat("BCF_A2B_TCBS", nBCFIndex, "_", nChainIndex, ",\r\n");
                        ExternDec += string.Concat("BCF_A2B_TCBS", nBCFIndex, "_", nChainIndex, ";\r\n");
                    }
                    else
                    {
                        datContent += string.Concat("BCF_A2B_TCBM", nChainIndex, ",\r\n");
                        ExternDec += string.Concat("BCF_A2B_TCBM", nChainIndex, ";\r\n");
                    }
                }
                else
                {
                    datContent += "    /* BCF IS DISABLED FOR THIS NODE */\r\n";
                    datContent += string.Concat("NotUsed", nChainIndex, ",\r\n");
                    ExternDec += string.Concat("NotUsed", nChainIndex, ";\r\n");
                }

                datContent += "\r\n";
                datContent += "    /*------------------------*/\r\n";
                datContent += "    /* HW NODE CONFIG         */\r\n";
                datContent += "    /*------------------------*/\r\n";
                // Numeric fields are written as two-digit uppercase hex with a 0x prefix. For
                // example, 10 becomes "0x0A" and 255 becomes "0xFF". Values of 256 or more simply
                // produce more digits.
                datContent += string.Concat("    0x", ncd.nNodeID.ToString("X2"), ",\r\n");
                // The HW NODE CONFIG entry above holds ncd.nNodeID, and this section holds
                // ncd.nSrcNodeID. Both come from ncd rather than pNode, so they are whatever
                // GetMasterNCD produced.
                datContent += "\r\n";
                datContent += "    /*--------------------------*/\r\n";
                datContent += "    /* SLAVE NODE CONFIG        */\r\n";
                datContent += "    /*--------------------------*/\r\n";
                datContent += string.Concat("    0x", ncd.nSrcNodeID.ToString("X2"), ",\r\n");
                datContent += "\r\n";
                datContent += "    /*-------------------------*/\r\n";
                datContent += "    /* PART                    */\r\n";
                datContent += "    /*-------------------------*/\r\n";
                // ePartNum is an enum, so string.Concat writes it through ToString, normally as
                // its member name. That name appears in the C text as a bare identifier with no 0x
                // prefix or indentation.
                datContent += string.Concat(ncd.ePartNum, ",\r\n");
                datContent += "\r\n";
                datContent += "    /*-------------------------*/\r\n";
                datContent += "    /* AUTHENTICATION SETTINGS */\r\n";
                datContent += "    /*-------------------------*/\r\n";
                datContent += string.Concat("    0x", ncd.sAuthSettings.nVendorID.ToString("X2"), ",\r\n");
                datContent += "\r\n";
                datContent += "    /* PRODUCT VERSION */\r\n";
                datContent += string.Concat("    0x", ncd.sAuthSettings.nVersionID.ToString("X2"), ",\r\n");
                datContent += "\r\n";
                datContent += "    /* PRODUCT ID */\r\n";
                datContent += string.Concat("    0x", ncd.sAuthSettings.nProductID.ToString("X2"), ",\r\n");
                datContent += "\r\n";
                datContent += "    /* PRODUCT CAPABILITY */\r\n";
                datContent += string.Concat("    0x", ncd.sAuthSettings.nCapability.ToString("X2"), ",\r\n");
                datContent += "\r\n";
                datContent += "    /* ENABLE /  DISABLE XCVR AUTHENTICATION */\r\n";
                // Convert.ToByte turns the bool into 1 or 0 before it is passed to
                // function_EnableDisable. The custom-node-ID flags below are converted the same
                // way.
                datContent += function_EnableDisable(Convert.ToByte(ncd.sAuthSettings.bTransceiverAuth)) + ",\r\n";
                datContent += "\r\n";
                // When custom node ID is disabled, only a NULL placeholder and comments are
                // written, and the retry count further down is skipped too. When it is enabled,
                // the GPIO path and the memory or device path emit different fields, but both end
                // with the shared retry count.
                if (pNode.oCustomNodeID.bEnableNodeId == false)
                {
                    datContent += "    /* SOFT NODE CONFIG START */\r\n";
                    datContent += "    NULL,\r\n";
                    datContent += "    /* ENABLE READING CUSTOM NODE ID */\r\n";
                    datContent += "    /* CUSTOM NODE ID DETECTION DISABLED */\r\n";
                    datContent += "\r\n";
                }
                else
                {
                    // On the GPIO path, eight pin levels from aGpioVal follow the enable flag
                    // inside one brace pair. They are separated by commas, with none after the
                    // eighth. aGpioVal must hold at least eight entries, or indexing throws
                    // IndexOutOfRangeException. This path writes no ID bytes, ID length or memory
                    // fields.
                    if (pNode.oCustomNodeID.bReadFromGpio == true)
                    {
                        datContent += "    /* SOFT NODE CONFIG START */\r\n";
                        datContent += "    NULL,\r\n";
                        datContent += "    /* ENABLE READING CUSTOM NODE ID */\r\n";
                        // This code runs only when bEnableNodeId is true, so Convert.ToByte always
                        // yields 1 here. The same holds in the other enabled branch below.
                        datContent += function_EnableDisable(Convert.ToByte(pNode.oCustomNodeID.bEnableNodeId)) + ",\r\n";
                        datContent += "\r\n";
                        datContent += "    /* I2C ADDR */\r\n";
                        datContent += "    /* READ CUSTOM NODE ID FROM GPIO PINS ONLY */\r\n";
                        datContent += "    /* GPIO CUSTOM NODE ID CONFIGURATION */\r\n";
                        datContent += string.Concat("    {\r\n");
                        for (int i = 0; i < 8; i++)
                        {
                            if (i == 7)
                            {
                                datContent += function_HighLow(pNode.oCustomNodeID.aGpioVal[i]);
                            }
                            else
                            {
                                datContent += function_HighLow(pNode.oCustomNodeID.aGpioVal[i]) + ",";
                            }
                        }
                        // This closes the GPIO level list. All eight levels sit on one text line
                        // before it.
                        datContent += "    },\r\n";
                    }
                    else
                    {
                        datContent += "    /* SOFT NODE CONFIG START */\r\n";
                        datContent += "    NULL,\r\n";
                        datContent += "    /* ENABLE READING CUSTOM NODE ID */\r\n";
                        datContent += function_EnableDisable(Convert.ToByte(pNode.oCustomNodeID.bEnableNodeId)) + ",\r\n";
                        // bReadFromMem decides what follows the enable flag: the memory device
                        // address, or the timeout value. The same flag is checked again after the
                        // ID length to add the address width and memory address, so the two checks
                        // must stay in step.
                        if (pNode.oCustomNodeID.bReadFromMem)
                        {
                            datContent += "\r\n";
                            datContent += "    /* I2C ADDR */\r\n";
                            datContent += "    /* READ FROM MEMORY */\r\n";
                            datContent += "    /* MAX DEV ADDR : 3 / 5 */\r\n";
                            datContent += "    /* MEMORY ADDRESS CFG */\r\n";
                            datContent += string.Concat("    0x", pNode.oCustomNodeID.nMemDevAddr.ToString("X2"), ",\r\n");
                        }
                        else
                        {
                            datContent += "    /* READ FROM DEVICE : */\r\n";
                            datContent += "    /* I2C ADDR */\r\n";
                            datContent += "    /* I2C ADDR - FIXED TO 0X50 */\r\n";
                            datContent += "    /* MAX DEV ADDR : 2 */\r\n";
                            datContent += "    /* MAX TIMEOUT */\r\n";
                            // On the device path, the timeout takes the place of the memory device
                            // address, and no address width or memory address follow the ID length
                            // later.
                            datContent += string.Concat("    0x", pNode.oCustomNodeID.nMaxTimeOut.ToString("X2"), ",\r\n");
                        }
                        datContent += "\r\n";
                        datContent += string.Concat("    {\r\n");
                        // The ID array is written as exactly 50 entries whenever nNodeIdLen is at
                        // most 50. A length of exactly 50 writes every byte, with a comma after
                        // each but the last. A shorter length writes each byte with a trailing
                        // comma, then NULL entries from index nNodeIdLen up to 49, the last
                        // without a comma. For example, length 3 gives three hex bytes followed by
                        // 47 NULLs, and length 0 gives 50 NULLs.
                        if (pNode.oCustomNodeID.nNodeIdLen == 50)
                        {
                            for (int i = 0; i < pNode.oCustomNodeID.nNodeIdLen; i++)
                            {
                                if (i == pNode.oCustomNodeID.nNodeIdLen - 1)
                                {
                                    datContent += string.Concat("    0x", pNode.oCustomNodeID.NodeId[i].ToString("X2"));
                                }
                                else
                                {
                                    datContent += string.Concat("    0x", pNode.oCustomNodeID.NodeId[i].ToString("X2"), ",");
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < pNode.oCustomNodeID.nNodeIdLen; i++)
                            {
                                datContent += string.Concat("    0x", pNode.oCustomNodeID.NodeId[i].ToString("X2"), ",");
                            }
                            for (int i = pNode.oCustomNodeID.nNodeIdLen; i < 50; i++)
                            {
                                if (i == 49)
                                {
                                    datContent += "    NULL";
                                }
                                else
                                {
                                    datContent += "    NULL,";
                                }
                            }
                        }
                        datContent += "    },\r\n";
                        datContent += "\r\n";
                        datContent += "    /* CUSTOM NODE ID LENGTH */\r\n";
                        // The length is written in hex. For example, 50 becomes "0x32".
                        datContent += string.Concat("    0x", pNode.oCustomNodeID.nNodeIdLen.ToString("X2"), ",\r\n");
                        if (pNode.oCustomNodeID.bReadFromMem)
                        {
                            datContent += "\r\n";
                            datContent += "    /* MEMORY DEVICE ADDR WIDTH */\r\n";
                            datContent += string.Concat("    0x", pNode.oCustomNodeID.nMemDevAddrWidth.ToString("X2"), ",\r\n");
                            datContent += "\r\n";
                            datContent += "    /* MEMORY ADDRESS */\r\n";
                            datContent += string.Concat("    0x", pNode.oCustomNodeID.nMemAddr.ToString("X2"), ",\r\n");
                        }
                    }
                    // Both enabled paths reach this point. It closes the soft node section and
                    // adds the retry count, which the disabled branch never emits.
                    datContent += "    /* SOFT NODE CONFIG END */\r\n";
                    datContent += "\r\n";
                    datContent += "    /* NUMBER OF RETRIES */\r\n";
                    datContent += string.Concat("    0x", pNode.oCustomNodeID.nRetryCnt.ToString("X2"), ",\r\n");
                    datContent += "\r\n";
                }
                datContent += "    /*-------------------------*/\r\n";
                datContent += "    /* TDM                     */\r\n";
                datContent += "    /*-------------------------*/\r\n";
                datContent += "    /* TDM MODE & TX CHANNEL LENGTH */\r\n";
                // nTDMMode is used as an index from 0 to 7 into the channel counts 1, 2, 4, 8, 12,
                // 16, 24 and 32. For example, 3 gives ADI_A2B_TDM_MODE_TDM_8 and 7 gives
                // ADI_A2B_TDM_MODE_TDM_32. The trailing comma and comment are appended after the
                // switch, so no case writes them itself.
                switch (ncd.sI2SSettings.nTDMMode)
                {
                    case 0:
                        datContent += "    ADI_A2B_TDM_MODE_TDM_1";
                        break;
                    case 1:
                        datContent += "    ADI_A2B_TDM_MODE_TDM_2";
                        break;
                    case 2:
                        datContent += "    ADI_A2B_TDM_MODE_TDM_4";
                        break;
                    case 3:
                        datContent += "    ADI_A2B_TDM_MODE_TDM_8";
                        break;
                    case 4:
                        datContent += "    ADI_A2B_TDM_MODE_TDM_12";
                        break;
                    case 5:
                        datContent += "    ADI_A2B_TDM_MODE_TDM_16";
                        break;
                    case 6:
                        datContent += "    ADI_A2B_TDM_MODE_TDM_24";
                        break;
                    case 7:
                        datContent += "    ADI_A2B_TDM_MODE_TDM_32";
                        break;
                }
                datContent += ", /* TDM MODE */\r\n";
                datContent += "\r\n";
                datContent += "    /* TDM CHANNEL SIZE */\r\n";
                // nTDMChSize of 16 selects the 16-bit channel constant, and 0 selects the 32-bit
                // one.
                if (ncd.sI2SSettings.nTDMChSize == 16)
                {
                    datContent += "    ADI_A2B_TDM_CHANNEL_16BIT";
                }
                else if (ncd.sI2SSettings.nTDMChSize == 0)
                {
                    datContent += "    ADI_A2B_TDM_CHANNEL_32BIT";
                }
                datContent += ", /* TDM CHANNEL SIZE */\r\n";
                datContent += "\r\n";
                datContent += "    /* TDM SYNC MODE */\r\n";
                // nSyncMode of 32 selects the plain 32-bit sync constant, and 0 selects the 50
                // percent duty cycle one.
                if (ncd.sI2SSettings.nSyncMode == 32)
                {
                    datContent += "    ADI_A2B_TDM_SYNC_32BIT";
                }
                else if (ncd.sI2SSettings.nSyncMode == 0)
                {
                    datContent += "    ADI_A2B_TDM_SYNC_32BIT_50_DUTY_CYCLE";
                }
                datContent += ", /* TDM SYNC MODE */\r\n";
                datContent += "\r\n";
                datContent += "    /* I2S SYNC SIGNAL POLARITY */\r\n";
                // The polarity and flag helpers receive the ncd values as stored. Only the
                // custom-node-ID fields above go through Convert.ToByte first.
                datContent += function_RisisngFallingEdge(ncd.sI2SSettings.nSyncPolarity) + ",\r\n";
                datContent += "\r\n";
                datContent += "    /* I2S SYNC SIGNAL ASSERTION */\r\n";
                datContent += function_EnableDisable(ncd.sI2SSettings.bEarlySync) + ",\r\n";
                // Only AD2428 and AD2429 get this field. AD2425 does not, unlike most of the part
                // checks further down, which include it.
                if (pNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428 || pNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429)
                {
                    datContent += "    /* I2S SERIAL RX ON DTX1 PIN */\r\n";
                    datContent += "    /*  BUS - B */\r\n";
                    datContent += function_EnableDisable(ncd.sI2SSettings.bSerialRxOnDTx1) + ",\r\n";
                }
                datContent += "\r\n";
                datContent += "    /* I2S TX SERIAL CLOCK POLARITY */\r\n";
                datContent += function_RisisngFallingEdge(ncd.sI2SSettings.nBclkTxPolarity) + ",\r\n";
                datContent += "\r\n";
                datContent += "    /* I2S RX SERIAL CLOCK POLARITY */\r\n";
                datContent += function_RisisngFallingEdge(ncd.sI2SSettings.nBclkRxPolarity) + ",\r\n";
                datContent += "\r\n";
                datContent += "    /* I2S TDM INTERLEAVING */\r\n";
                datContent += "    /* INTERLEAVE INERTIAL SENSING AND  AUDIO SIGNALS INTO  THE I2S_TX FIFO PORT */\r\n";
                datContent += "    /* PLS SET THIS TO FALSE IF MULTPLE NCD ARE PRESENT BECAUSE IT WONT WORK  IN MULTIPLE NCD MODE */\r\n";
                datContent += function_EnableDisable(ncd.sI2SSettings.bTXInterleave) + ",\r\n";
                datContent += "\r\n";
                datContent += "    /* INTERLEAVE INERTIAL SENSING AND  AUDIO SIGNALS INTO THE I2S_RX FIFO PORT */\r\n";
                datContent += "    /* PLS SET THIS TO FALSE IF MULTPLE NCD ARE PRESENT BECAUSE IT WONT WORK  IN MULTIPLE NCD MODE */\r\n";
                datContent += function_EnableDisable(ncd.sI2SSettings.bRXInterleave) + ",\r\n";

                datContent += "\r\n";
                datContent += "    /* I2S TX CH OFFSET */\r\n";
                datContent += string.Concat("    0x", ncd.sI2SSettings.nTxOffset.ToString("X2"), ",\r\n");
                datContent += "\r\n";
                datContent += "    /* I2S RX CH OFFSET */\r\n";
                datContent += string.Concat("    0x", ncd.sI2SSettings.nRxOffset.ToString("X2"), ",\r\n");
                datContent += "\r\n";
                datContent += "    /* I2S TX OUT BEFORE RX IN */\r\n";
                datContent += "    /* BUS - B */\r\n";
                datContent += function_EnableDisable(ncd.sI2SSettings.bTriStateBeforeTx) + ",\r\n";
                datContent += "\r\n";
                datContent += "    /* I2S TX OUT DURING LAST SLOT OF RX DATA */\r\n";
                datContent += "    /* BUS - B */\r\n";
                datContent += function_EnableDisable(ncd.sI2SSettings.bTriStateAfterTx) + ",\r\n";
                // These checks test pNode.eGen rather than the part number. The four rate fields
                // are written for every generation except the AD241X series. The extra sync flag
                // below is written only for the AD243X series.
                if (pNode.eGen != RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES)
                {
                    datContent += "    /* I2S RATE RX RESOLUTION  */\r\n";
                    datContent += "    /*  BUS - A */\r\n";
                    datContent += function_EnableDisable(ncd.sI2SSettings.sI2SRateConfig.bRRValidBitLSB) + ",\r\n";
                    datContent += "\r\n";

                    datContent += "    /* I2S RATE RX EXTRA BIT  */\r\n";
                    datContent += "    /*  BUS - A */\r\n";
                    datContent += function_EnableDisable(ncd.sI2SSettings.sI2SRateConfig.bRRValidBitExtraBit) + ",\r\n";
                    datContent += "\r\n";

                    datContent += "    /* I2S RATE RX STROBE  */\r\n";
                    datContent += "    /*  BUS - A */\r\n";
                    datContent += function_EnableDisable(ncd.sI2SSettings.sI2SRateConfig.bRRStrobe) + ",\r\n";
                    datContent += "\r\n";

                    datContent += "    /* I2S RATE RX STROBE DIRECTION  */\r\n";
                    datContent += "    /*  BUS - A */\r\n";
                    datContent += function_HighLow(ncd.sI2SSettings.sI2SRateConfig.bRRStrobeDirection) + ",\r\n";
                    datContent += "\r\n";
                }
                if (pNode.eGen == RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD243X_SERIES)
                {
                    datContent += "    /* I2S RATE - ADI_A2B_I2S_SYNC_UNDEFINED - NOT USED */\r\n";
                    datContent += "    /* SYNC */\r\n";
                    datContent += function_EnableDisable(ncd.sI2SSettings.bSync) + ",\r\n";
                }
                datContent += "\r\n";
                datContent += "    /*-------------------------*/\r\n";
                datContent += "    /* SLAVE                   */\r\n";
                datContent += "    /*-------------------------*/\r\n";
                datContent += "    /* I2C */\r\n";
                datContent += function_EnableDisable(ncd.sConfigCtrlSettings.bI2CEarlyAck) + ",\r\n";
                datContent += "\r\n";

                datContent += "    /* I2C RESPONSE CYCLE */\r\n";
                datContent += string.Concat("    0x", ncd.sConfigCtrlSettings.nRespCycle.ToString("X2"), ",\r\n");
                // Only the AD241X series gets the PLL timebase and bit clock rate. nPLLTimeBase 0
                // selects the 44.1 kHz constant and 4 selects the 48 kHz one. nBCLKRate 0, 1 and 2
                // select the 64FS, 32FS and 16FS constants, each written with its own trailing
                // comma and comment.
                if (pNode.eGen == RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES)
                {
                    datContent += "    /* I2S PLL TIMEBASE */\r\n";
                    if (ncd.sConfigCtrlSettings.nPLLTimeBase == 0)
                    {
                        datContent += "    ADI_A2B_PLL_BASE_44_1KHZ";
                    }
                    else if (ncd.sConfigCtrlSettings.nPLLTimeBase == 4)
                    {
                        datContent += "    ADI_A2B_PLL_BASE_48KHZ";
                    }
                    datContent += ", /* I2S PLL TIMEBASE */\r\n";
                    datContent += "\r\n";

                    datContent += "    /* I2S BIT CLOCK RATE */\r\n";
                    if (ncd.sConfigCtrlSettings.nBCLKRate == 0)
                    {
                        datContent += "    ADI_A2B_I2S_BCLK_64FS, /* I2S BIT CLOCK RATE */\r\n";
                    }
                    else if (ncd.sConfigCtrlSettings.nBCLKRate == 1)
                    {
                        datContent += "    ADI_A2B_I2S_BCLK_32FS, /* I2S BIT CLOCK RATE */\r\n";
                    }
                    else if (ncd.sConfigCtrlSettings.nBCLKRate == 2)
                    {
                        datContent += "    ADI_A2B_I2S_BCLK_16FS, /* I2S BIT CLOCK RATE */\r\n";
                    }
                }
                datContent += "\r\n";

                datContent += "    /* SLAVE UPSTREAM AUDIO SLOTS       */\r\n";
                // The upstream slots, downstream slots and DATCTL value are written for every
                // part, unlike the AD241X-only clock fields just above.
                datContent += "0x" + ncd.sConfigCtrlSettings.nPassUpSlots.ToString("X2") + ",\r\n";
                datContent += "\r\n";
                datContent += "    /* SLAVE DOWNSTREAM AUDIO SLOTS       */\r\n";
                datContent += "0x" + ncd.sConfigCtrlSettings.nPassDwnSlots.ToString("X2") + ",\r\n";
                datContent += "\r\n";
                datContent += "    /* SLAVE1 'DATCTL' REGISTER VALUE      */\r\n";
                datContent += "0x" + ncd.sConfigCtrlSettings.nDatctrl.ToString("X2") + ",\r\n";
                // IsDemeter is checked twice in a row here. The first check adds the PORTC I2C
                // flag. The second, after the blank line, lets ExportImportUtility append the pin
                // assignment block straight into datContent, before the GPIO header.
                if (pNode.IsDemeter() == true)
                {
                    datContent += "    /* DISABLE PORTC I2C */\r\n";
                    datContent += "    /* SPI AND I2C SIGNALS ARE ON PORTC */\r\n";
                    datContent += function_EnableDisable(ncd.sConfigCtrlSettings.bDisableI2c) + ",\r\n";
                }
                datContent += "\r\n";
                if (pNode.IsDemeter() == true)
                {
                    ExportImportUtility.WritePinAssignConfigToC(ncd.oPinAssignSettings, ref datContent);
                }
                datContent += "    /*-------------------------*/\r\n";
                datContent += "    /* GPIO                    */\r\n";
                datContent += "    /*-------------------------*/\r\n";
                datContent += "    /* GPIO PIN USAGE */\r\n";
                // Pin usage codes work as follows: 0 means disabled, 1 means enabled, and 2 means
                // interrupt output followed by a pin-number entry looked up in test. Each pin has
                // its own key. GPIO0 uses BCF_NOCONN, GPIO1 BCF_HOST, GPIO2 BCF_MIC0, GPIO3
                // BCF_MIC1, GPIO4 BCF_SPKR, GPIO5 BCF_EXT, GPIO6 BCF_SSTART and GPIO7 BCF_HPIN.
                // GPIO0 usage is written only under IsDemeter.
                if (pNode.IsDemeter() == true)
                {
                    datContent += "    /* GPIO0 PIN USAGE */\r\n";
                    datContent += "    /* INTERRUPT ON GPIO0 PIN */\r\n";
                    if (ncd.sGPIOSettings.sPinMuxSettings.bGPIO0PinUsage == 0)
                    {
                        datContent += "    ADI_A2B_GPIO_PIN_USAGE_DISABLED,\r\n";
                    }
                    else if (ncd.sGPIOSettings.sPinMuxSettings.bGPIO0PinUsage == 1)
                    {
                        datContent += "    ADI_A2B_GPIO_PIN_USAGE_ENABLED,\r\n";
                    }
                    else if (ncd.sGPIOSettings.sPinMuxSettings.bGPIO0PinUsage == 2)
                    {
                        // The looked-up text is wrapped in parentheses and followed by a PIN
                        // NUMBER comment. Code 2 therefore adds one more initializer entry than
                        // codes 0 and 1 do.
                        datContent += string.Concat("    ADI_A2B_GPIO_PIN_USAGE_INT_OUTPUT,\r\n    (", test["BCF_NOCONN"], ") /* PIN NUMBER */,\r\n");
                    }
                }
                // GPIO1 and GPIO2 usage are written only for AD2425, AD2428, AD2429 or IsDemeter.
                // This check and the later identical ones read ncd.ePartNum, as filled by
                // GetMasterNCD, whereas the helper choice at the top read pNode.ePartNum.
                if (ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425 || ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428 || ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429 || pNode.IsDemeter())
                {
                    datContent += "    /* GPIO1 PIN USAGE */\r\n";
                    datContent += "    /* INTERRUPT ON GPIO1 PIN */\r\n";
                    if (ncd.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage == 0)
                    {
                        datContent += "    ADI_A2B_GPIO_PIN_USAGE_DISABLED,\r\n";
                    }
                    else if (ncd.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage == 1)
                    {
                        datContent += "    ADI_A2B_GPIO_PIN_USAGE_ENABLED,\r\n";
                    }
                    else if (ncd.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage == 2)
                    {
                        datContent += string.Concat("    ADI_A2B_GPIO_PIN_USAGE_INT_OUTPUT,\r\n    (", test["BCF_HOST"], ") /* PIN NUMBER */,\r\n");
                    }
                    datContent += "\r\n";

                    datContent += "    /* GPIO2 PIN USAGE */\r\n";
                    datContent += "    /* INTERRUPT ON GPIO2 PIN */\r\n";
                    if (ncd.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage == 0)
                    {
                        datContent += "    ADI_A2B_GPIO_PIN_USAGE_DISABLED,\r\n";
                    }
                    else if (ncd.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage == 1)
                    {
                        datContent += "    ADI_A2B_GPIO_PIN_USAGE_ENABLED,\r\n";
                    }
                    else if (ncd.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage == 2)
                    {
                        datContent += string.Concat("    ADI_A2B_GPIO_PIN_USAGE_INT_OUTPUT,\r\n    (", test["BCF_MIC0"], ") /* PIN NUMBER */,\r\n");
                    }
                    else if (ncd.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage == 3)
                    {
                        // Code 3 means a different function on each pin. GPIO2 gives clock output,
                        // GPIO3 clock input, GPIO4 SPI MISO, GPIO5 SPI MOSI and GPIO6 SPI clock.
                        // Only GPIO5 and GPIO6 also take code 4, giving SSTART and SSLAVE.
                        datContent += "    ADI_A2B_GPIO_PIN_USAGE_MCKO_CLOCK_OUTPUT,\r\n";
                    }
                }
                datContent += "\r\n";

                // GPIO3 through GPIO6 usage is written for every part. Only the GPIO0, GPIO1,
                // GPIO2 and GPIO7 entries depend on the part.
                datContent += "    /* GPIO3 PIN USAGE */\r\n";
                datContent += "    /* INTERRUPT ON GPIO3 PIN */\r\n";
                if (ncd.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage == 0)
                {
                    datContent += "    ADI_A2B_GPIO_PIN_USAGE_DISABLED,\r\n";
                }
                else if (ncd.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage == 1)
                {
                    datContent += "    ADI_A2B_GPIO_PIN_USAGE_ENABLED,\r\n";
                }
                else if (ncd.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage == 2)
                {
                    datContent += string.Concat("    ADI_A2B_GPIO_PIN_USAGE_INT_OUTPUT,\r\n    (", test["BCF_MIC1"], ") /* PIN NUMBER */,\r\n");
                }
                else if (ncd.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage == 3)
                {
                    datContent += "    ADI_A2B_GPIO_PIN_USAGE_MCKI_CLOCK_INPUT,\r\n";
                }
                datContent += "\r\n";

                datContent += "    /* GPIO4 PIN USAGE */\r\n";
                datContent += "    /* INTERRUPT ON GPIO4 PIN */\r\n";
                if (ncd.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage == 0)
                {
                    datContent += "    ADI_A2B_GPIO_PIN_USAGE_DISABLED,\r\n";
                }
                else if (ncd.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage == 1)
                {
                    datContent += "    ADI_A2B_GPIO_PIN_USAGE_ENABLED,\r\n";
                }
                else if (ncd.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage == 2)
                {
                    datContent += string.Concat("    ADI_A2B_GPIO_PIN_USAGE_INT_OUTPUT,\r\n    (", test["BCF_SPKR"], ") /* PIN NUMBER */,\r\n");
                }
                else if (ncd.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage == 3)
                {
                    datContent += "    ADI_A2B_GPIO_PIN_USAGE_SPI_MISO,\r\n";
                }
                datContent += "\r\n";

                datContent += "    /* GPIO5 PIN USAGE */\r\n";
                datContent += "    /* INTERRUPT ON GPIO5 PIN */\r\n";
                if (ncd.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage == 0)
                {
                    datContent += "    ADI_A2B_GPIO_PIN_USAGE_DISABLED,\r\n";
                }
                else if (ncd.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage == 1)
                {
                    datContent += "    ADI_A2B_GPIO_PIN_USAGE_ENABLED,\r\n";
                }
                else if (ncd.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage == 2)
                {
                    datContent += string.Concat("    ADI_A2B_GPIO_PIN_USAGE_INT_OUTPUT,\r\n    (", test["BCF_EXT"], ") /* PIN NUMBER */,\r\n");
                }
                else if (ncd.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage == 3)
                {
                    datContent += "    ADI_A2B_GPIO_PIN_USAGE_SPI_MOSI,\r\n";
                }
                else if (ncd.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage == 4)
                {
                    datContent += "    ADI_A2B_GPIO_PIN_USAGE_SPI_SSTART,\r\n";
                }
                datContent += "\r\n";

                datContent += "    /* GPIO6 PIN USAGE */\r\n";
                datContent += "    /* INTERRUPT ON GPIO6 PIN */\r\n";
                if (ncd.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage == 0)
                {
                    datContent += "    ADI_A2B_GPIO_PIN_USAGE_DISABLED,\r\n";
                }
                else if (ncd.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage == 1)
                {
                    datContent += "    ADI_A2B_GPIO_PIN_USAGE_ENABLED,\r\n";
                }
                else if (ncd.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage == 2)
                {
                    datContent += string.Concat("    ADI_A2B_GPIO_PIN_USAGE_INT_OUTPUT,\r\n    (", test["BCF_SSTART"], ") /* PIN NUMBER */,\r\n");
                }
                else if (ncd.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage == 3)
                {
                    datContent += "    ADI_A2B_GPIO_PIN_USAGE_SPI_SCLK,\r\n";
                }
                else if (ncd.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage == 4)
                {
                    datContent += "    ADI_A2B_GPIO_PIN_USAGE_SPI_SSLAVE,\r\n";
                }

                // GPIO7 usage follows the same AD2425, AD2428, AD2429 or IsDemeter rule as GPIO1
                // and GPIO2.
                if (ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425 || ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428 || ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429 || pNode.IsDemeter())
                {
                    datContent += "    /* GPIO7 PIN USAGE */\r\n";
                    datContent += "    /* INTERRUPT ON GPIO7 PIN */\r\n";
                    if (ncd.sGPIOSettings.sPinMuxSettings.bGPIO7PinUsage == 0)
                    {
                        datContent += "    ADI_A2B_GPIO_PIN_USAGE_DISABLED,\r\n";
                    }
                    else if (ncd.sGPIOSettings.sPinMuxSettings.bGPIO7PinUsage == 1)
                    {
                        datContent += "    ADI_A2B_GPIO_PIN_USAGE_ENABLED,\r\n";
                    }
                    else if (ncd.sGPIOSettings.sPinMuxSettings.bGPIO7PinUsage == 2)
                    {
                        datContent += string.Concat("    ADI_A2B_GPIO_PIN_USAGE_INT_OUTPUT,\r\n    (", test["BCF_HPIN"], ") /* PIN NUMBER */,\r\n");
                    }
                }
                datContent += "\r\n";
                datContent += "    /* GPIO INTERRUPTS */\r\n";
                // Interrupt entries depend on the pin. GPIO0 gets an interrupt flag only under
                // IsDemeter. GPIO1 gets its flag and polarity only for AD2425, AD2428, AD2429 or
                // IsDemeter. GPIO2 to GPIO6 always get both. GPIO7 always gets its flag, but its
                // polarity only for that same part group.
                if (pNode.IsDemeter() == true)
                {
                    datContent += "    /* GPIO0 INTERRUPT */\r\n";
                    datContent += "    /* INTERRUPT ON GPIO0 PIN */\r\n";
                    datContent += function_EnableDisable(ncd.sGPIOSettings.sPinIntConfig.bGPIO0Interrupt) + ",\r\n";
                }
                if (ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425 || ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428 || ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429 || pNode.IsDemeter())
                {
                    datContent += "    /* GPIO1 INTERRUPT */\r\n";
                    datContent += "    /* INTERRUPT ON GPIO1 PIN */\r\n";
                    datContent += function_EnableDisable(ncd.sGPIOSettings.sPinIntConfig.bGPIO1Interrupt) + ",\r\n";
                    datContent += "    /* GPIO1 INTERRUPT POLARITY */\r\n";
                    datContent += "    /* GPIO1 POLARITY */\r\n";
                    datContent += function_RisisngFallingEdge(ncd.sGPIOSettings.sPinIntConfig.bGPIO1IntPolarity) + ",\r\n";
                }
                datContent += "\r\n";
                datContent += "    /* GPIO2 INTERRUPT */\r\n";
                datContent += function_EnableDisable(ncd.sGPIOSettings.sPinIntConfig.bGPIO2Interrupt) + ",\r\n";
                datContent += "    /* GPIO2 INTERRUPT POLARITY */\r\n";
                datContent += "    /* GPIO2 POLARITY */\r\n";
                datContent += function_RisisngFallingEdge(ncd.sGPIOSettings.sPinIntConfig.bGPIO2IntPolarity) + ",\r\n";
                datContent += "\r\n";
                datContent += "    /* GPIO3 INTERRUPT */\r\n";
                datContent += function_EnableDisable(ncd.sGPIOSettings.sPinIntConfig.bGPIO3Interrupt) + ",\r\n";
                datContent += "    /* GPIO3 INTERRUPT POLARITY */\r\n";
                datContent += "    /* GPIO3 POLARITY */\r\n";
                datContent += function_RisisngFallingEdge(ncd.sGPIOSettings.sPinIntConfig.bGPIO3IntPolarity) + ",\r\n";
                datContent += "\r\n";
                datContent += "    /* GPIO4 INTERRUPT */\r\n";
                datContent += function_EnableDisable(ncd.sGPIOSettings.sPinIntConfig.bGPIO4Interrupt) + ",\r\n";
                datContent += "    /* GPIO4 INTERRUPT POLARITY */\r\n";
                datContent += "    /* GPIO4 POLARITY */\r\n";
                datContent += function_RisisngFallingEdge(ncd.sGPIOSettings.sPinIntConfig.bGPIO4IntPolarity) + ",\r\n";
                datContent += "\r\n";
                datContent += "    /* GPIO5 INTERRUPT */\r\n";
                datContent += function_EnableDisable(ncd.sGPIOSettings.sPinIntConfig.bGPIO5Interrupt) + ",\r\n";
                datContent += "    /* GPIO5 INTERRUPT POLARITY */\r\n";
                datContent += "    /* GPIO5 POLARITY */\r\n";
                datContent += function_RisisngFallingEdge(ncd.sGPIOSettings.sPinIntConfig.bGPIO5IntPolarity) + ",\r\n";
                datContent += "\r\n";
                datContent += "    /* GPIO6 INTERRUPT */\r\n";
                datContent += function_EnableDisable(ncd.sGPIOSettings.sPinIntConfig.bGPIO6Interrupt) + ",\r\n";
                datContent += "    /* GPIO6 INTERRUPT POLARITY */\r\n";
                datContent += "    /* GPIO6 POLARITY */\r\n";
                datContent += function_RisisngFallingEdge(ncd.sGPIOSettings.sPinIntConfig.bGPIO6IntPolarity) + ",\r\n";
                datContent += "\r\n";
                datContent += "    /* GPIO7 INTERRUPT */\r\n";
                datContent += function_EnableDisable(ncd.sGPIOSettings.sPinIntConfig.bGPIO7Interrupt) + ",\r\n";
                if (ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425 || ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428 || ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429 || pNode.IsDemeter())
                {
                    datContent += "    /* GPIO7 INTERRUPT POLARITY */\r\n";
                    datContent += "    /* GPIO7 POLARITY */\r\n";
                    datContent += function_RisisngFallingEdge(ncd.sGPIOSettings.sPinIntConfig.bGPIO7IntPolarity) + ",\r\n";
                }
                datContent += "\r\n";
                datContent += "    /* GPIO OUTPUT PIN VALUES */\r\n";
                // Output values follow a similar pattern. GPIO0 is written only under IsDemeter.
                // GPIO1 and GPIO2 are written together only for AD2425, AD2428, AD2429 or
                // IsDemeter. GPIO3 to GPIO6 are always written. GPIO7 is written for the same part
                // group as GPIO1.
                if (pNode.IsDemeter() == true)
                {
                    datContent += "    /* GPIO0 PIN VALUE */\r\n";
                    datContent += "    /* GPIO0 OUTPUT */\r\n";
                    datContent += function_HighLow(ncd.sGPIOSettings.sOutPinVal.bGPIO0Val) + ",\r\n";
                }
                if (ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425 || ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428 || ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429 || pNode.IsDemeter())
                {
                    datContent += "    /* GPIO1 PIN VALUE */\r\n";
                    datContent += "    /* GPIO1 OUTPUT */\r\n";
                    datContent += function_HighLow(ncd.sGPIOSettings.sOutPinVal.bGPIO1Val) + ",\r\n";
                    datContent += "\r\n";
                    datContent += "    /* GPIO2 PIN VALUE */\r\n";
                    datContent += function_HighLow(ncd.sGPIOSettings.sOutPinVal.bGPIO2Val) + ",\r\n";
                }
                datContent += "\r\n";
                datContent += "    /* GPIO3 PIN VALUE */\r\n";
                datContent += function_HighLow(ncd.sGPIOSettings.sOutPinVal.bGPIO3Val) + ",\r\n";
                datContent += "\r\n";
                datContent += "    /* GPIO4 PIN VALUE */\r\n";
                datContent += function_HighLow(ncd.sGPIOSettings.sOutPinVal.bGPIO4Val) + ",\r\n";
                datContent += "\r\n";
                datContent += "    /* GPIO5 PIN VALUE */\r\n";
                datContent += function_HighLow(ncd.sGPIOSettings.sOutPinVal.bGPIO5Val) + ",\r\n";
                datContent += "\r\n";
                datContent += "    /* GPIO6 PIN VALUE */\r\n";
                datContent += function_HighLow(ncd.sGPIOSettings.sOutPinVal.bGPIO6Val) + ",\r\n";
                if (ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425 || ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428 || ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429 || pNode.IsDemeter())
                {
                    datContent += "\r\n";
                    datContent += "    /* GPIO7 PIN VALUE */\r\n";
                    datContent += function_HighLow(ncd.sGPIOSettings.sOutPinVal.bGPIO7Val) + ",\r\n";
                }
                datContent += "\r\n";
                datContent += "    /*************************/\r\n";
                datContent += "    /* n IRQ MODE CONTROL    */\r\n";
                datContent += "    /*************************/\r\n";
                datContent += "    /* HIGH DRIVE STRENGTH */\r\n";
                // High drive strength is written for every part. IRQ output polarity and IRQ
                // disable are written only for AD2425, AD2428, AD2429 or IsDemeter.
                datContent += function_EnableDisable(ncd.sGPIOSettings.bHighDriveStrength) + ",\r\n";
                if (ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425 || ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429 || ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428 || pNode.IsDemeter())
                {
                    datContent += "\r\n";
                    datContent += "    /* IRQ OUTPUT POLARITY */\r\n";
                    datContent += function_EnableDisable(ncd.sGPIOSettings.bIRQInv) + ",\r\n";
                    datContent += "\r\n";
                    datContent += "    /* DISABLE IRQ OUTPUT */\r\n";
                    datContent += function_EnableDisable(ncd.sGPIOSettings.bIRQTriState) + ",\r\n";
                }
                datContent += "\r\n";
                datContent += "    /*-------------------------*/\r\n";
                datContent += "    /* INTERRUPTS              */\r\n";
                datContent += "    /*-------------------------*/\r\n";
                datContent += "    /* HDCNT ERR */\r\n";
                // The seven error interrupt flags, from HDCNT through SRF_MISS, are written for
                // every part, in this fixed order.
                datContent += function_EnableDisable(ncd.sInterruptSettings.bReportHDCNTErr) + ",\r\n";
                datContent += "\r\n";
                datContent += "    /* DDerr */\r\n";
                datContent += function_EnableDisable(ncd.sInterruptSettings.bReportDDErr) + ",\r\n";
                datContent += "\r\n";
                datContent += "    /* INTERRUPTS - CRCerr */\r\n";
                datContent += function_EnableDisable(ncd.sInterruptSettings.bReportCRCErr) + ",\r\n";
                datContent += "\r\n";
                datContent += "    /* DPE */\r\n";
                datContent += function_EnableDisable(ncd.sInterruptSettings.bReportDataParityErr) + ",\r\n";
                datContent += "\r\n";
                datContent += "    /* PWR */\r\n";
                datContent += function_EnableDisable(ncd.sInterruptSettings.bReportPwrErr) + ",\r\n";
                datContent += "\r\n";
                datContent += "    /* ECNT_OVF */\r\n";
                datContent += function_EnableDisable(ncd.sInterruptSettings.bReportErrCntOverFlow) + ",\r\n";
                datContent += "\r\n";
                datContent += "    /* SRF_MISS */\r\n";
                datContent += function_EnableDisable(ncd.sInterruptSettings.bReportSRFMissErr) + ",\r\n";
                // GPIO1ERR and GPIO2ERR are written only for AD2425, AD2428, AD2429 or IsDemeter.
                // GPIO3ERR to GPIO6ERR are always written. GPIO7ERR again needs the same part
                // group.
                if (ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425 || ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429 || ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428 || pNode.IsDemeter())
                {
                    datContent += "\r\n";
                    datContent += "    /* GPIO1ERR - NOT USED IN AD2428 */\r\n";
                    datContent += function_EnableDisable(ncd.sInterruptSettings.bReportGPIO1) + ",\r\n";
                    datContent += "\r\n";
                    datContent += "    /* GPIO2ERR */\r\n";
                    datContent += function_EnableDisable(ncd.sInterruptSettings.bReportGPIO2) + ",\r\n";
                }
                datContent += "\r\n";
                datContent += "    /* GPIO3ERR */\r\n";
                datContent += function_EnableDisable(ncd.sInterruptSettings.bReportGPIO3) + ",\r\n";
                datContent += "\r\n";
                datContent += "    /* GPIO4ERR */\r\n";
                datContent += function_EnableDisable(ncd.sInterruptSettings.bReportGPIO4) + ",\r\n";
                datContent += "\r\n";
                datContent += "    /* GPIO5ERR */\r\n";
                datContent += function_EnableDisable(ncd.sInterruptSettings.bReportGPIO5) + ",\r\n";
                datContent += "\r\n";
                datContent += "    /* GPIO6ERR */\r\n";
                datContent += function_EnableDisable(ncd.sInterruptSettings.bReportGPIO6) + ",\r\n";

                if (ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425 || ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429 || ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428 || pNode.IsDemeter())
                {
                    datContent += "\r\n";
                    datContent += "    /* GPIO7ERR */\r\n";
                    datContent += function_EnableDisable(ncd.sInterruptSettings.bReportGPIO7) + ",\r\n";
                }
                datContent += "\r\n";
                datContent += "    /* I2CERR */\r\n";
                datContent += "    /* A2BTRANSFER */\r\n";
                // The I2C error, discovery complete, interframe and general slave interrupt flags
                // follow for every part.
                datContent += function_EnableDisable(ncd.sInterruptSettings.bReportI2CErr) + ",\r\n";
                datContent += "\r\n";
                datContent += "    /* DISCOVERY COMPLETE */\r\n";
                datContent += function_EnableDisable(ncd.sInterruptSettings.bDiscComplete) + ",\r\n";
                datContent += "\r\n";
                datContent += "    /* SLAVE INTFRM */\r\n";
                datContent += "    /* ISRC_RW_CONTROL */\r\n";
                datContent += function_EnableDisable(ncd.sInterruptSettings.bIntFrameCRCErr) + ",\r\n";
                datContent += "\r\n";
                datContent += "    /* GENERAL SLAVE INTERRUPT */\r\n";
                datContent += function_EnableDisable(ncd.sInterruptSettings.bSlaveIntReq) + ",\r\n";
                datContent += "\r\n";
                if (ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425 || ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429 || ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428 || pNode.IsDemeter())
                {
                    datContent += "    /*--------------------------*/\r\n";
                    datContent += "    /* GPIOD PIN WIRE OR CONFIG */\r\n";
                    datContent += "    /*--------------------------*/\r\n";
                    // Index 0 of this array is never read. The loops run from 1 to 7, so each
                    // array index equals the GPIOD pin number written in its heading.
                    A2B_GPIOD_PIN_CONFIG[] sGPIODnConfig = new A2B_GPIOD_PIN_CONFIG[8];
                    for (int i = 1; i < 8; ++i) // prefill the array
                    {
                        sGPIODnConfig[i].abBusPortMask = new byte[8];
                    }

                    // These assignments replace the entries set in the prefill loop. Each
                    // abBusPortMask read below therefore comes from ncd's settings, and it must
                    // hold at least eight bytes.
                    sGPIODnConfig[1] = ncd.sGPIODSettings.sGPIOD1Config;
                    sGPIODnConfig[2] = ncd.sGPIODSettings.sGPIOD2Config;
                    sGPIODnConfig[3] = ncd.sGPIODSettings.sGPIOD3Config;
                    sGPIODnConfig[4] = ncd.sGPIODSettings.sGPIOD4Config;
                    sGPIODnConfig[5] = ncd.sGPIODSettings.sGPIOD5Config;
                    sGPIODnConfig[6] = ncd.sGPIODSettings.sGPIOD6Config;
                    sGPIODnConfig[7] = ncd.sGPIODSettings.sGPIOD7Config;

                    // Each pin emits a braced block containing the distance flag, the inversion
                    // flag, and then an inner brace of eight bus entries. The j == 7 branch closes
                    // the inner brace, and the line after the loop closes the pin's block.
                    for (int i = 1; i < 8; ++i)
                    {
                        datContent += string.Concat("    /* GPIOD PIN ", i, " */\r\n");
                        datContent += string.Concat("    {\r\n");
                        datContent += "        /* ENABLE GPIO SIGNAL DISTANCE */\r\n";
                        datContent += function_EnableDisable(sGPIODnConfig[i].bGPIODistance) + ",\r\n";
                        datContent += "\r\n";
                        datContent += "        /* INVERT SIGNAL */\r\n";
                        datContent += function_EnableDisable(sGPIODnConfig[i].bGPIOSignalInv) + ",\r\n";
                        datContent += "\r\n";
                        datContent += "        /* SLAVE PIN PORT MAP - NO MORE THAN ONE SLAVE PORT MAPPED PER PIN - NULLED WHEN THERE IS MORE THAN ONE */\r\n";
                        datContent += "        {\r\n";
                        // Only the byte value 1 is written as TRUE. Any other value is written as
                        // FALSE. The note after each entry is a closed comment, so the next entry
                        // on the same line stays code.
                        for (int j = 0; j < 8; ++j)
                        {
                            if (sGPIODnConfig[i].abBusPortMask[j] == 1)
                            {
                                datContent += "        TRUE /* BUS_" + j.ToString() + " */";
                            }
                            else
                            {
                                datContent += "        FALSE /* BUS_" + j.ToString() + " */";
                            }
                            if (j == 7)
                            {
                                datContent += "    },\r\n";
                                break;
                            }
                            datContent += ",";
                        }
                        datContent += "    },\r\n";
                    }
                    datContent += "\r\n";
                }
                if (ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425 || ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429 || ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428 || pNode.IsDemeter())
                {
                    datContent += "    /*-------------------------*/\r\n";
                    datContent += "    /* CLOCK OUTPUT            */\r\n";
                    datContent += "    /*-------------------------*/\r\n";
                    datContent += "    /* CLOCK OUT 1 INVERT */\r\n";
                    datContent += function_EnableDisable(ncd.sClkOutSettings.bClk1Inv) + ",\r\n";
                    datContent += "\r\n";
                    datContent += "    /* CLOCK OUT 1 PRE DIVISOR */\r\n";
                    // Only a pre-divisor value of 1 selects the 2BCLK constant. Any other value,
                    // including 0, selects 1BCLK.
                    if (ncd.sClkOutSettings.bClk1PreDiv == 1)
                    {
                        datContent += "    ADI_A2B_DISCDAT_CLKO1PDIV_2BCLK,\r\n";
                    }
                    else
                    {
                        datContent += "    ADI_A2B_DISCDAT_CLKO1PDIV_1BCLK,\r\n";
                    }
                    datContent += "\r\n";
                    datContent += "    /* CLOCK OUT 1 DIVISOR */\r\n";
                    // The divisor field becomes part of a constant name through (value + 1) * 2.
                    // For example, 0 gives ADI_A2B_DISCDAT_CLKO1DIV_2 and 3 gives
                    // ADI_A2B_DISCDAT_CLKO1DIV_8. The number is spliced into an identifier, so the
                    // result must name a constant available to the generated C.
                    datContent += "    ADI_A2B_DISCDAT_CLKO1DIV_" + ((ncd.sClkOutSettings.bClk1Div + 1) * 2).ToString() + ",\r\n";
                    datContent += "\r\n";
                    datContent += "    /* CLOCK OUT 2 INVERT */\r\n";
                    datContent += function_EnableDisable(ncd.sClkOutSettings.bClk2Inv) + ",\r\n";
                    datContent += "\r\n";
                    datContent += "    /* CLOCK OUT 2 PRE DIVISOR */\r\n";
                    // Clock out 2 uses the same pre-divisor rule and the same (value + 1) * 2
                    // divisor mapping as clock out 1. For example, a divisor of 1 gives a suffix
                    // of 4.
                    if (ncd.sClkOutSettings.bClk2PreDiv == 1)
                    {
                        datContent += "    ADI_A2B_DISCDAT_CLKO1PDIV_2BCLK,\r\n";
                    }
                    else
                    {
                        datContent += "    ADI_A2B_DISCDAT_CLKO1PDIV_1BCLK,\r\n";
                    }
                    datContent += "\r\n";
                    datContent += "    /* CLOCK OUT 2 DIVISOR */\r\n";
                    datContent += "    ADI_A2B_DISCDAT_CLKO1DIV_" + ((ncd.sClkOutSettings.bClk2Div + 1) * 2).ToString() + ",\r\n";
                    datContent += "\r\n";
                }
                datContent += "    /*-------------------------*/\r\n";
                datContent += "    /* ADVANCED SETTINGS       */\r\n";
                datContent += "    /*------------------------*/\r\n";
                datContent += "    /* SWCTRL        */\r\n";
                // Advanced settings are raw register bytes from ncd.sRegSettings. SWCTL is always
                // written. PDMCTL is added for AD2410, AD2425, AD2428, AD2429 or IsDemeter. This
                // is the only check that includes AD2410, and like the top-level helper choice it
                // reads pNode.ePartNum.
                datContent += string.Concat("    0x", ncd.sRegSettings.nSWCTL.ToString("X2"), ",\r\n");
                if (pNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2410 || pNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425 || pNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429 || pNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428 || pNode.IsDemeter())
                {
                    datContent += "\r\n";
                    datContent += "    /* PDMCTL - PDM Control Settings */\r\n";
                    datContent += string.Concat("    0x", ncd.sRegSettings.nPDMCTL.ToString("X2"), ",\r\n");
                }
                // IsChiron nodes get PDMCTL2, PLLCTL, TXACTL, TXBCTL and CONTROL here, placed
                // before TESTMODE.
                if (pNode.IsChiron())
                {
                    datContent += "\r\n";
                    datContent += "    /* PDMCTL2 - PDM Control Settings */\r\n";
                    datContent += string.Concat("    0x", ncd.sRegSettings.nPDMCTL2.ToString("X2"), ",\r\n");

                    datContent += "\r\n";
                    datContent += "    /* PLLCTL */\r\n";
                    datContent += string.Concat("    0x", ncd.sRegSettings.nPLLCTL.ToString("X2"), ",\r\n");

                    datContent += "\r\n";
                    datContent += "    /* TXACTL */\r\n";
                    datContent += string.Concat("    0x", ncd.sRegSettings.nTXACTL.ToString("X2"), ",\r\n");

                    datContent += "\r\n";
                    datContent += "    /* TXBCTL */\r\n";
                    datContent += string.Concat("    0x", ncd.sRegSettings.nTXBCTL.ToString("X2"), ",\r\n");

                    datContent += "\r\n";
                    datContent += "    /* CONTROL */\r\n";
                    datContent += string.Concat("    0x", ncd.sRegSettings.nCONTROL.ToString("X2"), ",\r\n");
                }
                // TESTMODE, BECCTL, ERRMGMT, I2STEST, GENERR and RAISE are written for every part,
                // in that order.
                datContent += "\r\n";
                datContent += "    /* TESTMODE */\r\n";
                datContent += string.Concat("    0x", ncd.sRegSettings.nTESTMODE.ToString("X2"), ",\r\n");
                datContent += "\r\n";
                datContent += "    /* BECCTL */\r\n";
                datContent += string.Concat("    0x", ncd.sRegSettings.nBECCTL.ToString("X2"), ",\r\n");
                datContent += "\r\n";
                datContent += "    /* ERRMGMT */\r\n";
                datContent += string.Concat("    0x", ncd.sRegSettings.nERRMGMT.ToString("X2"), ",\r\n");
                datContent += "\r\n";
                datContent += "    /* I2STEST */\r\n";
                datContent += string.Concat("    0x", ncd.sRegSettings.nI2STEST.ToString("X2"), ",\r\n");
                datContent += "\r\n";
                datContent += "    /* GENERR */\r\n";
                datContent += string.Concat("    0x", ncd.sRegSettings.nGENERR.ToString("X2"), ",\r\n");
                datContent += "\r\n";
                datContent += "    /* RAISE */\r\n";
                datContent += string.Concat("    0x", ncd.sRegSettings.nRAISE.ToString("X2"), ",\r\n");
                // BMMCFG is written only for AD2425, AD2428, AD2429 or IsDemeter, and it comes
                // right after RAISE.
                if (ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425 || ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429 || ncd.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428 || pNode.IsDemeter())
                {
                    datContent += "\r\n";
                    datContent += "    /* BMMCFG - BUS MASTERSHIP MANAGEMENT CONFIG */\r\n";
                    datContent += string.Concat("    0x", ncd.sRegSettings.nBMMCFG.ToString("X2"), ",\r\n");
                }
                // The IsDemeter block writes PDMCTL2, PLLCTL and CONTROL after RAISE and BMMCFG,
                // whereas the IsChiron block places them before TESTMODE. It then adds SWCTL2,
                // SWCTL5 and TXACTL, so the field order differs between the two.
                if (pNode.IsDemeter())
                {
                    datContent += "\r\n";
                    datContent += "    /* PDMCTL2 - PDM Control Settings */\r\n";
                    datContent += string.Concat("    0x", ncd.sRegSettings.nPDMCTL2.ToString("X2"), ",\r\n");

                    datContent += "\r\n";
                    datContent += "    /* PLLCTL */\r\n";
                    datContent += string.Concat("    0x", ncd.sRegSettings.nPLLCTL.ToString("X2"), ",\r\n");

                    datContent += "\r\n";
                    datContent += "    /* CONTROL */\r\n";
                    datContent += string.Concat("    0x", ncd.sRegSettings.nCONTROL.ToString("X2"), ",\r\n");

                    datContent += "\r\n";
                    datContent += "    /* SWCTL2 */\r\n";
                    datContent += string.Concat("    0x", ncd.sRegSettings.nSWCTL2.ToString("X2"), ",\r\n");

                    datContent += "\r\n";
                    datContent += "    /* SWCTL5 */\r\n";
                    datContent += string.Concat("    0x", ncd.sRegSettings.nSWCTL5.ToString("X2"), ",\r\n");

                    datContent += "\r\n";
                    datContent += "    /* TXACTL */\r\n";
                    datContent += string.Concat("    0x", ncd.sRegSettings.nTXACTL.ToString("X2"), "\r\n");
                }
                datContent += "\r\n";

                // For IsDemeter nodes, five ExportImportUtility writers append the SPI, TX
                // crossbar, RX crossbar, VMTR and PWM settings straight into datContent. Their
                // call order fixes the order of these fields in the initializer.
                if (pNode.IsDemeter())
                {
                    ExportImportUtility.WriteSpiSettingsToC(ncd.oSpiSettings, ref datContent);
                    ExportImportUtility.WriteTxXbarSettingsToC(ncd.anTxXbarSettings, ref datContent);
                    ExportImportUtility.WriteRxXbarSettingsToC(ncd.anRxXbarSettings, ref datContent);
                    ExportImportUtility.WriteVmtrSettingsToC(ncd.oVmtrSettings, ref datContent);
                    ExportImportUtility.WritePwmSettingsToC(ncd.oPwmSettings, ref datContent);
                }

                // AddNodeStreamSetting receives both strings by ref, along with the BCF flag, the
                // chain and BCF indices and the base name MasterNode. Any text it adds to
                // datContent lands inside the initializer braces, before the closing line below.
                AddNodeStreamSetting(pNode, IsSuperBCF, ref datContent, nChainIndex, nBCFIndex, "MasterNode", ref ExternDec, false);
                datContent += "};/*END OF ARRAY */\r\n";
                // After the closing brace, a pointer declaration named gpoNode_ConfigBcf_ plus the
                // chain index is appended, for example gpoNode_ConfigBcf_0 for chain 0. It goes to
                // datContent, not ExternDec.
                datContent += string.Concat("    __PACKAGE static __N const  ADI_A2B_NODE_EX* gpoNode_ConfigBcf_", nChainIndex, ";\r\n");
            }
        }
    }
}
