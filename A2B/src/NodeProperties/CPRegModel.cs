/*
 * Holds register tables, port numbers and an I2C address as public serializable fields with no
 * logic, so callers read and set them directly.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace A2B.NodeProperties
{
	#region CPRegModel
	[Serializable]
	public partial class CPRegModel
	{
		public aCPRegDB[] RegDB;
		public Dictionary<uint, CPRegNameValMap> aA2BAddrRegValMap;
		public CPRegNameValMap oA2BRegNameVal;
		public uint nTxPort;
		public uint nRxPort;
		/// <summary>
		/// A byte, so values run from 0 to 255.
		/// </summary>
		public byte nI2CAddr;
		public string sRxPortTab;
		public string sTxPortTab;
	}
	#endregion CPRegModel

}
