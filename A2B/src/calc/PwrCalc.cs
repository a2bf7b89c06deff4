/*
 * Estimates the power budget of a bus chain made of a master followed by slaves, before anything
 * is measured. Each node's settings in PowerCalcParams are paired with its bandwidth use (BwLevel)
 * and its bus position in a PowerCalcOutPuts. ComputeNwPwr then fills the fields that link
 * neighbours: upstream power state, current drawn from downstream, downstream resistance and
 * upstream node voltage. Most results are properties recomputed on each read from those fields, so
 * they depend on the order in which the loops fill them. PwrAnalysisSummary must run after
 * ComputeNwPwr and condenses the list into a PowerCalcSummary of voltage and thermal margins.
 */
using System.Collections;
using System;
using System.Collections.Generic;
using System.Linq;
using A2B.NodeProperties;

namespace A2B.calc
{

    /// <summary>
    /// Calculate the power demand of an A2b power network,
    /// Estimate power before actually measuring it. 
    /// </summary>
    public class PwrCalc
    {   
        /// <summary>
        /// Rebuilt on each ComputeNwPwr call: index 0 is the master, then slaves in graph order, so
        /// index i is slave i-1. It stays null until the first call.
        /// </summary>
        public List<PowerCalcOutPuts> pwrOut;
        public PowerCalcSummary pwrSummary;
        /// <summary>
        /// Ceiling that PwrAnalysisSummary subtracts the largest node dissipation from to get
        /// PwrMargin.
        /// </summary>
        public float MaxThermalPwr;
        
        /// <summary>
        /// Compute nodal power of a given node for a specifoc power setting and generation.
        /// </summary>
        /// <param name="A2BGraph">Graph contains all association of nodes in network</param>
        /// <param name="lclNode">Target node</param>
        /// <param name="PowerCalcSettings">Array of powercalculation related setting for all the node</param>
        public void ComputeNwPwr(ArrayList A2BGraph, ADI_A2B_NODE lclNode, 
                                 List<PowerCalcParams> PowerCalcSettings, bool bStandby)
        {
            // PowerCalcSettings must hold at least nSlaves + 1 entries, one per node, with the
            // master's settings first.
            int nSlaves = lclNode.nNumSlaveNodesContdToMaster;
            // Initialize individual node related power params
            pwrOut = new List<PowerCalcOutPuts>();
            PowerCalcOutPuts nodeOut = new PowerCalcOutPuts(PowerCalcSettings[0],
                                                            new BwLevel(lclNode.BWInfo, bStandby),
                                                            A2BNodePos.Master);
            pwrOut.Add(nodeOut);
            // Collect all slave node settings
            for (byte i = 1; i < nSlaves + 1; i++)
            {
                // Graph slave indices start at 0, so list position i maps to slave i-1.
                ADI_A2B_NODE node = GraphUtility.raldaren_a2bGetNode(A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, (UInt16)(i - 1)); ;
                // Only the final slave is LastSlave. With one slave that slave is LastSlave, and
                // no MiddleSlave exists.
                A2BNodePos pos = i == nSlaves ? A2BNodePos.LastSlave : A2BNodePos.MiddleSlave;
                nodeOut = new PowerCalcOutPuts(PowerCalcSettings[i],
                                               new BwLevel(node.BWInfo, bStandby),
                                               pos);

                pwrOut.Add (nodeOut);
            }
            // determine power state of upstremNode and compute RBetween
            for (int i = 1; i <= nSlaves; i++)
            {
                // This must run before the upstream walk below, because Rbetween, which is read
                // there, depends on upstremSelfPwr.
                pwrOut[i].upstremSelfPwr = pwrOut[i - 1].InParams.Selfpwr;
            }
            // Initialize Ib of Last Slave node and then move upstreams towards Master
            pwrOut[nSlaves].Ib = 0;
            pwrOut[nSlaves].dwnstreamSelfPwr = false;
            // Walks from the last slave toward the master so that each node's Ia, which includes
            // its own Ib, is final before its upstream neighbour copies it. The upstream Ib
            // therefore carries the summed draw of every non-self-powered node below it.
            for (int i = nSlaves - 1; i >= 0; i--)
            {
                pwrOut[i].Ib = pwrOut[i + 1].Ia;
                pwrOut[i].dwnstreamSelfPwr = pwrOut[i + 1].InParams.Selfpwr;
                // Feeds NodePowerDis, which uses this resistance only when the downstream node is
                // self powered.
                pwrOut[i].dwnstreamRBetween = pwrOut[i + 1].Rbetween;
            }
            
            // Calculate the Vnode from slave nodes series to master
            for (int i = 1; i <= nSlaves; i++)
            {
                // Runs master-to-last so each Vnode read here already has its own VnodeUp set. The
                // master's VnodeUp is left at its default, so a self-powered master takes its
                // Vnode from VReg minus VDoide3.
                pwrOut[i].VnodeUp = pwrOut[i - 1].Vnode;
            }
        }

        public void PwrAnalysisSummary()
        {
            // A single node with Vin below 3.7 makes EnoughVin false and therefore PowStatus
            // false.
            pwrSummary.EnoughVin = !pwrOut.Any(x => x.Vin < 3.7);
            pwrSummary.VinMin = pwrOut.Select(x => x.Vin).Min();
            pwrSummary.NodePwrMax = pwrOut.Select(x => x.NodePowerDis).Max();
            // Compares only the hottest node against the limit. A negative margin means at least
            // one node exceeds it.
            pwrSummary.PwrMargin = MaxThermalPwr - pwrSummary.NodePwrMax;
            pwrSummary.SelfPowrdNodes = pwrOut.Where(x => x.InParams.Selfpwr == true)
                                              .Select(x => x.InParams.nodeId)
                                              .ToList();
            // Uses the same filter as SelfPowrdNodes, so entries in the two lists match by index.
            pwrSummary.BusPower = pwrOut.Where(x => x.InParams.Selfpwr == true)
                                        .Select(x => x.BusPower)
                                        .ToList();
        }

        public PwrCalc()
        {
            // Only the summary is created here. pwrOut waits for ComputeNwPwr, so calling
            // PwrAnalysisSummary first would dereference null.
            pwrSummary = new PowerCalcSummary();
            MaxThermalPwr = 633;    // max board power not pwrblock
        }
    }
    
    /// <summary>
    /// Stroes all power calculation related setting
    /// </summary>
    [Serializable]
    public class PowerCalcParams
    {
        // Source 
        public string nodeName;
        /// <summary>
        /// Switches a node between drawing from the bus and its own regulator. This changes Vin,
        /// Vnode, Ia, Rbetween and BusPower.
        /// </summary>
        public bool Selfpwr;
        public int nodeId;

        // Source 
        public float InductorDcR;
        public float ShortCircuitProtectR;
        public float PosBiasPmosSwitchOnR;
        public float NegBiasPmosSwitchOnR;
        public float ConnectionR;
        public float CableR;
        public float fCableLength;
        public float LoclPwrdApAnR;

        public float VDoide1;
        public float VDoide3;
        public float VReg;
        public float Vout1;
        public float Vout2;
        public float Iiovdd_vout1;
        public float Iiovdd_vout2;
        public float Ivext1;
        public float Ivext2;
        public float IvRegPeri;
        public float Ivssn;
        public float Ipllvdd_Idvdd;
        public float Ivnq;
        public float ItxVdd;
        public float IrxVdd;
        public float ItrxIdle;
        public float nupDigitalLogic;
        public float nupSchottKey;
        public float fInRush;

        /// <summary>
        /// Sums four inductor and four connection resistances plus both switch resistances. With
        /// defaults this is 0.26*4 + 0.11 + 1.20 + 0.01*4 = 2.39.
        /// </summary>
        public float TotPhantomR => InductorDcR * 4 + PosBiasPmosSwitchOnR + NegBiasPmosSwitchOnR + ConnectionR * 4;

        public PowerCalcParams()
        {
            Selfpwr = false;
            // Multiplied by CableR and doubled in TotPhantomBwnNodesR, so 4 adds 2*0.12*4 = 0.96.
            fCableLength = 4;
            nodeName = "";
            InductorDcR = (float)0.260;
            ShortCircuitProtectR = (float)1.05;
            PosBiasPmosSwitchOnR = (float)0.11;
            NegBiasPmosSwitchOnR = (float)1.20;
            ConnectionR = (float)0.01;
            CableR = (float)0.12;
            LoclPwrdApAnR = 4700;
            Ipllvdd_Idvdd = (float)13.5;
            Ivnq = (float)0.75;
            ItxVdd = (float)13;
            IrxVdd = (float)3.5;
            Ivssn = 2;
            ItrxIdle = (float)2.5;
            Iiovdd_vout1 = (float)0.2;
            Iiovdd_vout2 = 0;
            Ivext1 = 10;
            Ivext2 = 0;
            Vout1 = (float)1.8;
            Vout2 = (float)3.15;
            VReg = (float)8.4;
            IvRegPeri = 0;
            VDoide1 = (float)0.4;
            VDoide3 = (float)0.45;
            fInRush = 150;
        }

        /// <summary>
        /// Update user chosen values. 
        /// </summary>
        public void SetPwrCalcParams (ushort LocalPwr,
                                     RALDAREN_A2B_PRODUCT_GEN eGen, float cableLen)
        {
            // Any nonzero LocalPwr marks the node self powered.
            Selfpwr = LocalPwr > 0;
            fCableLength = cableLen;

            // Only the transceiver and PLL currents depend on the generation. All other parameters
            // keep their current values.
            if (eGen == RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES)
            {
                Ipllvdd_Idvdd = (float)9.5;
                Ivnq = (float)0.75;
                ItxVdd = 15;
                IrxVdd = 6;
                Ivssn = 2;
                ItrxIdle = 3.5f;
            }
            else
            {
                // Restores the constructor defaults, so switching the generation back undoes the
                // AD241X values.
                Ipllvdd_Idvdd = (float)13.5;
                Ivnq = (float)0.75;
                ItxVdd = (float)13;
                IrxVdd = (float)3.5;
                Ivssn = 2;
                ItrxIdle = (float)2.5;
            }
        }
    }

    /// <summary>
    /// Place of a node on the bus: the master, a slave with a slave after it, or the last slave.
    /// </summary>
    public enum A2BNodePos
    {
        Master,
        MiddleSlave,
        LastSlave
    }

    /// <summary>
    /// Stores all power calculation related outputs: each node
    /// </summary>
    public class PowerCalcOutPuts
    {
        /// <summary>
        /// Shared by reference with the caller's settings list, so later edits to those settings
        /// change every derived value read afterwards.
        /// </summary>
        public PowerCalcParams InParams;
        
        // User input state classifier
        private BwLevel BusUsage;
        private A2BNodePos Pos;
        public float Ib;                    // Other nodes connection currrent
        public float VnodeUp;               // Other nodes node voltage   
        public bool upstremSelfPwr;        // Whether UpstreamNode is self powered?
        public bool dwnstreamSelfPwr;        // Whether downstreamNode is self powered?
        public float dwnstreamRBetween;      // Resistance between this node and downstreamNode
        public float ConnectionRsum;

        public PowerCalcOutPuts(PowerCalcParams pwrParam, BwLevel usage, A2BNodePos pos)
        {
            InParams = pwrParam;
            BusUsage = usage;
            Pos = pos;
        }
        
        /// <summary>
        /// With defaults, 13.5 + 0.2 + 10 = 23.7.
        /// </summary>
        public float Ivout1 => InParams.Ipllvdd_Idvdd + InParams.Iiovdd_vout1 + InParams.Ivext1;

        public float Ivout2 => ITotTrxVDD + InParams.Iiovdd_vout2 + InParams.Ivext2;
        
        /// <summary>
        /// Total input current of the node itself. Transceiver load reaches it through Ivout2.
        /// </summary>
        public float Ivin => InParams.Ivnq + Ivout1 + Ivout2;
        
        /// <summary>
        /// A self-powered node sees its regulator minus a diode drop: with defaults, 8.4 - 0.4 =
        /// 8.0. Otherwise it uses the bus voltage Vnode.
        /// </summary>
        public float Vin => InParams.Selfpwr ? InParams.VReg - InParams.VDoide1: Vnode - InParams.VDoide1;

        /// <summary>
        /// A bus-powered node loses Ia times Rbetween, divided by 1000, from the upstream voltage.
        /// This makes each Vnode depend on the chain above it.
        /// </summary>
        public float Vnode => InParams.Selfpwr ? InParams.VReg - InParams.VDoide3 : VnodeUp - Ia * Rbetween / 1000.0f;

        /// <summary>
        /// The master contributes no bus current. A self-powered node draws only Ivssn. Otherwise
        /// the node draws its own current plus everything forwarded from downstream (Ib).
        /// </summary>
        public float Ia => Pos == A2BNodePos.Master ? 0 :
                        InParams.Selfpwr ? InParams.Ivssn : Ivin + InParams.IvRegPeri + Ib;

        public float NodePowerDis
        {
            get
            {
                // Input power minus the power handed to the external loads on Vout1 and Vout2.
                float BasePower = Ivin * Vin - InParams.Ivext1 * InParams.Vout1 - InParams.Ivext2 * InParams.Vout2;
                if (Pos == A2BNodePos.LastSlave)
                    return BasePower; // External power is taken into account.
                // Adds the I²R loss of forwarding Ib, scaled by 1/1000. It uses the downstream
                // path resistance when that node is self powered, otherwise the negative-bias
                // switch resistance.
                return BasePower + 
                       (dwnstreamSelfPwr ? dwnstreamRBetween : InParams.NegBiasPmosSwitchOnR) * Ib * Ib/1000.0f;
            }
        }

        /// <summary>
        /// Zero for bus-powered nodes, so IMaxInrush and BusPower only count self-powered supplies.
        /// </summary>
        public float IMaxOperational => InParams.Selfpwr ? Ivin + InParams.IvRegPeri + Ib : 0;

        public float IMaxInrush =>  IMaxOperational + InParams.fInRush;

        public float BusPower 
        {
            // Worst-case supply load during inrush, including the 150 default inrush current,
            // multiplied by VReg and divided by 1000.
            get { return InParams.Selfpwr?IMaxInrush * InParams.VReg/1000.0f :0;}
        }
        
        // Power Discipation calculations
        public float IBRXVDD => InParams.IrxVdd * BusUsage.UpBWB;
        
        /// <summary>
        /// Each transceiver current scales a full-rate figure by the fraction of bandwidth used in
        /// that direction on that side.
        /// </summary>
        public float IBTXVDD => InParams.ItxVdd * BusUsage.DwnBWB;


        public float IARXVDD => InParams.IrxVdd * BusUsage.DwnBWA;
        
        public float IATXVDD => InParams.ItxVdd * BusUsage.UpBWA;
        
        public float IABTRXVDDIddle
        {
            get
            {
                // The master has only side B and the last slave only side A, so each counts idle
                // time on the sides it has. Middle slaves count both.
                switch (Pos)
                {
                    case A2BNodePos.Master:
                        return BusUsage.IdleB * InParams.ItrxIdle;
                    case A2BNodePos.MiddleSlave:
                        return (BusUsage.IdleB + BusUsage.IdleA) * InParams.ItrxIdle;
                    case A2BNodePos.LastSlave:
                        return BusUsage.IdleA * InParams.ItrxIdle;
                    default:
                        return 0;
                }
            }
        }
        
        /// <summary>
        /// Feeds Ivout2, so bandwidth settings and standby mode change Vin-side power.
        /// </summary>
        public float ITotTrxVDD => IBRXVDD + IBTXVDD + IARXVDD + IATXVDD + IABTRXVDDIddle;
        
        /// <summary>
        /// With defaults, a node whose upstream neighbour is bus powered gets 2.39 + 0 + 0.96 =
        /// 3.35.
        /// </summary>
        public float TotPhantomBwnNodesR => InParams.TotPhantomR +  
                         (upstremSelfPwr ? InParams.ShortCircuitProtectR :0) +
                         2 * InParams.CableR * InParams.fCableLength;

        public float Rbetween 
        {
            get
            {
                if (Pos == A2BNodePos.Master)
                    return 0;

                // A self-powered node adds LoclPwrdApAnR in series: with defaults, 3.35 + 4700 =
                // 4703.35.
                return  TotPhantomBwnNodesR + (InParams.Selfpwr? InParams.LoclPwrdApAnR: 0);
            }
        }
        
        public PowerCalcOutPuts()
        {
            // InParams and the bandwidth levels are not set by this constructor.
            Ib = (float)0;
            ConnectionRsum = (float)0;
        }
    }
    
    /// <summary>
    /// 
    /// Description::  Used to determine operational stage of phantomm power node
    /// </summary>
    public class BwLevel
    {
        // Levels in terms of percentage
        public float UpBWA         { get; set; }
        /// <summary>
        /// Each level is a fraction of 1024 slots, so 256 becomes 0.25.
        /// </summary>
        public float DwnBWB        { get; set; }
        public float UpBWB         { get; set; }
        public float DwnBWA        { get; set; }

        // Get Idle percentage and use them as needed
        public float IdleA => 1 - (UpBWA + DwnBWA);
        /// <summary>
        /// Whatever share is not used up or down counts as idle: 0.25 up plus 0.25 down on side A
        /// leaves IdleA = 0.5.
        /// </summary>
        public float IdleB => 1 - (UpBWB + DwnBWB);
        
        public BwLevel(BW_Info  bwInfo, bool StandBy)
        {
            if (!StandBy)
            {
                UpBWA = (float)(bwInfo.nUpBWA / 1024.0);
                DwnBWB = (float)(bwInfo.nDwnBWB / 1024.0);
                UpBWB = (float)(bwInfo.nUpBWB / 1024.0);
                DwnBWA = (float)(bwInfo.nDwnBWA / 1024.0);
            }
            else
            {
                UpBWA = 0;
                // In standby no upstream traffic is counted, and downstream use is capped at 19
                // slots, at most 19/1024 ≈ 0.0186.
                DwnBWB = (float)(Math.Min (bwInfo.nDwnBWB, 19)/1024.0);
                UpBWB = 0;
                DwnBWA = (float)(Math.Min(bwInfo.nDwnBWA, 19) / 1024.0);
            }
        }
    }
    
    /// <summary>
    /// Filled by PwrAnalysisSummary. PowStatus is true only when every node has enough Vin and the
    /// hottest node stays below MaxThermalPwr.
    /// </summary>
    public class PowerCalcSummary
    {
        // Power state of sub network
        public bool PowStatus => EnoughVin && PwrMargin > 0;

        public List<int> SelfPowrdNodes;
        public List<float> BusPower;
        public float NodePwrMax;
        public bool EnoughVin;
        public float VinMin;
        public float PwrMargin;
    }
}
