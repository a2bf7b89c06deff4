/*
 * Represents the target processor of an A2B network as a schematic cell, holding its processor
 * settings, stream list, tunnel list and the flat arrays used to save the audio routing table.
 * GetObjectData writes every setting under a named key, and the deserializing constructor reads
 * each key back, falling back to defaults when a key is missing. Much of the state lives in static
 * holders (ADI_A2B_AUDIO_ROUTING_TABLE_PROP, ADI_A2B_SharedObjects, GraphUtility), so building,
 * loading or opening a menu on one cell overwrites what other code reads. The context menu opens
 * the properties, audio routing, stream configuration, import, export, report and EEPROM windows.
 * EEPROM programming runs on a BackgroundWorker, which reports its progress back to the EEPROM
 * form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.IO;

using Analog.BaseLib;
using Analog.BaseLib.Cell;
using Analog.BaseLib.Algorithm;
using Analog.BaseLib.Pin;

using Analog.Data;
using Analog.Logging;
using Analog.SStudioScripting;

using Northwoods.Go;

using System.Linq;
using A2B.utility;
using A2B.NodeProperties;

namespace A2B
{
	/// <summary>
	/// RequiredAlgIntfAttribute ties the cell to an algorithm implementing
	/// IA2B_TargetProcessor_Node, which the handlers below reach through AlgStack[0];
	/// ToolboxItem(false) keeps the cell out of the designer toolbox.
	/// </summary>
	[SerializableAttribute()]
	[StackingAttribute(StackingAttribute.StackDir.Left)]
	[RequiredAlgIntfAttribute(typeof(IA2B_TargetProcessor_Node))]
	[UISerializableAttribute] 
	[UIableAttribute]
	[ToolboxBitmap(typeof(a2b_tp_cell), "Icons.TargetProcessor.ico")]
	[Description("Processor"), CategoryAttribute("A2B"), DisplayNameAttribute("I2C/SPI master to control A2B network"), ToolboxItem(false)]
	[CellFriendlyName("Processor")]

	class a2b_tp_cell : BaseCell, IA2BCell
	{
		/// <summary>
		/// Lets updateEEPROMBtn marshal updateControls onto the EEPROM form's UI thread through
		/// Invoke when called from the worker thread.
		/// </summary>
		public delegate void UpdateControlsDelegate(bool bEnable);

		#region Class Data

		/// <summary>
		/// Empty for a new cell and filled only from the VERSION_NUMBER key on load; OpenProps puts
		/// it in the window title and falls back to VersionInfo.sGUIVersion while it is empty.
		/// </summary>
		private string sVersionNumber;
        /// <summary>
        /// Passed by ref to the export window; it is not serialized, so each construction or load
        /// starts with a fresh object.
        /// </summary>
        public utility.raldaren_a2b_export_properties exportProperties;
        /// <summary>
        /// Passed by ref to the properties window, so that window's edits land in this object;
        /// saved field by field under separate keys, not as one object.
        /// </summary>
        public ADI_A2B_TARGET_PROPERTIES oTargetProperties;

		/// <summary>
		/// Holds the same array object as ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aChannelMapping after
		/// either constructor runs, so a write through either reference is seen by both.
		/// </summary>
		public int[] aAudioChTab;
		/// <summary>
		/// Staging arrays for the routing table: GetObjectData copies each table row's four fields
		/// into index i of these arrays so they save as plain int arrays, and the deserializing
		/// constructor rebuilds rows from the same indices.
		/// </summary>
		private int[] aSrcNodes;
		private int[] aSinkNodes;
		private int[] aDwnStrSlots;
		private int[] aUpStrSlots;
		/// <summary>
		/// Created anew by OpenSaveInEepromProps; the OK, Cancel and dump handlers and the worker
		/// all read and write its controls.
		/// </summary>
		protected utility.EepromSave SaveEEPROM;

		/// <summary>
		/// For long-running tasks
		/// </summary>
		private System.ComponentModel.BackgroundWorker backgroundWorker1;

		/// <summary>
		/// Created by OpenProps and reused by RefreshProps, which refreshes it only while a form
		/// with the matching name is still open.
		/// </summary>
		private adi_a2b_target_properties_win SettingsWindow;
		/// <summary>
		/// Single instance: OpenStreamProps creates it only while this is null, and its Closed
		/// handler sets it back to null.
		/// </summary>
		public rennobex_stream_config aStreamForm;
        /// <summary>
        /// Saved as a count plus one STREAM_INFO key per entry; AddStreamConfigMenu publishes this
        /// list as ADI_A2B_SharedObjects.StreamInfo.
        /// </summary>
        public List<RALDAREN_A2B_STREAM> aStreamList; 
        /// <summary>
        /// Not set by the default constructor, so it stays null for a new cell until
        /// AddStreamConfigMenu replaces null with an empty list.
        /// </summary>
        public List<RALDAREN_A2B_TUNNEL_STREAM> tunnelList;

		/// <summary>
		/// Published to ADI_A2B_SharedObjects.StreamSettings at the end of the deserializing
		/// constructor.
		/// </summary>
		public RALDAREN_A2B_STREAM_SETTINGS aStreamSettings;
		#endregion
 
		#region Initializing Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public a2b_tp_cell()
		{
			// A new cell starts on PC_UNIFIED; m_TargetProcessorChanged changes the ID later from
			// the combo box selection.
			oTargetProperties = new ADI_A2B_TARGET_PROPERTIES();
            oTargetProperties.nProcessorID = RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED;
            // The size comes from the static channel counts at the moment of construction, so a
            // load that changes nDACCh changes the size for cells built after it. Example: counts
            // of 2 and 32 would give 34 entries per array.
            int arraysize =  ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nDACCh+ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nMaxCh;
            aSrcNodes = new int[arraysize];
            aSinkNodes = new int[arraysize];
            aDwnStrSlots = new int[arraysize];
            aUpStrSlots = new int[arraysize];
			aAudioChTab = new int[arraysize];
			// Fills the mapping as 0, 1, then repeating pairs 2, 3; with size 6 the array becomes
			// {0,1,2,3,2,3}. The loop writes count+1 on each step, so the size must be even.
			aAudioChTab[0] = 0;aAudioChTab[1] = 1;
			for (int count = 2; count < arraysize; count+=2)
			{				
				aAudioChTab[count] = 2;
				aAudioChTab[count+1] = 3;
			}
            // Overwrites the shared mapping with this new cell's defaults, replacing whatever an
            // earlier cell had published.
            ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aChannelMapping = aAudioChTab; 
			sVersionNumber = "";
            try
            {
                // UpdateStackDebugPath catches its own failures and falls back to the temp folder,
                // including when the cell has no document yet.
                UpdateStackDebugPath();

            }
            catch
            {
                oTargetProperties.oStackDebug.FilePath = null;
            }
            // A new cell starts with an empty stream list, default stream settings and default
            // export properties.
            aStreamList = new List<RALDAREN_A2B_STREAM>();
            aStreamSettings = new RALDAREN_A2B_STREAM_SETTINGS();
            exportProperties = new utility.raldaren_a2b_export_properties();            
		}

		#endregion

		#region Clipboard Constructor

		/// <summary>
		/// Construct from a serialized stream
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public a2b_tp_cell(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// Cleared first so that, if VERSION_NUMBER cannot be read, OpenProps falls back to the
			// running GUI version.
			sVersionNumber = "";
            // Computed from the static counts before this constructor replaces them from the
            // stream, so the staging arrays are sized by the counts the earlier state left behind.
            int arraysize =  ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nDACCh+ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nMaxCh;

			aSrcNodes  = new int[arraysize];			
			aSinkNodes = new int[arraysize];			
            aDwnStrSlots = new int[arraysize];
            aUpStrSlots = new int[arraysize];
            // Reuses a mapping already published by another cell or an earlier load; only when
            // none exists does it build the 0xF0, 0xF1, then 0xFF-pair default and publish it.
            if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aChannelMapping != null)
            {
                aAudioChTab = ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aChannelMapping;
            }
            else
            {
                aAudioChTab = new int[arraysize];

                aAudioChTab[0] = 0xf0; aAudioChTab[1] = 0xf1;
                for (int count = 2; count < arraysize; count += 2)
                {
                    aAudioChTab[count] = 0xFF;
                    aAudioChTab[count + 1] = 0xFF;
                }
                ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aChannelMapping = aAudioChTab; 
            }

			// Outer block for the keys every save writes; a missing required key throws from
			// SerializationInfo and lands in the catch below, which resets the core settings.
			// Optional keys sit in inner try blocks so that files lacking them still load.
			try
			{
			    oTargetProperties = new ADI_A2B_TARGET_PROPERTIES();
                // Enums are written with AddValue as enum values, read back as UInt32 and cast to
                // the enum type.
                oTargetProperties.nProcessorID = (RALDAREN_A2B_TARGET_PROCESSOR_ID)info.GetUInt32("PROCESSOR_NAME");
                oTargetProperties.eDsvryMode = (RALDAREN_A2B_DISCOVERY_MODE)info.GetUInt32("DISCOVERY_MODE");
                oTargetProperties.eNtwkClkSrc = (RALDAREN_A2B_NETWORK_CLK_SOURCE)info.GetUInt32("NETWORK_CLK_SOURCE");
                oTargetProperties.eCommInterface = (RALDAREN_A2B_TARGET_COMM_INTERFACE)info.GetUInt32("TARGET_COMM_INTERFACE");
                //SystemSettings
                oTargetProperties.oSysDbSettings.bBeepOnError = info.GetBoolean("BEEP_ON_ERROR");
                oTargetProperties.oSysDbSettings.bToggleOpticalSig = info.GetBoolean("TOGGLE_OPTICAL_SIG");
                oTargetProperties.oSysDbSettings.bLED9 = info.GetBoolean("LED9");
                oTargetProperties.oSysDbSettings.bSaveInEEPROM = info.GetBoolean("SAVE_IN_EEPROM");
                //LineFaultDiag
                oTargetProperties.oLineFaultDbSettings.bAutoDiscoveryOnPDFault = info.GetBoolean("AUTO_DISC_ON_PD_FAULT");
                oTargetProperties.oLineFaultDbSettings.bEnableLineFaultDiag = info.GetBoolean("ENABLE_LINE_FAULT_DIAG");
                oTargetProperties.oLineFaultDbSettings.bAutoDiscforInDiscFault = info.GetBoolean("AUTO_DISC_IN_DISC_FAULT");
                oTargetProperties.oLineFaultDbSettings.nNumAttemptsCritical = info.GetInt32("NO_OF_ATTEMPTS_TO_DECLARE_CRITICAL");
                oTargetProperties.oLineFaultDbSettings.RediscoveryInterval = info.GetInt32("REDSCOVERY_WAIT_TIME_INTERVAL");
			    oTargetProperties.sProgrammingFile = info.GetString("HEX_FILE");
                try
                {
                    // Optional key; when it is absent the flag keeps the value the new properties
                    // object gave it.
                    oTargetProperties.bProgDuringDiscovery = info.GetBoolean("HEX_FILE_DOWNLOAD_DURING_DISCOVERY");
                }
                catch (Exception e)
                {
                    
                }
                try
                {
                    // The three flags share one try, so reading stops at the first missing key: a
                    // file with OVERRIDE_SELF_DISC but no EN_XTALKFIX sets only the first flag and
                    // never reads EN_PARTIALDISC.
                    oTargetProperties.bOverrideSelfDisc = info.GetBoolean("OVERRIDE_SELF_DISC");
                    oTargetProperties.bEnXtalkFix = info.GetBoolean("EN_XTALKFIX");
                    oTargetProperties.bEnPartialDisc = info.GetBoolean("EN_PARTIALDISC");
                }
                catch(Exception e)
                {

                }
                try
                {
                    // When the key is absent the delay defaults to 25.
                    oTargetProperties.nDiscoveryStartDelay = info.GetUInt16("DISCOVERY_START_DELAY");
                }
                catch (Exception e)
                {
                    oTargetProperties.nDiscoveryStartDelay = 25;
                }
                // No inner try here: if VERSION_NUMBER is absent, the outer catch replaces the
                // values read above with defaults.
                sVersionNumber = (string)info.GetString("VERSION_NUMBER");

                try
                {
                    // A missing I2C rate is stored as 0.
                    oTargetProperties.oSysDbSettings.nI2CRate = (int)info.GetInt32("I2C_RATE");
                }
                catch (Exception e)
                {
                    oTargetProperties.oSysDbSettings.nI2CRate = 0;
                }
                try
                {
                    // Stack interface and debug settings load together. If either is missing, the
                    // catch also forces the processor ID to PC_UNIFIED, overriding PROCESSOR_NAME:
                    // a saved SHARC cell without STACK_INTERFACE loads as PC_UNIFIED.
                    oTargetProperties.eStackInterface = (RALDAREN_A2B_STACK_INTERFACE)info.GetUInt32("STACK_INTERFACE");
                    oTargetProperties.oStackDebug = (ADI_A2B_STACK_DEBUG_SETTINGS)info.GetValue("STACK_DEBUG", typeof(ADI_A2B_STACK_DEBUG_SETTINGS));

                    //setting default stack debug properties                                       
                    if ((oTargetProperties.oStackDebug.TraceDomain == null)||(oTargetProperties.oStackDebug.TraceDomain == null))
                    {
                        // Debug settings whose TraceDomain is null are replaced by a fresh default
                        // object, so every field of the loaded object is dropped, not only
                        // TraceDomain.
                        this.oTargetProperties.oStackDebug = new ADI_A2B_STACK_DEBUG_SETTINGS();
                    }
                    

                }
                catch (Exception e)
                {
                    oTargetProperties.nProcessorID = RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED;
                    oTargetProperties.eStackInterface = RALDAREN_A2B_STACK_INTERFACE.UNIFIED;
                    oTargetProperties.oStackDebug = new ADI_A2B_STACK_DEBUG_SETTINGS();
                }
                try
                {
                    // Optional; when absent the flag keeps the object's default unless the
                    // post-discovery fallback further down sets it.
                    oTargetProperties.oLineFaultDbSettings.bAutoApplySettings = info.GetBoolean("AUTO_APPLY_SETTINGS");
                }
                catch (Exception e)
                {
                    
                }
			}
			catch
			{
			    // Defaults after a failed core read. Fields not listed here (communication
			    // interface, start delay, I2C rate, self-discovery and crosstalk flags, download
			    // flag) keep whatever was read before the failure, or the new object's defaults.
			    oTargetProperties.nProcessorID = RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED;
                oTargetProperties.eDsvryMode = RALDAREN_A2B_DISCOVERY_MODE.A2B_SIMPLE_DISCOVERY;
                oTargetProperties.eNtwkClkSrc = RALDAREN_A2B_NETWORK_CLK_SOURCE.RALDAREN_A2B_CODEC;
                //SystemSettings
                oTargetProperties.oSysDbSettings.bBeepOnError = false;
                oTargetProperties.oSysDbSettings.bToggleOpticalSig = false;
                oTargetProperties.oSysDbSettings.bLED9 = false;
                oTargetProperties.oSysDbSettings.bSaveInEEPROM = false;
                //LineFaultDiag
                oTargetProperties.oLineFaultDbSettings.bAutoDiscoveryOnPDFault = false;
                oTargetProperties.oLineFaultDbSettings.bEnableLineFaultDiag = true;
                oTargetProperties.oLineFaultDbSettings.bEnablePostDiscFaultDiag = false;
                oTargetProperties.oLineFaultDbSettings.bAutoDiscforInDiscFault = false;
                oTargetProperties.oLineFaultDbSettings.nNumAttemptsCritical = 0;
                oTargetProperties.oLineFaultDbSettings.RediscoveryInterval = 100;
                oTargetProperties.bEnPartialDisc = false;
                oTargetProperties.sProgrammingFile = "";
                oTargetProperties.eStackInterface = RALDAREN_A2B_STACK_INTERFACE.UNIFIED;
                oTargetProperties.oStackDebug = new ADI_A2B_STACK_DEBUG_SETTINGS();

			}

			// GetObjectData writes these routing keys only for a SHARC processor with a non-null
			// table, so any other saved cell reaches the catch, which resets the shared routing
			// statics to 2 ADC and 2 DAC channels and an uninitialized table.
			try
			{

				// The freshly sized array only supplies the type for GetValue; the array read from
				// the stream replaces it.
				aAudioChTab = new int[arraysize];
				aAudioChTab = (int[])info.GetValue("ARRAY_DATA", aAudioChTab.GetType());
				ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aChannelMapping = aAudioChTab;
				
				aSrcNodes = (int[])info.GetValue("AR_SRC_NODES", aSrcNodes.GetType());
				// aSrcNodes only supplies the int[] type; all four staging arrays share that type.
				aSinkNodes= (int[])info.GetValue("AR_SINK_NODES", aSrcNodes.GetType());
                aDwnStrSlots = (int[])info.GetValue("AR_DWN_STREAM_SLOT_NUMS", aSrcNodes.GetType());
                aUpStrSlots = (int[])info.GetValue("AR_UP_STREAM_SLOT_NUMS", aSrcNodes.GetType());
				// Number of saved table rows; the loop reads index i of all four staging arrays,
				// so this count must not exceed their length.
				int nYRTcount = info.GetInt32("YRT_DATA_ENTRIES");		
				ADI_A2B_AUDIO_ROUTING_TABLE_PROP.bTableInitialized = info.GetBoolean("RT_INIT");
				ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nADCCh = info.GetInt32("NUM_AUDIO_ADC_CH");
				ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nDACCh = info.GetInt32("NUM_AUDIO_DAC_CH");
                // The shared table is rebuilt from scratch, dropping any rows another cell had
                // loaded.
                ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals = new List<ADI_A2B_ROUTING_TABLE>();
                for (int i = 0; i < nYRTcount; i++)
                {
                    ADI_A2B_ROUTING_TABLE ytableval = new ADI_A2B_ROUTING_TABLE();
                    ytableval.nSrcSlaveID = (int)aSrcNodes[i];
                    ytableval.nSinkSlaveID = (int)aSinkNodes[i];
                    ytableval.nDwnStrSlotNum = (int)aDwnStrSlots[i];
                    ytableval.nUpStrSlotNum = (int)aUpStrSlots[i];
                    ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals.Add(ytableval);
                }
                // Sized only to supply the type for GetValue; the saved array replaces it.
                ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNumSlotsUpstream = new int[ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nMaxCh];
                ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNumSlotsUpstream = (int[])info.GetValue("AR_NUM_SLOTS_UPSTREAM", ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNumSlotsUpstream.GetType());                
			}
			catch
			{
				aAudioChTab = new int[arraysize];
                
			    // Same 0xF0, 0xF1, 0xFF-pair default as the branch above, applied when the saved
			    // routing data cannot be read.
			    aAudioChTab[0] = 0xF0;aAudioChTab[1] = 0xF1;				
				for (int count = 2; count < arraysize; count+=2)
				{				
					aAudioChTab[count] = 0xFF;
					aAudioChTab[count+1] = 0xFF;
				}
                ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aChannelMapping = aAudioChTab; 
				ADI_A2B_AUDIO_ROUTING_TABLE_PROP.bTableInitialized  = false;
                // The fallback sizes the upstream slot array by arraysize, not by nMaxCh as in the
                // read path.
                ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNumSlotsUpstream = new int[arraysize];
                // These channel counts feed the arraysize computed by later cell constructions.
                ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nADCCh = 2;
                ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nDACCh = 2;
			}

			try
			{
				// Shared UID counter; when the key is absent it falls back to 0x7001.
				ADI_A2B_SharedObjects.nUIDVal = info.GetUInt16("UID_VALUE");
			}
			catch
			{
				ADI_A2B_SharedObjects.nUIDVal = 0x7001;
			}

			try
			{            
				// The current static array supplies the element type, and the saved array replaces
				// the static array.
				ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aSlaveNodesCpyArray = (int[])info.GetValue("SLAVE_NODES_CPY_ARRAY", ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aSlaveNodesCpyArray.GetType());
				ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nSlavesConnectedtoMaster = info.GetInt32("SLAVES_CONNECTED_TO_MASTER"); 
                // The temporary array only supplies the UInt16[] type; the loop copies the first
                // nSlavesConnectedtoMaster saved UIDs into a new list.
                UInt16[] temparray = new UInt16[ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nSlavesConnectedtoMaster];
                temparray = (UInt16[])info.GetValue("SLAVE_NODES_CPY_UIDS",temparray.GetType()); 
                ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aSlaveCpyUIDArray = new System.Collections.Generic.List<UInt16>();
                for (int i = 0; i < ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nSlavesConnectedtoMaster ;i++ )
                {
                    ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aSlaveCpyUIDArray.Add(temparray[i]);
                }
			}
			catch
			{
				// On any failure the UID list becomes empty and the count 0, while
				// aSlaveNodesCpyArray keeps whatever it held.
				ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aSlaveCpyUIDArray = new System.Collections.Generic.List<UInt16>();
				ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nSlavesConnectedtoMaster =0;
			}
            //LineFaultDiag settings
            try
            {
                // When this key is missing, the catch turns line fault diagnosis and auto-apply on
                // and post-discovery diagnosis off. This overrides the earlier read: a file saying
                // ENABLE_LINE_FAULT_DIAG false with no post-discovery key loads with it true.
                oTargetProperties.oLineFaultDbSettings.bEnablePostDiscFaultDiag = info.GetBoolean("ENABLE_POSTDISC_LINE_FAULT_DIAG");
            }
            catch 
            {
                oTargetProperties.oLineFaultDbSettings.bEnableLineFaultDiag = true;                                    
                oTargetProperties.oLineFaultDbSettings.bAutoApplySettings = true;
                oTargetProperties.oLineFaultDbSettings.bEnablePostDiscFaultDiag = false;
            }

            //Stream configuration settings..
            try
            {
                // Streams are stored under STREAM_INFO0, STREAM_INFO1 and so on, up to the saved
                // count minus one.
                int nStreamCount = info.GetInt32("STREAM_LIST_COUNT"); //Stream list count
                aStreamList = new List<RALDAREN_A2B_STREAM>();
                for (int i = 0; i < nStreamCount; i++)
                {
                    RALDAREN_A2B_STREAM stream = (RALDAREN_A2B_STREAM)info.GetValue("STREAM_INFO"+i.ToString(), typeof(RALDAREN_A2B_STREAM));
                    // A stream saved with no destination list gets an empty one, so later code can
                    // use DestID without a null check.
                    if(stream.DestID==null)
                    {
                        stream.DestID =new List<int>(); 
                    }
                    aStreamList.Add(stream);
                }
                aStreamSettings = (RALDAREN_A2B_STREAM_SETTINGS)info.GetValue("STREAM_SETTINGS", typeof(RALDAREN_A2B_STREAM_SETTINGS));
            }
            catch
            {
                // Only the settings are reset. aStreamList keeps the streams read before the
                // failure, or stays null when STREAM_LIST_COUNT is missing, because this
                // constructor does not initialize it first. AddStreamConfigMenu later replaces a
                // null list.
                aStreamSettings = new RALDAREN_A2B_STREAM_SETTINGS();
            }
            // Publishes the loaded settings to the shared holder, replacing those of any other
            // cell.
            ADI_A2B_SharedObjects.StreamSettings = aStreamSettings;
            try
            {
                // The chained assignment makes the cell and ADI_A2B_SharedObjects refer to one
                // list object; a missing key gives both a new empty list.
                tunnelList = ADI_A2B_SharedObjects.tunnelList =
                                (List<RALDAREN_A2B_TUNNEL_STREAM>)info.GetValue("TUNNEL_LIST", typeof(List<RALDAREN_A2B_TUNNEL_STREAM>));
            }
            catch 
            {
                tunnelList = ADI_A2B_SharedObjects.tunnelList = new List<RALDAREN_A2B_TUNNEL_STREAM>();
            }

            try
            {
                // Static flag shared by every cell; it defaults to enabled when the key is absent.
                GraphUtility.BAutoSaveWarningsEnabled = info.GetBoolean("AUTO_SAVE_WARNINGS_ENABLED");
            }
            catch 
            {
                GraphUtility.BAutoSaveWarningsEnabled = true;
            }
            // Export properties are never saved, so a loaded cell starts with defaults.
            exportProperties = new utility.raldaren_a2b_export_properties();
		}
        /// <summary>
        /// Following method updates StackDebug FilePath.
        /// If DSF is saved it gets its own folder under DSF_NAME folder (ex. "MEDIUM_POWER_EVAL.dfg") .
        /// If Application is saved but DSF not saved ,in that case the folder name will be kept Temp.
        /// If both the project and DSF is not saved,the folder name will be kept Temp.
        /// </summary>
        public void UpdateStackDebugPath()
        {
            // Every branch ends with a path that has no trailing separator, and any exception
            // falls back to the temp folder as well.
            try
            {
                if (this.Document != null)
                {
                    // The folder name is the document name without its extension: a document named
                    // Board.dfg gives Board, joined to the parent folder of the document's
                    // Location.
                    string sDsfName = System.IO.Path.GetFileNameWithoutExtension(this.Document.Name);                    
                    string sLocation = (this.Document as IDesignDoc).Location;
                    // An empty Location means the document has not been saved yet, so the temp
                    // folder is used.
                    if (sLocation != "")
                    {

                        string sFolderPath = System.IO.Directory.GetParent(sLocation).FullName + "\\" + sDsfName;
                        // The per-document folder is used only when it already exists; this method
                        // never creates it.
                        if (System.IO.Directory.Exists(sFolderPath))
                        {
                            oTargetProperties.oStackDebug.FilePath = sFolderPath;
                        }
                        else
                        {
                            string sTempFolder = System.IO.Path.GetTempPath();
                            // GetTempPath returns a path ending in a directory separator;
                            // Substring removes that one character so this path matches the form
                            // of sFolderPath.
                            oTargetProperties.oStackDebug.FilePath = sTempFolder.Substring(0, sTempFolder.Length-1);
                        }
                    }
                    else
                    {
                        string sTempFolder = System.IO.Path.GetTempPath();
                        oTargetProperties.oStackDebug.FilePath = sTempFolder.Substring(0, sTempFolder.Length-1);
                    }
                }
                else
                {
                    string sTempFolder = System.IO.Path.GetTempPath();
                    oTargetProperties.oStackDebug.FilePath = sTempFolder.Substring(0, sTempFolder.Length-1);
                }
            }
            catch
            {
                string sTempFolder = System.IO.Path.GetTempPath();
                oTargetProperties.oStackDebug.FilePath = sTempFolder.Substring(0, sTempFolder.Length-1);
            }
        }
		#endregion
        #region Group Manipulators
        /// <summary>
        /// Returns null when text is null; otherwise builds an editable, unselectable dark green
        /// label positioned at the cell's location, two points below the default font size,
        /// wrapping at 100 units.
        /// </summary>
        protected override GoText CreateLabel(string text)
        {
            GoText label = null;
            if (text != null)
            {
                label = new BaseCellText(); //To avoid Text Resizing
                label.Selectable = false;
                label.Alignment = GoObject.MiddleTop;
                label.Editable = true;
                label.TextColor = Color.DarkGreen;
                label.GdiCharSet = 1;
                label.FontSize = GoText.DefaultFontSize - 2;
                label.Bold = false;
                label.Location = this.Location;
                label.Text = text;
                label.Wrapping = true;
                label.WrappingWidth = 100.0f;
            }

            return label;
        }
        /// <summary>
        /// Names the pasted cell cellNew. Without unique naming it copies this label as is; with
        /// unique naming it adds a number or increases one until layerContains reports the name
        /// unused in the new cell's layer.
        /// </summary>
        public override void CopyObjectName(GoDocument doc, BaseCell cellNew, bool bGenerateUniqueName) 
		{			
			if (doc == null || cellNew == null)	return;			

			string strName = Label.Text;

			if (bGenerateUniqueName)
			{
				string strTmp = Label.Text; 
				// Splits on underscores to find a numeric suffix. "Processor_3" gives base
				// "Processor" and number 3, and the loop tries "Processor_4" first; "Processor"
				// without a suffix gives "Processor_1".
				string[] strArrayName = strTmp.Split('_');				
				int number = 0;
				try
				{
					if(strArrayName.Length>1)
					{
						string str = strArrayName[strArrayName.Length-1];				
						// A suffix that is not an integer throws here, before Remove, so the whole
						// label stays as the base with number 0: "Proc_A" becomes "Proc_A_1".
						number =  int.Parse(str);
						// Removes the digits and the underscore before them.
						strTmp = strTmp.Remove(strTmp.Length-1-str.Length);
					}
				}
				catch 
				{					
				}

				// The loop runs only while the current name is taken, so an unused original label
				// is kept unchanged.
				while (layerContains(cellNew.Layer, cellNew, strName))
				{
					strName = strTmp + "_";
					strName = strName + (++number);
				}
			}

			cellNew.Label.Text = strName;
			cellNew.Text = strName;

			// Relayouts the label after both the label and cell text change, so its placement
			// matches the new text.
			cellNew.LayoutLabel();
		}
		#endregion

		#region Overriding Deserialize

		/// <summary>
		/// Called after all objects have been deserialized from a clipboard or a undo/redo copy.
		/// This gives us a chance to set the state of the cell before any views can
		/// react to these objectst being newly added to the document.
		/// </summary>
		public override void FinishDeserialize()
		{
            (controlarr[0] as raldaren_a2b_targetproc_ctrl).TargetProcessorName = (int)oTargetProperties.nProcessorID;
            // Recomputes the debug path now that the cell sits in a document, since the
            // deserializing constructor took the path saved with the settings.
            UpdateStackDebugPath();
            // An algorithm with exactly one pin gets the Stream_Config output pin, an event pin
            // carrying an array. The PinCount check keeps repeated calls from adding it twice.
            if ((AlgStack[0] as BaseAlgorithm).PinCount == 1)
            {
                BaseAlgorithm oAlgo = (AlgStack[0] as BaseAlgorithm);
                // create a pin data type and default to match the current algo state
                BasePin pinN = oAlgo.MakePin(BasePin.PinDirection.Out, BasePin.PinSignal.Event, BasePin.PinData.Array);
                pinN.Name = "Stream_Config";
                pinN.GPToolTipName = "Stream_Config";
                oAlgo.AddPin(pinN);             
            }           

		}

		#endregion

		#region GetObjectData (Cloning)

		/// <summary>
		/// 
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{            
            // Any exception ends writing silently, so every key after the failing one is absent
            // and the deserializing constructor uses its defaults for them. Each key string here
            // must match the one read there.
            try
            {
                base.GetObjectData(info, context);
                info.AddValue("PROCESSOR_NAME", oTargetProperties.nProcessorID);
                info.AddValue("DISCOVERY_MODE", oTargetProperties.eDsvryMode);
                info.AddValue("NETWORK_CLK_SOURCE", oTargetProperties.eNtwkClkSrc);
                info.AddValue("TARGET_COMM_INTERFACE", oTargetProperties.eCommInterface);
                //SystemSettings
                info.AddValue("BEEP_ON_ERROR", oTargetProperties.oSysDbSettings.bBeepOnError);
                info.AddValue("TOGGLE_OPTICAL_SIG", oTargetProperties.oSysDbSettings.bToggleOpticalSig);
                info.AddValue("LED9", oTargetProperties.oSysDbSettings.bLED9);
                info.AddValue("SAVE_IN_EEPROM", oTargetProperties.oSysDbSettings.bSaveInEEPROM);
                //LineFaultDiag
                info.AddValue("AUTO_DISC_ON_PD_FAULT", oTargetProperties.oLineFaultDbSettings.bAutoDiscoveryOnPDFault);
                info.AddValue("ENABLE_LINE_FAULT_DIAG", oTargetProperties.oLineFaultDbSettings.bEnableLineFaultDiag);
                info.AddValue("ENABLE_POSTDISC_LINE_FAULT_DIAG", oTargetProperties.oLineFaultDbSettings.bEnablePostDiscFaultDiag);
                info.AddValue("AUTO_DISC_IN_DISC_FAULT", oTargetProperties.oLineFaultDbSettings.bAutoDiscforInDiscFault);
                info.AddValue("NO_OF_ATTEMPTS_TO_DECLARE_CRITICAL", oTargetProperties.oLineFaultDbSettings.nNumAttemptsCritical);
                info.AddValue("REDSCOVERY_WAIT_TIME_INTERVAL", oTargetProperties.oLineFaultDbSettings.RediscoveryInterval);                
                info.AddValue("AUTO_APPLY_SETTINGS", oTargetProperties.oLineFaultDbSettings.bAutoApplySettings); 
                info.AddValue("HEX_FILE", (string)oTargetProperties.sProgrammingFile);
                info.AddValue("HEX_FILE_DOWNLOAD_DURING_DISCOVERY", oTargetProperties.bProgDuringDiscovery);
                info.AddValue("VERSION_NUMBER", (string)sVersionNumber);
                info.AddValue("I2C_RATE", (int)oTargetProperties.oSysDbSettings.nI2CRate);
                info.AddValue("DISCOVERY_START_DELAY", oTargetProperties.nDiscoveryStartDelay);
                info.AddValue("OVERRIDE_SELF_DISC", oTargetProperties.bOverrideSelfDisc);
                info.AddValue("EN_XTALKFIX", oTargetProperties.bEnXtalkFix);
                info.AddValue("EN_PARTIALDISC", oTargetProperties.bEnPartialDisc); 

                // Routing data is saved only for SHARC. Each table row goes to the same index in
                // the four staging arrays, so the row count must not exceed their length, fixed
                // when the cell was built.
                if ((oTargetProperties.nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC) && (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals != null))
                {
                    for (int count = 0; count < ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals.Count; count++)
                    {
                        aSrcNodes[count] = (int)ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[count].nSrcSlaveID;
                        aSinkNodes[count] = (int)ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[count].nSinkSlaveID;
                        aDwnStrSlots[count] = (int)ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[count].nDwnStrSlotNum;
                        aUpStrSlots[count] = (int)ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[count].nUpStrSlotNum;                        
                    }
                    info.AddValue("ARRAY_DATA", ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aChannelMapping);
                    info.AddValue("AR_SRC_NODES", aSrcNodes);
                    info.AddValue("AR_SINK_NODES", aSinkNodes);
                    info.AddValue("AR_DWN_STREAM_SLOT_NUMS", aDwnStrSlots);
                    info.AddValue("AR_UP_STREAM_SLOT_NUMS", aUpStrSlots);
                    // Row count read back as YRT_DATA_ENTRIES, which bounds the rebuild loop on
                    // load.
                    info.AddValue("YRT_DATA_ENTRIES", ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals.Count);
                    info.AddValue("RT_INIT", ADI_A2B_AUDIO_ROUTING_TABLE_PROP.bTableInitialized);
                    info.AddValue("NUM_AUDIO_ADC_CH", ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nADCCh);
                    info.AddValue("NUM_AUDIO_DAC_CH", ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nDACCh);
                    info.AddValue("AR_NUM_SLOTS_UPSTREAM", ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNumSlotsUpstream);

                    // A failure here skips the remaining UID keys and resets the shared added and
                    // removed node lists; on load the missing keys give an empty UID list and a
                    // count of 0.
                    try
                    {
                        info.AddValue("SLAVE_NODES_CPY_ARRAY", ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aSlaveNodesCpyArray);
                        info.AddValue("SLAVES_CONNECTED_TO_MASTER", ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nSlavesConnectedtoMaster);
                        UInt16[] temparr = ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aSlaveCpyUIDArray.ToArray();
                        info.AddValue("SLAVE_NODES_CPY_UIDS", temparr);
                    }
                    catch
                    {
                        ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesAdded = new ArrayList();
                        ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesRemoved = new ArrayList();                        
                    }                  
                }
                // The UID counter, stack settings, streams, tunnels and warning flag are saved for
                // every processor type, not only SHARC.
                info.AddValue("UID_VALUE", ADI_A2B_SharedObjects.nUIDVal);
                info.AddValue("STACK_INTERFACE", oTargetProperties.eStackInterface);
                info.AddValue("STACK_DEBUG", oTargetProperties.oStackDebug);
                //Stream Configuration ConsolidationStream list
                info.AddValue("STREAM_LIST_COUNT", aStreamList.Count);
                for (int i = 0; i < aStreamList.Count; i++)
                {
                    info.AddValue("STREAM_INFO" + i.ToString(), aStreamList[i]);
                }
                info.AddValue("STREAM_SETTINGS",aStreamSettings);

                //TUNNEL Streams..
                info.AddValue("TUNNEL_LIST", tunnelList);

                // Saves the static auto-save warning flag with this cell, so loading the document
                // restores it for all cells.
                info.AddValue("AUTO_SAVE_WARNINGS_ENABLED", GraphUtility.BAutoSaveWarningsEnabled);
            }
            catch
            {
            }
		}

		#endregion		

		#region Override sCreateAlgCtrl
       
		/// <summary>
		/// This is our virtual method that gets called whenever someone asks for our UI. 
		/// </summary>
		/// <param name="repcount"></param>
		/// <returns></returns>
		public override System.Windows.Forms.Control CreateAlgCtrl(int repcount)
		{
            // Each call builds a new control and wires its TargetProcessorChanged event to
            // m_TargetProcessorChanged.
            raldaren_a2b_targetproc_ctrl  ctrl = new raldaren_a2b_targetproc_ctrl();
            ctrl.TargetProcessorChanged += new System.EventHandler(this.m_TargetProcessorChanged);
            return ctrl;
		}		
		private void m_TargetProcessorChanged(object sender, System.EventArgs e)
		{
            // Copies the processor name held by controlarr[0] into the sender's combo box, then
            // maps the selected index to a processor ID.
            raldaren_a2b_targetproc_ctrl trx_ctrl = (raldaren_a2b_targetproc_ctrl)sender;
            trx_ctrl.cmbxTargetProcessorName.SelectedIndex = (controlarr[0] as raldaren_a2b_targetproc_ctrl).TargetProcessorName;
            // Index 0 gives PC_LEGACY when the stack interface is LEGACY and PC_UNIFIED otherwise;
            // 1 gives BF527, 2 gives SHARC, and any other index falls back to PC_UNIFIED.
            if(trx_ctrl.cmbxTargetProcessorName.SelectedIndex ==0 )
            {
                if(oTargetProperties.eStackInterface == RALDAREN_A2B_STACK_INTERFACE.LEGACY)
                {
                    oTargetProperties.nProcessorID = RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_LEGACY;
                }
                else
                {
                    oTargetProperties.nProcessorID = RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED;
                }
            }
            else if(trx_ctrl.cmbxTargetProcessorName.SelectedIndex == 1) 
            {
                oTargetProperties.nProcessorID = RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527; 
            }            
            else if (trx_ctrl.cmbxTargetProcessorName.SelectedIndex == 2)
            {                
               oTargetProperties.nProcessorID = RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC; 
            }          
			else
            {
                oTargetProperties.nProcessorID = RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED;
            }

		}
		#endregion Override CreateAlgCtrl

		/// <summary>
		/// Empty override: calls that reach it pack no data for this cell.
		/// </summary>
		public override void PackData(Object sender, EventArgs evt)
		{
		
		}

		/// <summary>
		/// Closes the form whose name matches the specified name.
		/// </summary>
		/// <param name="formName">Name of form to be closed.</param>
        private void closeForms(string formName)
        {
            // Matches on Form.Name and closes only the first match.
            foreach (Form openForm in Application.OpenForms)
            {
                if (openForm.Name == formName)
                {
                    openForm.Close();
                    break;
                }
            }
        }

		/// <summary>
		/// Closes all forms belonging to the cell.
		/// </summary>
		public override void CloseChildForms()
		{
            // Builds names as document location plus form text, the scheme OpenProps and
            // OpenStreamProps use for their windows' Name, so the matching forms are found.
            string sDocLocation = (this.Document as IDesignDoc).Location;
            string formName = sDocLocation + this.Text;
            closeForms(formName);

            if (this.aStreamForm != null)
            {
                string streamConfigFormName = sDocLocation + this.aStreamForm.Text;
                closeForms(streamConfigFormName);
            }
		}

		protected override bool CreateContextMenu(GoInputEventArgs evt, GoView view)
		{
			// A new menu is built on each request and first marks this cell's schematic as the
			// active one.
			cm = new GoContextMenu(view);
            string sDocLocation = (this.Document as IDesignDoc).Location;
            SchematicInfo.SetCurrentSchematicActive(this.Document.Name, sDocLocation);
			if (ControlEnable)
			{
                // Returns with no items, and without EnableCell, when the layer is missing or
                // read-only or the document is frozen.
                if (Layer == null || !Layer.AllowEdit || (this.Document as IDesignDoc).IsFrozen)
                {
                    return true;
                }                
				// The order of these calls is the order of the items in the menu.
				AddDevicePropertiesMenu( evt, view);                
				AddAudioRoutingMenu(evt, view);
				AddStreamConfigMenu();                
				AddImportMenu();                
                AddExportMenu();
				AddSchematicValidationMenu( evt, view);
				AddSaveInEEPROMMenu( evt, view);
				AddAutoSaveWarningsonMenu(evt,view);
				AddCutCopyPasteMenuItems( evt, view);		
			}
			// Re-enables the cell only in a document that is not frozen and has no password set.
			if ((!(this.Document as IDesignDoc).IsFrozen) && ((this.Document as IDesignDoc).password == null))
			{
				EnableCell();
			}
			
			return true;
		}

		protected void AddAutoSaveWarningsonMenu(GoInputEventArgs evt, GoView view)
		{
			// Both items share one handler and show a check mark from the current static flag, so
			// exactly one of them is checked.
			MenuItem miParent = new MenuItem("Auto Save Warning : ");
			MenuItem miWarningsEnabled = new MenuItem("Enabled", new EventHandler(AutoSaveWarningsDisableOrEnable));
			miWarningsEnabled.Checked = GraphUtility.BAutoSaveWarningsEnabled;
			miParent.MenuItems.Add(miWarningsEnabled);
			MenuItem miWarningsDisabled = new MenuItem("Disabled", new EventHandler(AutoSaveWarningsDisableOrEnable));
			miWarningsDisabled.Checked = !GraphUtility.BAutoSaveWarningsEnabled;
			miParent.MenuItems.Add(miWarningsDisabled);
			cm.MenuItems.Add(miParent);
		}

		public void AutoSaveWarningsDisableOrEnable(Object sender, EventArgs e)
		{
			// The handler tells the items apart by their text, so the labels must stay "Enabled"
			// and "Disabled". It marks the document modified only when the flag changes, because
			// the flag is saved with this cell.
			if(((sender as MenuItem).Text == "Disabled") && (GraphUtility.BAutoSaveWarningsEnabled == true))
			{
				GraphUtility.BAutoSaveWarningsEnabled = false;
				(this.Document as IDesignDoc).Modified = true;
			}
			else if(((sender as MenuItem).Text == "Enabled") && (GraphUtility.BAutoSaveWarningsEnabled == false))
			{
				GraphUtility.BAutoSaveWarningsEnabled = true;
				(this.Document as IDesignDoc).Modified = true;
			}
		}

		protected void AddSchematicValidationMenu( GoInputEventArgs evt, GoView view)
		{
			MenuItem miValidate = new MenuItem("View Report", new EventHandler(GenerateValidationReport));
			cm.MenuItems.Add(miValidate);			
		}

		public void GenerateValidationReport(Object sender, EventArgs e)
		{
			// Compiles first so the report reflects the current schematic.
			SchematicInfo.CompileCurrentSchematic();
			ADI_A2B_SharedObjects.showValidationReport(this.Document.Name, false);
		}

		protected void AddSaveInEEPROMMenu(GoInputEventArgs evt, GoView view)
		{   
			MenuItem miEEPROM = new MenuItem("Save in EEPROM", new EventHandler(OpenSaveInEepromProps));        
			cm.MenuItems.Add(miEEPROM);			
		}

		public void OpenSaveInEepromProps(Object sender, EventArgs e)
		{
            // This name uses only the cell text and the EEPROM window suffix, without the document
            // location used by the other windows' names.
            string formName = this.Text + TargetProcessorNodePropertiesProvider.SAVE_EEPROM_WIN_NAME;
            FormCollection openForms = Application.OpenForms;
            // OpenForms[0] is read by reflection for a CompilationStatus property; a status of
            // "Completed" or "Error" triggers ProjectLinkCompile before the window opens.
            Form mdiParent = Application.OpenForms[0]; //Should be the MDI parent form
            string checkStatus = mdiParent.GetType().GetProperty("CompilationStatus").GetValue(mdiParent, null).ToString();
            if (checkStatus == "Completed" || checkStatus == "Error")
            {
                ((IScripted)Application.OpenForms[0]).ProjectLinkCompile();
            }
			// An already open EEPROM window is focused and the method returns, so one click never
			// opens a second copy.
			foreach (Form openForm in openForms)
			{
				if (openForm.Name == formName)
				{
					// this form is already open.
                    openForm.Focus();
					return;
				}
			}
            // Each new form replaces SaveEEPROM, and the handlers wired here read their controls
            // through that field.
            SaveEEPROM = new utility.EepromSave(true);
            SaveEEPROM.btnSaveEepromOK.Click += new System.EventHandler(this.btnSaveEepromOK_Click);
            SaveEEPROM.btnSaveEepromCancel.Click += new System.EventHandler(this.btnSaveEepromCancel_Click);
            SaveEEPROM.btnDumpXML.Click += new System.EventHandler(this.btnDumpXML_Click);            
            SaveEEPROM.btnDumpDat.Click += new System.EventHandler(this.btnDumpDat_Click);
			SaveEEPROM.Name = SaveEEPROM.Text = formName;
			SaveEEPROM.Show();
		}

		protected void btnSaveEepromOK_Click(object sender, EventArgs e)
		{
			// A worker starts only when none exists; WorkCompleted clears the field, so clicks
			// while programming is running do nothing.
			if (backgroundWorker1 == null)
			{
				backgroundWorker1 = new BackgroundWorker();
				backgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
				backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker1_ProgressChanged);
				backgroundWorker1.WorkerReportsProgress = true;
				backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker1_WorkCompleted);
				backgroundWorker1.WorkerSupportsCancellation = true;
				backgroundWorker1.RunWorkerAsync();
			}
		}

        private void btnDumpXML_Click(object sender, EventArgs e)
        {
            // An empty path does nothing. Otherwise line fault handling is switched off,
            // E2PromWrite runs with SkipWriteToEeprom set and fills refBcf, and a true result
            // dumps that list as XML.
            if(SaveEEPROM.txtBxXMLfilePath.Text != "")
            {
                SaveEEPROM.SkipWriteToEeprom = true;
                SaveEEPROM.btnSaveEepromOK.Enabled = false;
                AD2410 _AD2410 = ((this.AlgStack[0] as BaseAlgorithm).Dsp as AD2410);
                try
                {
                    _AD2410.A2BBecntLineFault(false);
                    System.Collections.ArrayList refBcf = new System.Collections.ArrayList();
                    // Progress goes through progressUpdate, which forwards only while a worker
                    // exists; a dump started on its own reports no progress.
                    EEPROMExportUtility.progressUpdateFunc = progressUpdate;
                    if (EEPROMExportUtility.E2PromWrite(SaveEEPROM.SkipWriteToEeprom, _AD2410, refBcf))
                    {
                        EEPROMExportUtility.a2b_dumpXML(refBcf, (string)SaveEEPROM.txtBxXMLfilePath.Text);
                        SigmaMessageBox.Show("Programming data exported successfully", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // Line fault handling is switched back on in both the success path and the
                    // catch path.
                    _AD2410.A2BBecntLineFault(true);
                    SaveEEPROM.SkipWriteToEeprom = false;
                    SaveEEPROM.btnSaveEepromOK.Enabled = true;
                }
                catch(System.Exception ex)
                {
                    SigmaMessageBox.Show("Export Failed - " + ex.Message, "Error");
                    _AD2410.A2BBecntLineFault(true);
                }
            }
        }

        private void btnDumpDat_Click(object sender, EventArgs e)
        {
            // Same sequence as the XML dump, but writes refBcf to the .dat path.
            if( SaveEEPROM.txtBxDatfilePath.Text != "")
            {
                SaveEEPROM.SkipWriteToEeprom = true;
                SaveEEPROM.btnSaveEepromOK.Enabled = false;
                AD2410 _AD2410 = ((this.AlgStack[0] as BaseAlgorithm).Dsp as AD2410);                
                try
                {
                    _AD2410.A2BBecntLineFault(false);                              
                    System.Collections.ArrayList refBcf = new System.Collections.ArrayList();
                    EEPROMExportUtility.progressUpdateFunc = progressUpdate;
                    if (EEPROMExportUtility.E2PromWrite(SaveEEPROM.SkipWriteToEeprom, _AD2410, refBcf))
                    {
                        EEPROMExportUtility.a2b_dumpDat(refBcf, SaveEEPROM.txtBxDatfilePath.Text);
                        SigmaMessageBox.Show("Programming data exported successfully", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    _AD2410.A2BBecntLineFault(true);
                    SaveEEPROM.SkipWriteToEeprom = false;
                    SaveEEPROM.btnSaveEepromOK.Enabled = true;
                }
                catch(System.Exception ex)
                {
                    SigmaMessageBox.Show("Export Failed - " + ex.Message, "Error");
                    _AD2410.A2BBecntLineFault(true);
                }
            }
        }

		private void backgroundWorker1_WorkCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Re-enables OK, then disposes and clears the worker so the next OK click can create a
			// new one.
			SaveEEPROM.btnSaveEepromOK.Enabled = true;
			backgroundWorker1.Dispose();
			backgroundWorker1 = null;
		}

		private bool progressUpdate(int val)
		{			
			// Always returns true; without a running worker the value is dropped.
			if(backgroundWorker1 != null)
			{    
				backgroundWorker1.ReportProgress(val, "Execution in progress...");
			}
			return true;
		}

		private void updateControls(bool bEnable)
		{
			// Enables or disables the auto-config group on the EEPROM form.
			SaveEEPROM.gpAutoConfig.Enabled = bEnable;
        }

		private void updateEEPROMBtn(bool bEnable)
		{
			// DoWork runs off the UI thread, so the form's controls are reached through Invoke
			// whenever InvokeRequired is true.
			if (SaveEEPROM.InvokeRequired)
				SaveEEPROM.Invoke(new UpdateControlsDelegate(updateControls), new object[] { bEnable });
			else
				updateControls(bEnable);
		}

		private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
		{     
            // Runs on the worker thread: line fault handling off, progress 5, group disabled,
            // E2PromWrite with a null list, group enabled, then progress 100 and a message on
            // success.
            AD2410 _AD2410 = ((this.AlgStack[0] as BaseAlgorithm).Dsp as AD2410);
            try
            {
                _AD2410.A2BBecntLineFault(false);                             
                backgroundWorker1.ReportProgress(5, "Programming begin...");

                updateEEPROMBtn(false);
                EEPROMExportUtility.progressUpdateFunc = progressUpdate;
                // Unlike the dump handlers, this passes null for the list and uses whatever
                // SkipWriteToEeprom value the form holds.
                bool eepromWriteStatus = EEPROMExportUtility.E2PromWrite(SaveEEPROM.SkipWriteToEeprom, _AD2410, null);
                updateEEPROMBtn(true);
                if (eepromWriteStatus == true)
                {
                    backgroundWorker1.ReportProgress(100, "Done...");
                    SigmaMessageBox.Show("Programming completed successfully", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    SigmaMessageBox.Show("Error:Programming Failed..", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Line fault handling is restored on both the success path and the exception path.
                _AD2410.A2BBecntLineFault(true);
            }
            catch
            {
               SigmaMessageBox.Show("Error:Programming Failed..", "Error");
                _AD2410.A2BBecntLineFault(true);
            }            
		}

		private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs progEvt)
		{
			// BackgroundWorker raises ProgressChanged on the thread that started it, so the form's
			// Progress can be set directly here.
			SaveEEPROM.Progress = progEvt.ProgressPercentage;
		}

		protected void btnSaveEepromCancel_Click(object sender, EventArgs e)
		{
			// CancelAsync only sets a request flag; DoWork does not poll it, so the form closes
			// while any write already running continues to its end.
			if (backgroundWorker1 != null)
			{
				backgroundWorker1.CancelAsync();
			}
			SaveEEPROM.Close();
		}

		public void OpenProps(Object sender, EventArgs e)
		{
            // Windows are named document location plus cell text, the scheme CloseChildForms and
            // RefreshProps rely on.
            string sDocLocation = (this.Document as IDesignDoc).Location;
            string formName = sDocLocation + this.Text;
            //If the SigmaStudio version number is not already appended to form title
            string formTitle = "";
            // A loaded cell shows its saved version; a new cell shows the running GUI version.
            if(sVersionNumber == "")
            {
                formTitle = this.Text + " - v" + VersionInfo.sGUIVersion;
            }
            else
            {
                formTitle = this.Text + " - v" + sVersionNumber;
            }

			FormCollection openForms = Application.OpenForms; 						
            // Walks backwards from the last form down to index 1, so closing a form does not shift
            // indices still to be visited; index 0 is never checked. It closes any other window
            // whose title contains this title, except this cell's window and the EEPROM window.
            for (int cnt = (openForms.Count - 1); cnt > 0; cnt--)
            {                
                if ((openForms[cnt].Text.Contains(formTitle)) && (!openForms[cnt].Text.Contains(TargetProcessorNodePropertiesProvider.SAVE_EEPROM_WIN_NAME)) && ((openForms[cnt].Name != formName)))
                {
                    openForms[cnt].Close();
                }
             }

			bool bformOpened = false;
			foreach (Form openForm in openForms)
			{
				if (openForm.Name == formName)
				{
					// this form is already open.
					bformOpened = true;
                    openForm.Focus();
					break;					
				}
			}
			// Looked up on every call; it is used only when a new window is created.
			AD2410 _AD2410 = ((this.AlgStack[0] as BaseAlgorithm).Dsp as AD2410);	
			if (bformOpened == false)
			{
                // Links the schematic and refreshes the debug path before the window reads
                // oTargetProperties.
                SchematicInfo.LinkCurrentSchematic();
                UpdateStackDebugPath(); 
				// oTargetProperties goes in by ref, so the window edits this cell's object
				// directly.
				SettingsWindow = new adi_a2b_target_properties_win(ref oTargetProperties,_AD2410);
                SettingsWindow.Name = formName;
                // The window's settings event marks the document modified so that edits get saved.
                SettingsWindow.eTargetProcSystemSettings_Event += new System.EventHandler(this.nTargetProcessorSystemSettings_Changed);
                SettingsWindow.Text = formTitle;
                bool isXtalkFixPresent = GraphUtility.HasXTalkFixApplyNodeInNetwork();
                bool isMasterAD243xPresnt = GraphUtility.CheckIfNwHasMasterAD243x();

                // Chooses which options to show from two checks. Crosstalk-fix apply node and
                // master AD243x: rearrange and show both boxes, AD243x discovery modes on. AD243x
                // only: hide the crosstalk box, modes on. Crosstalk node only: show that box, hide
                // self-discovery override. Neither: hide both.
                if (isXtalkFixPresent && isMasterAD243xPresnt)
                {
                    SettingsWindow.ReaarangeAndShowXtalkFixChkBxAndOvrSelfDiscCb();
                    SettingsWindow.EnableDiscModeOptionsAd243x(true);
                }
                else if (!isXtalkFixPresent && isMasterAD243xPresnt)
                {
                    SettingsWindow.HideXtalkFixChkBx();
                    SettingsWindow.EnableDiscModeOptionsAd243x(true);
                }
                else if (isXtalkFixPresent && !isMasterAD243xPresnt)
                {
                    SettingsWindow.ShowXtalkFixChkBx();
                    SettingsWindow.HideOvrSelfDiscCb();
                }
                else if (!isXtalkFixPresent && !isMasterAD243xPresnt)
                {
                    SettingsWindow.HideXtalkFixChkBx();
                    SettingsWindow.HideOvrSelfDiscCb();
                }
                


				SettingsWindow.Show();
			}
            // Runs on every call, whether the window was just created or already open, using the
            // window held in SettingsWindow.
            SettingsWindow.ShowRediscWaitTime();
            SettingsWindow.UpdateRediscWaitTime();
		}


        
         private void nTargetProcessorSystemSettings_Changed(object sender, EventArgs eve)
        {
            (this.Document as IDesignDoc).Modified = true;
        }
		public void RefreshProps()
		{
			// Nothing happens for a cell without a document.
			if (this.Document == null) return;
            string formName = (this.Document as IDesignDoc).Location + this.Text;
			bool bformOpened = false;

			FormCollection openForms = Application.OpenForms;

			// Open forms are searched only when a settings window was created earlier.
			if (this.SettingsWindow != null)
			{
				foreach (Form openForm in openForms)
				{
					if (openForm.Name == formName)
					{
						// this form is already open.
						bformOpened = true;
						openForm.Focus();
						break;
					}
				}
			}

			// Runs whether or not the window is open, so the stored wait time is updated either
			// way.
			CalculateRediscWaitTime();

			if (this.SettingsWindow != null)
			{
				// Refreshes and shows the window only when one with this cell's name is still
				// open.
				if (bformOpened == true)
				{
					SettingsWindow.RefreshProps();
                    SettingsWindow.Show();
                    SettingsWindow.UpdateRediscWaitTime();                    
                    
                }
			}

		}

		public void OpenAudioRoutingTab(Object sender, EventArgs e)
		{
            try
            {
                // Audio routing needs SHARC as the processor and a completed link, checked in that
                // order.
                if(oTargetProperties.nProcessorID != RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC)
                {
                    SigmaMessageBox.Show("SHARC Should be selected as 'Target Processor Name'", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (((a2b_tpnode_algo)this.AlgStack[0]).bLinkDone == false)//patch via Link was not done
                {
                    SigmaMessageBox.Show("Link Required Before Audio Routing!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // One routing window per document: its Name is the document location plus the
                    // provider's window name.
                    string formName = ADI_A2B_TARGET_PROPERTIES_PROVIDER.AUDIO_ROUTING_WIN;

                    bool bformOpened = false;
                    string fullformName = (this.Document as IDesignDoc).Location + formName;
                    foreach (Form openForm in Application.OpenForms)
                    {
                        if (openForm.Name == fullformName)
                        {
                            bformOpened = true;
                            openForm.Focus();
                            break;
                        }
                    }

                    AD2410 _AD2410 = ((this.AlgStack[0] as BaseAlgorithm).Dsp as AD2410);
                    if (bformOpened == false)
                    {
                        adi_a2b_audioroutingtab IPath = new adi_a2b_audioroutingtab(_AD2410);
                        // give it a unique name so we can detect if it's open
                        IPath.Name = fullformName;
                        IPath.Text = formName;
                        IPath.Show();
                    }
                }
            }
            catch
            {
                // The catch path opens a new routing window without checking the processor or
                // looking for an open copy.
                string formName = ADI_A2B_TARGET_PROPERTIES_PROVIDER.AUDIO_ROUTING_WIN;
                string fullformName = (this.Document as IDesignDoc).Location + formName;
                AD2410 _AD2410 = ((this.AlgStack[0] as BaseAlgorithm).Dsp as AD2410);
                //puts the flag to original status so that next time data map is updated with right no of ADC and DAC channels.
                ADI_A2B_AUDIO_ROUTING_TABLE_PROP.bTableInitialized = false;
                adi_a2b_audioroutingtab IPath = new adi_a2b_audioroutingtab(_AD2410);
                // give it a unique name so we can detect if it's open
                IPath.Name = fullformName;
                IPath.Text = formName;
                IPath.Show();
            }
		}

        
		public void OpenImportProps(Object sender, EventArgs e)
		{
            // Compiles before the file dialog so the import works on the current schematic.
            SchematicInfo.CompileCurrentSchematic();
            try
            {
                OpenFileDialog oTargetConfig = new OpenFileDialog();
                oTargetConfig.AddExtension = true;
                oTargetConfig.Title = a2b_master_cell.ADDIN_NAME + " " + "Import";
                oTargetConfig.Filter = "A2B File|*.a2bd|All files (*.*)|*.*";
                DialogResult result = oTargetConfig.ShowDialog();
                string strRetVal = "";
                if (result == DialogResult.OK)
                {
                    // A file whose signature verifies imports directly; any other file imports
                    // only if the user answers Yes to the warning.
                    if (XmlSign.VerifyXml(oTargetConfig.FileName) == true)
                    {
                        strRetVal = this.ImportBusConfig(oTargetConfig.FileName);
                    }
                    else if (SigmaMessageBox.Show(XmlSign.WarningMsg, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        strRetVal = this.ImportBusConfig(oTargetConfig.FileName);
                    }
                    // Errors collected by the master and slave cells in their static exceptions
                    // strings are shown together with the import result; this method does not
                    // clear those strings.
                    if ((a2b_master_cell.exceptions != "") || (a2b_slave_cell.exceptions != "") || (strRetVal != ""))
                    {
                        SigmaMessageBox.Show(a2b_master_cell.exceptions + a2b_slave_cell.exceptions + strRetVal, "Invalid Export File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                SigmaMessageBox.Show("Import Failed - " + ex.Message);
            }
		}

        public string ImportBusConfig(string fileName)
        {
           
            // Imports in two passes over the same file. The first fills refBcf and the interface
            // name so transceivers and this node's peripherals can be drawn and the schematic
            // linked; the second loads into the shared A2BGraph. Any non-empty result string
            // returns at once.
            string strRetVal = "";
            System.Collections.ArrayList refBcf = new System.Collections.ArrayList();
            AD2410 _AD2410 = ((this.AlgStack[0] as BaseAlgorithm).Dsp as AD2410);
            // The interface starts as I2C and is replaced by whatever the first import pass
            // reports through the ref argument.
            string strInterfaceInUse = RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C.ToString();
            ((a2b_tpnode_algo)this.AlgStack[0]).bLinkDone = false;
            strRetVal = ExportImportUtility.ImportBusConfigFile(fileName, ref refBcf, ref ADI_A2B_SharedObjects.StreamInfo, true, ref strInterfaceInUse,ref ADI_A2B_SharedObjects.tunnelList);
            if (strRetVal != string.Empty) return strRetVal;
            _AD2410.a2bInterface = strInterfaceInUse;

            DrawingUtility.DrawAndConnectA2BTrx(ADI_A2B_SharedObjects.A2BGraph, refBcf, AD2410.algorithmarrayCopy, _AD2410.a2bInterface);

            ADI_A2B_TARGET_PROPERTIES tgtPropsObj = GraphUtility.getTargetPropertiesObj(refBcf);
            // Draws peripherals connected to this node, using the counts from the target
            // properties object found in the imported list.
            DrawingUtility.DrawAndConnectPeripheralForNode(this, tgtPropsObj.nConnectedTo, (ushort)tgtPropsObj.nConnectedToCount);
            SchematicInfo.LinkCurrentSchematic();
            strRetVal = ExportImportUtility.ImportBusConfigFile(fileName, ref ADI_A2B_SharedObjects.A2BGraph,
                                                                ref ADI_A2B_SharedObjects.StreamInfo, false, ref strInterfaceInUse,ref ADI_A2B_SharedObjects.tunnelList);
            if (strRetVal != string.Empty) return strRetVal;

            // Takes the stream and tunnel lists filled by the second pass, so the cell and the
            // shared holders refer to the same lists.
            aStreamList = ADI_A2B_SharedObjects.StreamInfo;
            tunnelList = ADI_A2B_SharedObjects.tunnelList;
            

            // Draws the remaining peripherals, saves or prompts on the topology change, then
            // relinks so the link reflects the imported graph.
            DrawingUtility.DrawAndConnectPeripheralForSchematic( ADI_A2B_SharedObjects.A2BGraph, AD2410.algorithmarrayCopy);
            GraphUtility.SaveSchematicOnResponse(StringResources.NWK_TOPOLOGY_CHANGED, Document);
            SchematicInfo.LinkCurrentSchematic();
            return strRetVal;
        }

		protected virtual bool CheckLinkSaveDone()
		{
			// Returns false when the document has unsaved changes or the link has not been done,
			// and true otherwise.
			bool retVal = true;
            if ((this.Document as IDesignDoc).Modified == true || ((a2b_tpnode_algo)this.AlgStack[0]).bLinkDone == false)
			{
				retVal =  false;				
			}
			return retVal;
		}

        public void OpenExportProps(Object sender, EventArgs e)
        {
            try
            {              
                // Compiles first; export proceeds only after a completed link and a passing
                // duplicate I2C address check.
                SchematicInfo.CompileCurrentSchematic();
                if (((a2b_tpnode_algo)this.AlgStack[0]).bLinkDone == false)//patch via Link was not done
                {
                    SigmaMessageBox.Show("Link Required Before Export!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {                   
                    new AD2410();
                    if (schematicValidation.CheckForDuplicateI2CAddress())
                    {
                        // Any AD243x part in the network turns both optimize-for-memory flags on,
                        // and none turns them off. This is set before each dialog, overriding
                        // earlier choices.
                        if (GraphUtility.CheckIfNetworkHasAD243x())
                        {
                            exportProperties.bBCFOptimizeForMem = true;
                            exportProperties.bSBCFOptimizeForMem = true;
                        }
                        else
                        {
                            exportProperties.bBCFOptimizeForMem = false;
                            exportProperties.bSBCFOptimizeForMem = false;
                        }
                        // Shown modally with the properties by ref, so the dialog's changes stay
                        // in exportProperties for the next export.
                        utility.raldaren_a2b_export_win eEXPORT_props = new utility.raldaren_a2b_export_win(ref exportProperties, (this.AlgStack[0] as BaseAlgorithm).Dsp as AD2410);
                        eEXPORT_props.ShowDialog();
                    }
                }
            }
            catch (System.Exception ex)
            {
                SigmaMessageBox.Show("Export Failed - " + ex.Message);
            }
        }
		protected void AddDevicePropertiesMenu(GoInputEventArgs evt, GoView view)
		{
			// Opens the properties window through OpenProps.
			MenuItem miProperties = new MenuItem("TargetProcessorNode Properties", new EventHandler(OpenProps));
		
			cm.MenuItems.Add(miProperties);
		}
		protected void AddAudioRoutingMenu(GoInputEventArgs evt, GoView view)
		{
			// new a2b tab
			MenuItem miAudioRoutingMap = new MenuItem("Audio Routing", new EventHandler(OpenAudioRoutingTab));			
			// Enabled only for SHARC after a link when every ADI_A2B_NODE in the shared graph is
			// an AD241x part. A single node of another part type disables the item;
			// OpenAudioRoutingTab still checks the processor and link itself.
			if (oTargetProperties.nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC && ((a2b_tpnode_algo)this.AlgStack[0]).bLinkDone == true)
			{
                miAudioRoutingMap.Enabled = true;
                for (int i = 0; i < ADI_A2B_SharedObjects.A2BGraph.Count; i++)
                {
                    if (ADI_A2B_SharedObjects.A2BGraph[i] is ADI_A2B_NODE)
                    {
                        if (GraphUtility.CheckIfPartTypeIsNotAD241x((ADI_A2B_SharedObjects.A2BGraph[i] as ADI_A2B_NODE).eGen))
                        {
                            miAudioRoutingMap.Enabled = false;
                            break;
                        }
                    }
                }
			}
			else
			{				
				miAudioRoutingMap.Enabled = false;
			}
			cm.MenuItems.Add(miAudioRoutingMap);
		}
	
		protected void AddImportMenu()
		{
			// Opens the file dialog through OpenImportProps.
			MenuItem miImport = new MenuItem("Import Topology", new EventHandler(OpenImportProps));
			cm.MenuItems.Add(miImport);
		}
        protected void AddExportMenu()
        {
            // Opens the export window through OpenExportProps.
            MenuItem miExport = new MenuItem("Export Topology", new EventHandler(OpenExportProps));
            cm.MenuItems.Add(miExport);
        }
		public void OpenStreamProps(Object sender, EventArgs e)
		{
			try
			{
                // Links the schematic before the stream window shows so it works on current
                // objects.
                SchematicInfo.LinkCurrentSchematic();
				// The window gets the stream list, the tunnel list and the shared graph by ref, so
				// its edits change them in place.
				if (aStreamForm == null)
				{
					aStreamForm = new rennobex_stream_config(ref aStreamList, ref tunnelList, ref ADI_A2B_SharedObjects.A2BGraph, (this.AlgStack[0] as BaseAlgorithm).Dsp as AD2410);
					aStreamForm.eStreamConfigModifiedEvent += new System.EventHandler(StreamConfigModified_Event);
					aStreamForm.Activated += new System.EventHandler(aStreamForm_Activated);
					aStreamForm.Closed += new System.EventHandler(aStreamForm_Closed);
					// Named with the document location plus its title, matching the name
					// CloseChildForms looks for.
					string formName = ((this.Document as IDesignDoc).Location + aStreamForm.Text);
					aStreamForm.Name = formName;
				}
				// Repeated calls reuse the existing window and bring it forward.
				aStreamForm.Focus();
				aStreamForm.Show();
			}
			catch (System.Exception ex)
			{
				SigmaMessageBox.Show("Failed to customize the signal paths: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The stream window's change event marks the document modified so stream edits get saved.
		/// </summary>
		protected virtual void StreamConfigModified_Event(object sender, EventArgs eve)
		{
			(this.Document as IDesignDoc).Modified = true;
		}
		private void aStreamForm_Activated(object sender, EventArgs e)
		{
			// Refreshes the device's view of the current schematic each time the stream window
			// gains focus.
			AD2410 _AD24102 = ((this.AlgStack[0] as BaseAlgorithm).Dsp as AD2410);
			_AD24102.updateCurrentSchematicObjects();
		}
		private void aStreamForm_Closed(object sender, EventArgs e)
		{
			// Clearing the field lets the next OpenStreamProps build a new window.
			aStreamForm = null;
		}

		protected void AddStreamConfigMenu()
		{
			MenuItem miStreams = new MenuItem("Stream Configuration", new EventHandler(OpenStreamProps));
			// Makes sure both lists exist before they are shared.
			if (this.aStreamList == null)
			{
				this.aStreamList = new List<RALDAREN_A2B_STREAM>();
			}

            if (this.tunnelList == null)
            {
                tunnelList = new List<RALDAREN_A2B_TUNNEL_STREAM>();
            }

			if (ADI_A2B_SharedObjects.StreamInfo == null)
			{
				ADI_A2B_SharedObjects.StreamInfo = new List<RALDAREN_A2B_STREAM>();
			}
			// Each time this menu is built, this cell's lists become the shared StreamInfo and
			// tunnelList objects that other code reads.
			ADI_A2B_SharedObjects.StreamInfo = aStreamList;
            ADI_A2B_SharedObjects.tunnelList = tunnelList;

			cm.MenuItems.Add(miStreams);
		}
        public void CalculateRediscWaitTime()
        {
            // Sets a floor and never lowers the value: without a medium- or high-power bus-powered
            // node the floor is 25, otherwise 250. A stored 100 stays 100 in the first case and
            // becomes 250 in the second.
            if (!GraphUtility.CheckIfMedOrHighPwrBusPwrdNodePresentInNetwrk())
            {
                oTargetProperties.nRediscWaitTime = 
                    (oTargetProperties.nRediscWaitTime > 25) ?
                                                oTargetProperties.nRediscWaitTime : 25;
            }
            else 
            {
                oTargetProperties.nRediscWaitTime = 
                    (oTargetProperties.nRediscWaitTime > 250) ?
                        oTargetProperties.nRediscWaitTime : 250;
            }
        }
        protected override bool copyCellAttributes(BaseCell cellNew, bool bPasting)
		{
			// Deep copies keep the new cell from sharing stream lists, stream settings or target
			// properties with this one. Any exception is swallowed and true is still returned; the
			// tunnel list and export properties are not copied here.
			try
			{				
				base.copyCellAttributes(cellNew, bPasting);
				a2b_tp_cell cellNewTp = (a2b_tp_cell)cellNew;
			
				cellNewTp.aStreamList = DeepCopier.Duplicate(this.aStreamList);
				cellNewTp.aStreamSettings = DeepCopier.Duplicate(this.aStreamSettings);
				cellNewTp.oTargetProperties = DeepCopier.Duplicate(this.oTargetProperties);
			}
			catch(System.Exception exc){}			 
			return true;
		}

    }
}
