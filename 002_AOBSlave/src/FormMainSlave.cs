/*
 * Holds 256 in-memory tables of 1000 typed entries each, and opens a serial device plus one device
 * for each TCP client accepted on a background listener thread. A list view shows the table picked
 * in the numeric box. FormMain_Load builds and seeds the tables, then DeviceInit starts the
 * devices. Every 50 ms timer tick refreshes the changed rows, lets each device show its traffic,
 * releases closed devices and shows the latest message. arrayDevice is shared by the UI and
 * listener threads and is locked wherever it is touched. The public Get/Set methods route a table
 * and address pair to MemeryTable, which converts between its stored type and double, ulong or
 * string.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using NetTools;

namespace AOB_Slave
{
    public partial class FormMainSlave : Form
    {
    	/// <summary>
    	/// Connection settings, read from the registry in the constructor with these defaults;
    	/// DrawConfigLabel shows them and DeviceInit uses the port values.
    	/// </summary>
    	static public int nStation = 0;
    	static public string sComPort = "COM1";
    	static public int nComBaud = 9600;
    	static public int nTcpPort = 7516;
    	
        /// <summary>
        /// Public and static, so code outside the form can reach the single instance and its
        /// Get/Set and DrawMesage methods.
        /// </summary>
        static public FormMainSlave thisForm = null;
        List<MemeryTable> arrayTable = new List<MemeryTable>();
		DialogCommon.FormCodeView childCodeView = new DialogCommon.FormCodeView();
		private List<DeviceCommon> arrayDevice = new List<DeviceCommon>();
        private TcpListener tcpListener;
        private Thread threadListner;
        private bool bEndListner = false;

        /// <summary>
        /// Set by DrawMesage and drained by the timer tick, so the text box is written only on the
        /// UI thread. Only the last message set between two ticks is shown.
        /// </summary>
        private string sMessage = null;

        public FormMainSlave()
        {
            InitializeComponent();
            thisForm = this;
            
            nStation = RegistryTool.LoadConfig("AOB_Slave", "Config", "Station", 0);
            sComPort = RegistryTool.LoadConfig("AOB_Slave", "Config", "ComPort", "COM1");
            nComBaud = RegistryTool.LoadConfig("AOB_Slave", "Config", "ComBaud", 9600);
            nTcpPort = RegistryTool.LoadConfig("AOB_Slave", "Config", "TcpPort", 7516);
            
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The row index in the list view is used as the table address, so this relies on
        /// ReLoadMemoryMap having made exactly nSize rows for the current table.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            int nTable = Convert.ToInt32(numericUpDownTableNumber.Value);
            MemeryTable table = arrayTable[nTable];
            string szParam;

            if (table.cMemoryType=='D')
            {
	            uint[] memoryBuf = (uint[])table.memoryBuf;
	            for (int i = 0; i < table.nSize; i++)
	            {
	                szParam = String.Format("{0}", memoryBuf[i]);
	                // Rows are compared by their decimal text and rewritten only when it changed,
	                // so unchanged rows are not redrawn on every 50 ms tick. The hex column is
	                // recomputed only then.
	                if (szParam != listView1.Items[i].SubItems[1].Text)
	                {
	                    listView1.Items[i].SubItems[1].Text = szParam;
	                    szParam = String.Format("{0:X08}", memoryBuf[i]);
	                    listView1.Items[i].SubItems[2].Text = szParam;
	                }
	            }
			}
            else if (table.cMemoryType=='F')
            {
	            float[] memoryBuf = (float[])table.memoryBuf;
	            for (int i = 0; i < table.nSize; i++)
	            {
	                szParam = String.Format("{0}", memoryBuf[i]);
	                if (szParam != listView1.Items[i].SubItems[1].Text)
	                {
	                    listView1.Items[i].SubItems[1].Text = szParam;
	                    szParam = String.Format("{0:X08}", FloatingTool.FloatToUint(memoryBuf[i]));
	                    listView1.Items[i].SubItems[2].Text = szParam;
	                }
	            }
			}
			else if (table.cMemoryType=='L')
			{
				ulong[] memoryBuf = (ulong[])table.memoryBuf;
				for (int i=0;i<table.nSize;i++)
				{
					szParam = String.Format("{0}",memoryBuf[i]);
					if (szParam != listView1.Items[i].SubItems[1].Text)
					{
						listView1.Items[i].SubItems[1].Text = szParam;
						szParam = String.Format("{0:X16}",memoryBuf[i]);
						listView1.Items[i].SubItems[2].Text = szParam;
					}
				}
			}
			else if (table.cMemoryType=='U')
			{
				double[] memoryBuf = (double[])table.memoryBuf;
				for (int i=0;i<table.nSize;i++)
				{
					szParam = String.Format("{0}",memoryBuf[i]);
					if (szParam != listView1.Items[i].SubItems[1].Text)
					{
						listView1.Items[i].SubItems[1].Text = szParam;
						szParam = String.Format("{0:X16}",FloatingTool.DoubleToUlong(memoryBuf[i]));
						listView1.Items[i].SubItems[2].Text = szParam;
					}
				}
			}
			else if (table.cMemoryType=='T')
			{
				String[] memoryBuf = (String[])table.memoryBuf;
				for (int i=0;i<table.nSize;i++)
				{
					szParam = String.Format("{0}",memoryBuf[i]);
					if (szParam != listView1.Items[i].SubItems[1].Text)
					{
						listView1.Items[i].SubItems[1].Text = szParam;
						szParam = String.Format("Length={0}",szParam.Length);
						listView1.Items[i].SubItems[2].Text = szParam;
					}
				}
			}
			else
			{
				ushort[] memoryBuf = (ushort[])table.memoryBuf;
				for (int i=0;i<table.nSize;i++)
				{
					szParam = String.Format("{0}",memoryBuf[i]);
					if (szParam != listView1.Items[i].SubItems[1].Text)
					{
						listView1.Items[i].SubItems[1].Text = szParam;
						// Four hex digits fit the full ushort range, for example 65511 shows as
						// FFE7.
						szParam = String.Format("{0:X04}",memoryBuf[i]);
						listView1.Items[i].SubItems[2].Text = szParam;
					}
				}
			}

            
            lock (arrayDevice)
            {
            
            	for (int i=0;i<arrayDevice.Count;i++)
            	{
            		// A device whose client has closed shows its last frames, then is released.
            		bool bClosed = arrayDevice[i].bClosed;
            		arrayDevice[i].ViewCommCode();
            		if (bClosed)
            		{
            			arrayDevice[i].UnInit();
            			// The post-decrement makes the next pass test the same index again, which
            			// now holds the item that followed the removed one.
            			arrayDevice.RemoveAt(i--);
            		}
            	}
            }

            // The message is cleared after display, so a later tick does not rewrite the same
            // text.
            if (sMessage != null)
            {
                textBoxMsg.Text = sMessage;
                sMessage = null;
            }
        }

        private void ReLoadMemoryMap()
        {
            int nTable = Convert.ToInt32(numericUpDownTableNumber.Value);
            MemeryTable table = arrayTable[nTable];

            // The rows are rebuilt only when the size differs. All tables are 1000 entries long,
            // so switching tables keeps the rows, empties their texts as a rebuild would, and lets
            // the next timer tick refill the values.
            if (table.nSize == listView1.Items.Count)
            {
                foreach (ListViewItem item in listView1.Items)
                    item.SubItems[1].Text = item.SubItems[2].Text = "";
                return;
            }

            listView1.Items.Clear();
            ListViewItem lvi;

            for (int i = 0; i < table.nSize; i++)
            {
                lvi = new ListViewItem(i.ToString());
                lvi.SubItems.Add("");
                lvi.SubItems.Add("");

                listView1.Items.Add(lvi);
            }
        }

        private void DeviceInit()
        {
        	DeviceSerial device = new DeviceSerial();
			device.Init(sComPort);

			lock (arrayDevice)
			{
				arrayDevice.Add(device);
			}
            
            IPAddress ipAd = IPAddress.Parse("0.0.0.0");
            tcpListener = new TcpListener(ipAd, nTcpPort);
            threadListner = new Thread(ThreadProcListener);
	        threadListner.Start();
        }

		/// <summary>
		/// The listener polls Pending every millisecond instead of blocking in AcceptSocket, so the
		/// loop can see bEndListner and leave.
		/// </summary>
		void ThreadProcListener()
		{
            bEndListner = false;
			tcpListener.Start();
			
			while (!bEndListner)
			{
				Thread.Sleep(1);
				
				// Check if a client has connected.
				if ( tcpListener.Pending()==false )
					continue;
					
				// Pending has already reported a queued client, so AcceptSocket returns without
				// blocking. Each accepted socket becomes its own device and stays in arrayDevice
				// until its client closes or DeviceUnInit.
				Socket socket = tcpListener.AcceptSocket();
				DeviceTcpServer deviceTcp = new DeviceTcpServer();
				deviceTcp.Init(socket);

				lock (arrayDevice)
				{
					arrayDevice.Add(deviceTcp);
				}
			}
            // Stopping the listener releases the port, so a later DeviceInit from
            // buttonConfig_Click can bind it again.
            tcpListener.Stop();
		}

        private void DeviceUnInit()
        {
            // The listener thread notices the flag within about a millisecond. Join waits at most
            // one second before the devices are released anyway.
            bEndListner = true;
            threadListner.Join(1000);

            // Every device is released, including the serial one, so DeviceInit can be called
            // again cleanly.
            lock (arrayDevice)
            {
                for (int i = 0; i < arrayDevice.Count;i++ )
                {
                    arrayDevice[i].UnInit();
                }
                arrayDevice.Clear();
            }
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            MemeryTable table;
            // The table type follows i % 6: 0 gives 'W', 1 'D', 2 'F', 3 'L', 4 'U' and 5 'T'.
            // Table 7 is therefore 'D', and the 256 tables match numericUpDownTableNumber's range
            // of 0 to 255.
            for (int i = 0; i < 256; i++)
            {
                if ( i % 6 == 1)
                    table = new MemeryTable('D');
                else if(i % 6 == 2)
                    table = new MemeryTable('F');
                else if(i % 6 == 3)
                	table = new MemeryTable('L');
				else if(i % 6 == 4)
                	table = new MemeryTable('U');
				else if(i % 6 == 5)
                	table = new MemeryTable('T');
				else
                	table = new MemeryTable('W');

                if (table.cMemoryType=='T')
                {
	                for (int j = 0; j < table.nSize; j++)
	                {
	                    string str = String.Format("ABC가나다{0}", j);
	                    table.SetValueString(j, str);
	                }
				}
                else if (table.cMemoryType=='F')
                {
	                for (int j = 0; j < table.nSize; j++)
	                {
	                	// Seed values are i * 256 + j, plus a fraction for float and double
	                	// tables. Table 2, entry 3 holds 515.12 as a float.
	                	table.SetValue(j,i * 256 + j + 0.12);
	                }
				}
                else if (table.cMemoryType=='U')
                {
	                for (int j = 0; j < table.nSize; j++)
	                {
	                	table.SetValue(j,i * 256 + j + 0.3456);
	                }
				}
				else
				{
	                for (int j = 0; j < table.nSize; j++)
	                {
	                	// The 'W' seeds stay inside the ushort range: the largest 'W' table is
	                	// 252, and its entry 999 is 252 * 256 + 999 = 65511.
	                	table.SetValue(j,i * 256 + j);
	                }
				}
                arrayTable.Add(table);
            }

            // The list rows must exist before the timer starts, because timer1_Tick indexes
            // listView1.Items directly.
            ReLoadMemoryMap();

			DeviceInit();
		
            // The code view is embedded as a borderless child control that fills
            // panelCommunication, not shown as a separate window.
            childCodeView.TopLevel = false;
            childCodeView.FormBorderStyle = FormBorderStyle.None;
            childCodeView.Dock = DockStyle.Fill;
            panelCommunication.Controls.Add(childCodeView);
            childCodeView.Show();
            
            DrawConfigLabel();
            
            this.Text += String.Format(" {0}.{1}.{2}.{3}",
            	DeviceCommon.nVersionMajor,DeviceCommon.nVersionMinor,
            	DeviceCommon.nVersionBuild,DeviceCommon.nVersionRevision);
            
            // The timer starts last, after the tables, rows and devices exist.
            timer1.Enabled = true;
        }

        private void numericUpDownTableNumber_ValueChanged(object sender, EventArgs e)
        {
            ReLoadMemoryMap();
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer is stopped before the devices are released, so no tick walks arrayDevice
            // while it is being emptied.
            timer1.Enabled = false;

            DeviceUnInit();
        }

        private void ModifyValue()
        {
            if (listView1.SelectedItems.Count == 0)
                return;

            // The selected row's index is the entry address, because rows are numbered from 0 in
            // table order.
            int nAddr = listView1.SelectedItems[0].Index;
            
            int nTable = Convert.ToInt32(numericUpDownTableNumber.Value);
            MemeryTable table = arrayTable[nTable];

            FormSetValue dlg = new FormSetValue();
            
            // 'L' tables use the ulong path so that values above 2^53 are not rounded through a
            // double. 'T' tables use strings. All other types go through double.
            if (table.cMemoryType == 'T')
                dlg.SetValue(table.GetValueString(nAddr));
            else if (table.cMemoryType == 'L')
                dlg.SetValue(table.GetValueUint64(nAddr).ToString());
            else
                dlg.SetValue(table.GetValue(nAddr).ToString());
            

            if (dlg.ShowDialog() == DialogResult.OK)
            {
				if (table.cMemoryType == 'T')
				{
					table.SetValueString(nAddr, dlg.GetValue());
	            }
				else if (table.cMemoryType == 'L')
				{
					table.SetValueUint64(nAddr, ConvertTool.ToUInt64(dlg.GetValue()));
	            }
                else
                {
                    // The double is cast to the table's type in MemeryTable.SetValue, so entering
                    // 3.7 in a 'W' table stores 3.
                    table.SetValue(nAddr, ConvertTool.ToDouble(dlg.GetValue()));
                }
            }
        }

        private void buttonSet_Click(object sender, EventArgs e)
        {
            ModifyValue();
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
	        ModifyValue();
        }

        private void DrawConfigLabel()
        {
        	labelConfig.Text = String.Format("Station:{0} Serial:{1},{2} TcpPort:{3}",
        		nStation,sComPort,nComBaud,nTcpPort);
        }

        private void buttonConfig_Click(object sender, EventArgs e)
        {
			FormConfig dlg = new FormConfig();
        	// After OK, the label is redrawn and all devices are rebuilt from the current static
        	// settings.
        	if (dlg.ShowDialog()==DialogResult.OK)
        	{
				DeviceUnInit();
				
				DrawConfigLabel();
				
				DeviceInit();
        	}
        }

        public void DrawMesage(string format, params object[] args)
        {
            sMessage = String.Format(format, args);
        }

        /// <summary>
        /// An unknown table number returns 0 here. Address checks are left to MemeryTable, which
        /// also returns 0 when the address is out of range.
        /// </summary>
        public double GetValue(int table, int address)
        {
            if (table < 0 || table >= arrayTable.Count)
                return 0;

            return arrayTable[table].GetValue(address);
        }

		public ulong GetValueUint64(int table, int address)
		{
			if (table < 0 || table >= arrayTable.Count)
                return 0;

            return arrayTable[table].GetValueUint64(address);
		}

        public string GetValueString(int table, int address)
        {
            if (table < 0 || table >= arrayTable.Count)
                return "";

            return arrayTable[table].GetValueString(address);
        }
        public void SetValue(int table, int address, double value)
        {
            if (table < 0 || table >= arrayTable.Count)
                return;

            arrayTable[table].SetValue(address, value);
        }

		public void SetValueUint64(int table, int address, ulong value)
		{
			if (table < 0 || table >= arrayTable.Count)
                return;

            arrayTable[table].SetValueUint64(address, value);
		}

        /// <summary>
        /// Out-of-range table or address values are ignored without an error, as in the other
        /// setters.
        /// </summary>
        public void SetValueString(int table, int address, string value)
        {
            if (table < 0 || table >= arrayTable.Count)
                return;

            arrayTable[table].SetValueString(address, value);
        }

        
    }

    /// <summary>
    /// A fixed-size array of one element type, selected by cMemoryType. Any type code other than D,
    /// F, L, U or T gets a ushort array, like 'W'.
    /// </summary>
    class MemeryTable
    {
        public object memoryBuf;
        /// <summary>
        /// The field initializer runs before the constructor body, so the array length below is
        /// always 1000.
        /// </summary>
        public int nSize = 1000;
        public char cMemoryType = 'W';
		
        public MemeryTable(char type)
        {
            cMemoryType = type;

            if (type == 'D')
            {
	            memoryBuf = new uint[nSize];
			}
            else if (type == 'F')
            {
	            memoryBuf = new float[nSize];
			}
			else if (type=='L')
			{
				memoryBuf = new ulong[nSize];
			}
			else if (type=='U')
			{
				memoryBuf = new double[nSize];
			}
			else if (type=='T')
			{
				memoryBuf = new string[nSize];
			}
			else
			{
				memoryBuf = new ushort[nSize];
			}
        }

        /// <summary>
        /// The value is cast to the stored type, so fractions are truncated for integer tables. A
        /// 'T' entry stores the double's text.
        /// </summary>
        public void SetValue(int address, double value)
        {
            if (address < 0 || address >= nSize)
                return;

            if (cMemoryType == 'D')
                ((uint[])memoryBuf)[address] = (uint)value;
            else if (cMemoryType == 'F')
                ((float[])memoryBuf)[address] = (float)value;
            else if (cMemoryType == 'L')
            	((ulong[])memoryBuf)[address] = (ulong)value;
			else if (cMemoryType == 'U')
				((double[])memoryBuf)[address] = value;
			else if (cMemoryType == 'T')
				((string[])memoryBuf)[address] = value.ToString();
			else
				((ushort[])memoryBuf)[address] = (ushort)value;
        }

        /// <summary>
        /// Converts a ulong to the stored type, keeping the full 64-bit value only in 'L' tables.
        /// </summary>
        public void SetValueUint64(int address, ulong value)
		{
			if (address < 0 || address >= nSize)
                return;

            if (cMemoryType == 'D')
                ((uint[])memoryBuf)[address] = (uint)value;
            else if (cMemoryType == 'F')
                ((float[])memoryBuf)[address] = (float)value;
            else if (cMemoryType == 'L')
				((ulong[])memoryBuf)[address] = value;
            else if (cMemoryType == 'U')
				((double[])memoryBuf)[address] = value;
			else if (cMemoryType == 'T')
				((string[])memoryBuf)[address] = value.ToString();
			else
				((ushort[])memoryBuf)[address] = (ushort)value;
		}
        
        /// <summary>
        /// Non-'T' tables parse the text with ConvertTool into their own numeric type.
        /// </summary>
        public void SetValueString(int address, string value)
        {
            if (address < 0 || address >= nSize)
                return;

            if (cMemoryType == 'D')
                ((uint[])memoryBuf)[address] = ConvertTool.ToUInt32(value);
            else if (cMemoryType == 'F')
                ((float[])memoryBuf)[address] = ConvertTool.ToSingle(value);
            else if (cMemoryType == 'L')
                ((ulong[])memoryBuf)[address] = ConvertTool.ToUInt64(value);
			else if (cMemoryType == 'U')
				((double[])memoryBuf)[address] = ConvertTool.ToDouble(value);
			else if (cMemoryType == 'T')
				((string[])memoryBuf)[address] = value;
			else
				((ushort[])memoryBuf)[address] = ConvertTool.ToUInt16(value);
        }

        /// <summary>
        /// For 'L' tables the result is a double, so values above 2^53 lose precision.
        /// GetValueUint64 keeps them exact.
        /// </summary>
        public double GetValue(int address)
        {
            if (address < 0 || address >= nSize)
                return 0;

            if (cMemoryType == 'D')
                return ((uint[])memoryBuf)[address];
            else if (cMemoryType == 'F')
                return ((float[])memoryBuf)[address];
            else if (cMemoryType == 'L')
                return ((ulong[])memoryBuf)[address];
            else if (cMemoryType == 'U')
            	return ((double[])memoryBuf)[address];
            else if (cMemoryType == 'T')
            	return ConvertTool.ToDouble(((string[])memoryBuf)[address]);
            else
                return ((ushort[])memoryBuf)[address];
        }

        /// <summary>
        /// Float and double entries are cast to ulong, which drops the fraction, so 515.12 reads
        /// back as 515.
        /// </summary>
        public ulong GetValueUint64(int address)
		{
			if (address < 0 || address >= nSize)
                return 0;

            if (cMemoryType == 'D')
                return ((uint[])memoryBuf)[address];
            else if (cMemoryType == 'F')
                return (ulong)((float[])memoryBuf)[address];
            else if (cMemoryType == 'L')
                return ((ulong[])memoryBuf)[address];
            else if (cMemoryType == 'U')
            	return (ulong)((double[])memoryBuf)[address];
            else if (cMemoryType == 'T')
            	return ConvertTool.ToUInt64(((string[])memoryBuf)[address]);
            else
                return ((ushort[])memoryBuf)[address];
		}
		
        /// <summary>
        /// A 'T' entry returns its stored string unchanged, which is null if that entry was never
        /// set. FormMain_Load fills every 'T' entry.
        /// </summary>
        public string GetValueString(int address)
        {
            if (address < 0 || address >= nSize)
                return "";

            if (cMemoryType == 'D')
                return ((uint[])memoryBuf)[address].ToString();
            else if (cMemoryType == 'F')
                return ((float[])memoryBuf)[address].ToString();
            else if (cMemoryType == 'L')
                return ((ulong[])memoryBuf)[address].ToString();
            else if (cMemoryType == 'U')
            	return ((double[])memoryBuf)[address].ToString();
            else if (cMemoryType == 'T')
            	return ((string[])memoryBuf)[address];
            else
                return ((ushort[])memoryBuf)[address].ToString();
        }
    }
}
