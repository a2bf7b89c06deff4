/*
 * Fills a caller's export-key table and derives pin functions for a node's non-SIO pins from its
 * register values. AddDemeterExportInDic adds fixed key/code pairs to a dictionary the caller
 * owns, plus generated keys built in loops. PopulateFuncAssignNonSio reads single bits and small
 * fields out of the node's I2C/I2S, SPI, PINIO and PWM registers first. It then writes eFunc, and
 * sometimes eIoMapping, into the pin config passed by ref, for GPIO7, SCL, SDA, MISO, MOSI, SCK,
 * ADR1 and ADR2. Pin names become enum values through GetFuncEnumFromName, and GPIO routing comes
 * from FindPinIOMapping.
 */
using A2BAnalyzer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace A2B.NodeProperties
{
    public static partial class ExportImportUtility
    {
        /// <summary>
        /// Adds every entry with Dictionary.Add, which throws ArgumentException on a key that is
        /// already present. Calling this twice on the same dictionary, or on one that already holds
        /// any of these keys, therefore fails partway and leaves the earlier entries in place.
        /// </summary>
        public static void AddDemeterExportInDic(ref Dictionary<string, string> ExportNodeParam)
        {
            ExportNodeParam.Add("PNVCMP", "NVPN");
            ExportNodeParam.Add("PNVPE", "NVPN");
            ExportNodeParam.Add("PNVFO", "NVPN");
            ExportNodeParam.Add("PNVST", "NVPN");
            ExportNodeParam.Add("PNVTO", "NVPN");
            ExportNodeParam.Add("PNVTM",
                "NVPN");
            ExportNodeParam.Add("PNVBL", "NVPN");
            ExportNodeParam.Add("PNVLF",
                "NVPN");
            ExportNodeParam.Add("PSVOL", "NMMF");
            ExportNodeParam.Add("PSVFS",
                "NLMM");
            ExportNodeParam.Add("PSVFR", "NIVS");
            ExportNodeParam.Add("PSVFD", "NMMF");
            ExportNodeParam.Add("PSVSS", "NMMF");
            ExportNodeParam.Add("PSVPR", "NMMF");
            ExportNodeParam.Add("PSVPD", "NMMF");
            ExportNodeParam.Add("PSVBL", "NMMF");
            ExportNodeParam.Add("PSVTM", "NMMF");
            ExportNodeParam.Add("PSVOF",
                "NMMF");
            ExportNodeParam.Add("PSVBR", "NMMF");
            ExportNodeParam.Add("PSVX0", "NMMF");
            ExportNodeParam.Add("PSVX1", "NMMF");
            ExportNodeParam.Add("PSVX2", "NMMF");
            ExportNodeParam.Add("PSVX3", "NMMF");
            // Keys PSVMT0 to PSVMT31 map to their own index as text, for example PSVMT5 maps to
            // "5". string.Concat turns the uint into its decimal digits.
            for (uint num = 0; num < 32; num++)
            {
                ExportNodeParam.Add(string.Concat("PSVMT", num), num.ToString());
            }

            // Same pattern for eight keys: PVVTP0 to PVVTP7 map to "0" to "7".
            for (uint num = 0; num < 8; num++)
            {
                ExportNodeParam.Add(string.Concat("PVVTP", num), num.ToString());
            }

            ExportNodeParam.Add("pcmPlayer",
                "NVPN");
            ExportNodeParam.Add("udcplay",
                "NVPN");
            ExportNodeParam.Add("udcfs", "NVPN");
            ExportNodeParam.Add("udcbits",
                "NVPN");
            ExportNodeParam.Add("udcpath",
                "NIVAUTF8");
            ExportNodeParam.Add("udcpowermode", "NVPN");
            ExportNodeParam.Add("udcloopmode",
                "NIVAUTF8");
            ExportNodeParam.Add("udctrigger", "NVPN");
            ExportNodeParam.Add("udcdisposition", "NIVAUTF8");
            ExportNodeParam.Add("pcmRecorder", "NVPN");
            ExportNodeParam.Add("adcfs", "NIVAUTF8");
            ExportNodeParam.Add("adcbits", "NVPN");
            ExportNodeParam.Add("adcpath", "NIVAUTF8");
            ExportNodeParam.Add("adctrigger", "NVPN");
            ExportNodeParam.Add("adclength", "NIVAUTF8");
            ExportNodeParam.Add("pcmext0", "NVPN");
            ExportNodeParam.Add("pcmext1", "NIVAUTF8");
            ExportNodeParam.Add("pcmext2", "NVPN");
            ExportNodeParam.Add("pcmext3", "NVPN");
            ExportNodeParam.Add("pcmext4", "NVPN");
            ExportNodeParam.Add("pcmext5", "NVPN");
            ExportNodeParam.Add("pcmext6", "NVPN");
            ExportNodeParam.Add("pcmext7", "NVPN");
            ExportNodeParam.Add("pcmext8", "NVPN");
            ExportNodeParam.Add("pcmext9", "NVPN");
            ExportNodeParam.Add("pcmext10", "NVPN");
            ExportNodeParam.Add("pcmext11", "NVPN");
            ExportNodeParam.Add("pcmext12", "NVPN");
            ExportNodeParam.Add("pcmext13", "NVPN");
            ExportNodeParam.Add("pcmext14", "NVPN");
            ExportNodeParam.Add("pcmext15", "NVPN");
            // Adds two keys for each pin index 0 to 12, so 26 entries in all: the pin name plus
            // "data" maps to "NIVU", and the pin name plus "cond" maps to "NIVC". If
            // GetPinNameFromIndex returned the same name for two indices, Add would throw on the
            // repeated key.
            for (int i = 0; i < 13; i++)
            {
                ExportNodeParam.Add(GetPinNameFromIndex(i) + "data",
                    "NIVU");
                ExportNodeParam.Add(GetPinNameFromIndex(i) + "cond",
                    "NIVC");
            }
        }

        /// <summary>
        /// Expects nNode.oProperties and its register groups to be populated, because every
        /// register is read before any pin is assigned. Pins this method does not touch keep
        /// whatever oPinAssignConfig already held.
        /// </summary>
        public static void PopulateFuncAssignNonSio(ADI_A2B_NODE nNode, ref A2B_PIN_ASSIGN_CONFIG oPinAssignConfig,
            string a2bInterface)
        {
            // Each GetRegfield call passes a mask and the shift of its lowest bit: 16U with 4
            // reads bit 4, 192U with 6 reads bits 6 and 7, and 3U with 0 reads bits 0 and 1.
            // Convert.ToBoolean turns any nonzero field into true.
            bool bRrStrobe =
                Convert.ToBoolean(ADI_A2B_REG_UTILITY.GetRegfield(
                    nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL, 16U, 4U));
            bool bPdmClk =
                Convert.ToBoolean(ADI_A2B_REG_UTILITY.GetRegfield(
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2, 16U, 4U));
            int spiMode =
                ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nSpiRegister.nREG_A2B_SPICFG,
                    3U, 0U);
            int pinCfgField =
                ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG,
                    192U, 6U);
            bool bSpiPinCfgBit4 =
                Convert.ToBoolean(ADI_A2B_REG_UTILITY.GetRegfield(
                    nNode.oProperties.nSpiRegister.nREG_A2B_SPIPINCFG, 16U, 4U));
            bool bTdmDataPin =
                Convert.ToBoolean(ADI_A2B_REG_UTILITY.GetRegfield(
                    nNode.oProperties.nSpiRegister.nREG_A2B_SPIPINCFG, 64U, 6U));
            bool bPwm0Enabled =
                Convert.ToBoolean(ADI_A2B_REG_UTILITY.GetRegfield(
                    nNode.oProperties.nPwmRegister.nREG_A2B_PWMCFG, 1U, 0U));
            bool bPwm1Enabled =
                Convert.ToBoolean(ADI_A2B_REG_UTILITY.GetRegfield(
                    nNode.oProperties.nPwmRegister.nREG_A2B_PWMCFG, 2U, 1U));
            bool bPwm2Enabled =
                Convert.ToBoolean(ADI_A2B_REG_UTILITY.GetRegfield(
                    nNode.oProperties.nPwmRegister.nREG_A2B_PWMCFG, 4U, 2U));
            bool bPwm3Enabled =
                Convert.ToBoolean(ADI_A2B_REG_UTILITY.GetRegfield(
                    nNode.oProperties.nPwmRegister.nREG_A2B_PWMCFG, 8U, 3U));
            bool bClk1Enabled =
                Convert.ToBoolean(ADI_A2B_REG_UTILITY.GetRegfield(
                    nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG, 128U, 7U));
            bool bClk2Enabled =
                Convert.ToBoolean(ADI_A2B_REG_UTILITY.GetRegfield(
                    nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG, 128U, 7U));
            // pinCfgField ranges over 0 to 3 and maps to 0, 0, 1 and 2. Callers below pass
            // ioMapIndex + 1, so FindPinIOMapping receives 1, 1, 2 or 3. For example, a PINCFG
            // field of 2 gives index 1, and the value 2 is passed on.
            int ioMapIndex = (pinCfgField >= 1 ? pinCfgField - 1 : pinCfgField);
            // Order sets priority. The RR strobe bit wins over the PDM clock bit, and GPIO7 keeps
            // its own GPIO mapping only when neither bit is set.
            if (bRrStrobe)
            {
                oPinAssignConfig.oGPIO7.eFunc = A2B_PIN_FUNCTION.FUNC_RR_STRB;
                oPinAssignConfig.oGPIO7.eIoMapping = A2B_PIN_IO_MAPPING.NA;
            }
            else if (bPdmClk)
            {
                oPinAssignConfig.oGPIO7.eFunc = A2B_PIN_FUNCTION.FUNC_PDM_CLK;
                oPinAssignConfig.oGPIO7.eIoMapping = A2B_PIN_IO_MAPPING.NA;
            }
            else
            {
                oPinAssignConfig.oGPIO7.eFunc = A2B_PIN_FUNCTION.FUNC_GPIO;
                oPinAssignConfig.oGPIO7.eIoMapping = A2B_PIN_IO_MAPPING.GPIO7;
            }

            // A master reached through the GUI interface keeps SCL and SDA as I2C without reading
            // I2CCFG.
            if (nNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER &&
                a2bInterface == "GUI")
            {
                oPinAssignConfig.oSCL.eFunc = A2B_PIN_FUNCTION.FUNC_I2C;
                oPinAssignConfig.oSCL.eIoMapping = A2B_PIN_IO_MAPPING.NA;
                oPinAssignConfig.oSDA.eFunc = A2B_PIN_FUNCTION.FUNC_I2C;
                oPinAssignConfig.oSDA.eIoMapping = A2B_PIN_IO_MAPPING.NA;
            }
            else
            {
                try
                {
                    // When I2CCFG bit 7 is set, both pins become GPIO but their eIoMapping is not
                    // written, so they keep whatever mapping the config already held. Any
                    // exception while reading the register falls through to the catch, which
                    // restores the I2C default.
                    if (ADI_A2B_REG_UTILITY.GetRegfield(
                            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG, 128U, 7U) == 1)
                    {
                        oPinAssignConfig.oSCL.eFunc = A2B_PIN_FUNCTION.FUNC_GPIO;
                        oPinAssignConfig.oSDA.eFunc = A2B_PIN_FUNCTION.FUNC_GPIO;
                    }
                    else
                    {
                        oPinAssignConfig.oSCL.eFunc = A2B_PIN_FUNCTION.FUNC_I2C;
                        oPinAssignConfig.oSCL.eIoMapping = A2B_PIN_IO_MAPPING.NA;
                        oPinAssignConfig.oSDA.eFunc = A2B_PIN_FUNCTION.FUNC_I2C;
                        oPinAssignConfig.oSDA.eIoMapping = A2B_PIN_IO_MAPPING.NA;
                    }
                }
                catch
                {
                    oPinAssignConfig.oSCL.eFunc = A2B_PIN_FUNCTION.FUNC_I2C;
                    oPinAssignConfig.oSCL.eIoMapping = A2B_PIN_IO_MAPPING.NA;
                    oPinAssignConfig.oSDA.eFunc = A2B_PIN_FUNCTION.FUNC_I2C;
                    oPinAssignConfig.oSDA.eIoMapping = A2B_PIN_IO_MAPPING.NA;
                }
            }

            // funcName carries the choice for ADR1 and starts as "NIVU". It is only used to set
            // ADR1 on the non-SPI-master path. adr2FuncName is always assigned further down.
            string funcName = "NIVU";
            string adr2FuncName;
            // A master reached over SPI gets fixed SPI-slave pins with ADR1 as SS0, whatever
            // SPICFG holds, and skips the ADR1 lookup below.
            if (nNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER &&
                a2bInterface == "SPI")
            {
                oPinAssignConfig.oMISO.eFunc = A2B_PIN_FUNCTION.FUNC_SPI_SLAVE;
                oPinAssignConfig.oMISO.eIoMapping = A2B_PIN_IO_MAPPING.NA;
                oPinAssignConfig.oMOSI.eFunc = A2B_PIN_FUNCTION.FUNC_SPI_SLAVE;
                oPinAssignConfig.oMOSI.eIoMapping = A2B_PIN_IO_MAPPING.NA;
                oPinAssignConfig.oSCK.eFunc = A2B_PIN_FUNCTION.FUNC_SPI_SLAVE;
                oPinAssignConfig.oSCK.eIoMapping = A2B_PIN_IO_MAPPING.NA;
                oPinAssignConfig.oADR1.eFunc = A2B_PIN_FUNCTION.FUNC_SS0;
                oPinAssignConfig.oADR1.eIoMapping = A2B_PIN_IO_MAPPING.NA;
            }
            else
            {
                // spiMode is SPICFG bits 0 and 1. A value of 3 matches no case, so MISO, MOSI and
                // SCK keep their prior settings and funcName stays "NIVU".
                switch (spiMode)
                {
                    case 0:
                    {
                        oPinAssignConfig.oMISO.eFunc = A2B_PIN_FUNCTION.FUNC_SPI_SLAVE;
                        oPinAssignConfig.oMISO.eIoMapping = A2B_PIN_IO_MAPPING.NA;
                        oPinAssignConfig.oMOSI.eFunc = A2B_PIN_FUNCTION.FUNC_SPI_SLAVE;
                        oPinAssignConfig.oMOSI.eIoMapping = A2B_PIN_IO_MAPPING.NA;
                        oPinAssignConfig.oSCK.eFunc = A2B_PIN_FUNCTION.FUNC_SPI_SLAVE;
                        oPinAssignConfig.oSCK.eIoMapping = A2B_PIN_IO_MAPPING.NA;
                        oPinAssignConfig.oADR1.eFunc = A2B_PIN_FUNCTION.FUNC_SS0;
                        oPinAssignConfig.oADR1.eIoMapping = A2B_PIN_IO_MAPPING.NA;
                        // ADR1's final function is always taken from funcName after this switch.
                        // In this case ADR1 therefore ends up as whatever "parallel" maps to, not
                        // the FUNC_SS0 set just above.
                        funcName = "parallel";
                        break;
                    }
                    case 1:
                    {
                        oPinAssignConfig.oMISO.eFunc = A2B_PIN_FUNCTION.FUNC_SPI_MASTER;
                        oPinAssignConfig.oMISO.eIoMapping = A2B_PIN_IO_MAPPING.NA;
                        oPinAssignConfig.oMOSI.eFunc = A2B_PIN_FUNCTION.FUNC_SPI_MASTER;
                        oPinAssignConfig.oMOSI.eIoMapping = A2B_PIN_IO_MAPPING.NA;
                        oPinAssignConfig.oSCK.eFunc = A2B_PIN_FUNCTION.FUNC_SPI_MASTER;
                        oPinAssignConfig.oSCK.eIoMapping = A2B_PIN_IO_MAPPING.NA;
                        // Priority for ADR1: SPIPINCFG bit 4 gives "parallel", otherwise an
                        // enabled CLK1 gives "tdmclock", otherwise "NIVU".
                        funcName = (bSpiPinCfgBit4
                            ? "parallel"
                            : (bClk1Enabled ? "tdmclock" : "NIVU"));
                        break;
                    }
                    case 2:
                    {
                        // In this mode MISO, MOSI and SCK each become PWM outputs 0 to 2 when
                        // PWMCFG bits 0 to 2 are set. Each pin gets a GPIO mapping only when its
                        // name resolves to FUNC_GPIO.
                        funcName = (bPwm0Enabled
                            ? "pwmout0" : "NIVU");
                        oPinAssignConfig.oMISO.eFunc =
                            GetFuncEnumFromName(funcName);
                        if (oPinAssignConfig.oMISO.eFunc == A2B_PIN_FUNCTION.FUNC_GPIO)
                        {
                            oPinAssignConfig.oMISO.eIoMapping =
                                FindPinIOMapping("GPIO0", ioMapIndex + 1);
                        }

                        funcName = (bPwm1Enabled
                            ? "pwmout1"
                            : "NIVU");
                        oPinAssignConfig.oMOSI.eFunc =
                            GetFuncEnumFromName(funcName);
                        if (oPinAssignConfig.oMOSI.eFunc == A2B_PIN_FUNCTION.FUNC_GPIO)
                        {
                            oPinAssignConfig.oMOSI.eIoMapping =
                                FindPinIOMapping("GPIO1", ioMapIndex + 1);
                        }

                        funcName = (bPwm2Enabled
                            ? "pwmout2"
                            : "NIVU");
                        oPinAssignConfig.oSCK.eFunc =
                            GetFuncEnumFromName(funcName);
                        if (oPinAssignConfig.oSCK.eFunc == A2B_PIN_FUNCTION.FUNC_GPIO)
                        {
                            oPinAssignConfig.oSCK.eIoMapping =
                                FindPinIOMapping("GPIO2", ioMapIndex + 1);
                        }

                        // ADR1 follows the same idea with PWM3, and falls back to the CLK1 clock
                        // before "NIVU".
                        funcName = (bPwm3Enabled
                            ? "pwmout3"
                            : (bClk1Enabled ? "tdmclock" : "NIVU"));
                        break;
                    }
                }

                // If no register-driven function was chosen, the stored pin info can still give
                // ADR1 the amap_pwm_3 function. The first entry named GPIO3 or ADR1 is used. When
                // none matches or the list is missing, the exception is swallowed and funcName
                // stays "NIVU".
                if (funcName == "NIVU")
                {
                    try
                    {
                        string func = nNode.oAssignInfo.pinInfo
                            .Find((PinInfo item) =>
                                item.PinName == "GPIO3" ||
                                item.PinName == "ADR1").Functionality;
                        if (func == "amap_pwm_3")
                        {
                            funcName = func;
                        }
                    }
                    catch
                    {
                    }
                }

                // Runs for every spiMode on the non-SPI-master path, so it replaces any ADR1 value
                // set inside the switch.
                oPinAssignConfig.oADR1.eFunc = GetFuncEnumFromName(funcName);
                if (oPinAssignConfig.oADR1.eFunc == A2B_PIN_FUNCTION.FUNC_GPIO)
                {
                    oPinAssignConfig.oADR1.eIoMapping =
                        FindPinIOMapping("GPIO3", ioMapIndex + 1);
                }
            }

            // Computed for every node and interface. SPIPINCFG bit 6 gives "TDM_Data" priority
            // over an enabled CLK2, which gives "tdmclock2".
            adr2FuncName = (bTdmDataPin
                ? "TDM_Data"
                : bClk2Enabled ? "tdmclock2" : "NIVU");
            // Same fallback as ADR1, using the first pin entry named GPIO4 or ADR2, and accepting
            // only amap_pwm_4 or amap_pwm_5.
            if (adr2FuncName == "NIVU")
            {
                try
                {
                    string func1 = nNode.oAssignInfo.pinInfo
                        .Find((PinInfo item) =>
                            item.PinName == "GPIO4" ||
                            item.PinName == "ADR2").Functionality;
                    if (func1 == "amap_pwm_4" ||
                        func1 == "amap_pwm_5")
                    {
                        adr2FuncName = func1;
                    }
                }
                catch
                {
                }
            }

            oPinAssignConfig.oADR2.eFunc = GetFuncEnumFromName(adr2FuncName);
            // GPIO routing for ADR2 uses the GPIO4 name and the same PINCFG-derived index as the
            // other pins.
            if (oPinAssignConfig.oADR2.eFunc == A2B_PIN_FUNCTION.FUNC_GPIO)
            {
                oPinAssignConfig.oADR2.eIoMapping =
                    FindPinIOMapping("GPIO4", ioMapIndex + 1);
            }
        }
    }
}
