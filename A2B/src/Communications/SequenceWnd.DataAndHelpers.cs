/*
 * Holds helpers for the sequence window: a tree-node comparer, a hex-text-to-binary converter, an
 * error handler and two register helpers. The comparer orders TreeNodeAdv items by their Index,
 * forward or reversed. HexToBin cleans hex text, turns it into a zero-padded binary string, then
 * hands it to FormatIntoEight. regSafeLoad parses hex tokens from command records into bytes, and
 * into per-record address and length lists when there are several records. Both register helpers
 * return true on every path that does not throw.
 */
namespace Communications {
	using Aga.Controls.Tree;
	using System;
	using System.CodeDom.Compiler;
	using System.Collections;
	using System.Collections.Generic;
	using System.Resources;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	
	public partial class SequenceWnd : UserControl {
		/// <summary>
		/// Passing the capture text by ref lets the target method change the caller's struct.
		/// </summary>
		internal delegate CaptureTreeNode AddTextDelegate(ref A2B.Capture.A2BCaptureText A2BCaptureText);
		
		public struct Data {
			public int Capture_Address;
			public string Capture_Data;
			public int BytesCount;
			public string ParamName;
		}

		/// <summary>
		/// Sorts tree nodes by position under their parent rather than by text.
		/// </summary>
		internal class NodeComparer : IComparer {
			private bool _bInverse;
			
			public NodeComparer(bool inverse) {
				this._bInverse = inverse;
			}
			
			/// <summary>
			/// Subtracts the indexes, so nodes at 2 and 5 give -3, or 3 when inverted. Anything
			/// other than a TreeNodeAdv throws ArgumentException.
			/// </summary>
			public int Compare(object x, object y) {
				TreeNodeAdv treeNodeAdv;
				if (x is TreeNodeAdv) {
					treeNodeAdv = (x as TreeNodeAdv);
				} else {
					throw new ArgumentException(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(664638));
				}
				
				TreeNodeAdv treeNodeAdv2;
				if (y is TreeNodeAdv) {
					treeNodeAdv2 = (y as TreeNodeAdv);
				} else {
					throw new ArgumentException(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(664638));
				}

				if (this._bInverse) {
					return treeNodeAdv2.Index - treeNodeAdv.Index;
				}
				return treeNodeAdv.Index - treeNodeAdv2.Index;
			}
		}
		
		public string HexToBin(string Hex, int numBytes)//Helper funtion for converting Hex to Bin Code
		{
			string str = string.Empty;
			string[] concat = new string[0];
			// With no comma, the whole string is one piece and the else branch handles it.
			concat = Hex.Split(new char[] {
					','});
			string digits = "";
			if (concat.Length > 1)
			{
				// Reads exactly numBytes pieces, so fewer pieces than numBytes throws
				// IndexOutOfRangeException.
				for (int i = 0; i < numBytes; i++)
				{
					string s = concat[i];
					s = s.Replace(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(162), string.Empty);
					s = s.Replace(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1524), string.Empty);
					s = s.Replace(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1530), string.Empty);
					s = s.Replace(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(200), string.Empty);
					// Pieces left empty after stripping add nothing.
					if (s.Length != 0)
					{
						digits += s;
					}
				}
			}
			else
			{
				digits = concat[0];
				digits = digits.Replace(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(162), string.Empty);
				digits = digits.Replace(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1524), string.Empty);
				digits = digits.Replace(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1530), string.Empty);
				digits = digits.Replace(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(200), string.Empty);
			}
			// Parsing as Int64 caps the input at 16 hex digits. Non-hex leftovers throw
			// FormatException. For example, "1F" with numBytes 2 becomes "11111", then is padded
			// to 16 bits.
			digits = System.Convert.ToString(System.Convert.ToInt64(digits, 16), 2);
			digits = digits.PadLeft(numBytes * 8, '0');
			// The prefix is added after padding, so it is not counted in the numBytes * 8 width.
			digits = digits.Insert(0, l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(7418));
			digits = this.FormatIntoEight(digits);
			return digits;
		}
		
	    private void rw_CommError(object sender, System.EventArgs e)
        {
            frm.Text = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(7426);
        }

		
		private bool regSafeLoad(List<ROMGenerate.ROMInfo.CommandInfo> safeloads)
		{
			bool result;
			// An empty list also takes the else branch, which leaves all three arrays empty and
			// returns true.
			if (safeloads.Count == 1)// we have only one safeload
            {
				int safeloadaddress = (int)safeloads[0].Address;
				// The payload length leaves out the address bytes, so the parsed data tokens must
				// not number more than ByteLenght minus AddressWidth or the payload write throws.
				int payloadLength = safeloads[0].ByteLenght - safeloads[0].AddressWidth;
				byte[] payload = new byte[payloadLength];
				string dataText = safeloads[0].Data.Replace(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1518), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(200)).Replace(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1524), "").Replace(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1530), "");
				string[] tokens = dataText.Split(new char[]
				{
					'\u0020'
				}, StringSplitOptions.RemoveEmptyEntries);
				for (int i = 0; i < tokens.Length; i++)
				{
					string s = tokens[i];
					payload[i] = (byte)System.Convert.ToInt32(s, 16);
				}
				result = true;
			}
			else
			{
				// Bytes from all records are concatenated in list order. The addresses and lengths
				// lists keep one entry per record, in that same order.
				List<byte> payloadBytes = new List<byte>();
				List<int> addresses = new List<int>();
				List<int> payloadLengths = new List<int>();
				foreach (ROMGenerate.ROMInfo.CommandInfo current in safeloads)
				{
					addresses.Add((int)current.Address);
					payloadLengths.Add(current.ByteLenght - current.AddressWidth);
					string dataText = current.Data.Replace(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1518), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(200)).Replace(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1524), "").Replace(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1530), "");
					string[] tokens = dataText.Split(new char[]
					{
						'\u0020'
					}, StringSplitOptions.RemoveEmptyEntries);
					for (int j = 0; j < tokens.Length; j++)
					{
						string s = tokens[j];
						payloadBytes.Add((byte)System.Convert.ToInt32(s, 16));
					}
				}
				byte[] payloadArray = new byte[payloadBytes.Count];
				payloadBytes.CopyTo(payloadArray);
				int[] addressArray = new int[addresses.Count];
				addresses.CopyTo(addressArray);
				int[] lengthArray = new int[payloadLengths.Count];
				payloadLengths.CopyTo(lengthArray);
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Ignores address. A negative byte count throws when the buffer is allocated.
		/// </summary>
		private bool regRead(int address, int bytes)// empty at the moment
		{
			byte[] buffer = new byte[bytes];
			return true;
		}


		/// <summary>
		/// No body, so clicking the pane does nothing here.
		/// </summary>
		private void SequencePane_Click(object sender, System.EventArgs e)
		{

		}
	}
}
