/*
 * A base WinForms control that stores a peripheral device's settings: channel numbers for two
 * transmit and two receive paths, an I2C address string with a flag, a flag per channel and an
 * interface name. Each property is virtual and only reads or writes its backing field, so
 * subclasses can override them to tie values to their own widgets.
 */
using System;
using System.Windows.Forms;

namespace A2B
{
	public class adi_a2b_peripheraldev_base_ctrl : UserControl
	{
		private ushort _Tx0Ch;
		private ushort _Rx0Ch;
		private ushort _Tx1Ch;
		private ushort _Rx1Ch;
		private string _I2CAdr;
		/// <summary>
		/// Backs I2CAdrChecked, despite the differing name.
		/// </summary>
		private bool _I2CAdrFilled;
		private bool _Tx0_checked;
		private bool _Tx1_checked;
		private bool _Rx0_checked;
		private bool _Rx1_checked;
		private string _PeriInterface;

		public virtual event EventHandler InterfaceChanged;
		/// <summary>
		/// Raises InterfaceChanged only when a handler is attached; the null check prevents a
		/// NullReferenceException with no subscribers.
		/// </summary>
		protected virtual void OnPeriInterfaceChanged()
		{
			EventArgs e = new EventArgs();
			if (InterfaceChanged != null)
			{
				InterfaceChanged(this, e);
			}
		}
		/// <summary>
		/// Channel values start at 0 until set.
		/// </summary>
		public virtual ushort Tx0ChVal
		{
			get { return _Tx0Ch; }
			set { _Tx0Ch = value; }
		}

		public virtual ushort Rx0ChVal
		{
			get { return _Rx0Ch; }
			set { _Rx0Ch = value; }
		}

		public virtual ushort Tx1ChVal
		{
			get { return _Tx1Ch; }
			set { _Tx1Ch = value; }
		}

		public virtual ushort Rx1ChVal
		{
			get { return _Rx1Ch; }
			set { _Rx1Ch = value; }
		}

		/// <summary>
		/// Kept as unparsed text; null until assigned.
		/// </summary>
		public virtual string I2CAdr
		{
			get { return _I2CAdr; }
			set { _I2CAdr = value; }
		}

		public virtual bool I2CAdrChecked
		{
			get { return _I2CAdrFilled; }
			set { _I2CAdrFilled = value; }
		}

		public virtual bool Tx0Checked
		{
			get { return _Tx0_checked; }
			set { _Tx0_checked = value; }
		}
		public virtual bool Tx1Checked
		{
			get { return _Tx1_checked; }
			set { _Tx1_checked = value; }
		}
		public virtual bool Rx0Checked
		{
			get { return _Rx0_checked; }
			set { _Rx0_checked = value; }
		}
		public virtual bool Rx1Checked
		{
			get { return _Rx1_checked; }
			set { _Rx1_checked = value; }
		}
		public virtual string PeriInterface
		{
			get { return _PeriInterface; }
			set { _PeriInterface = value; }
		}
	}
}
