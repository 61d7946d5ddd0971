/*
 * Declares, inside Form1, a private record for one file entry: its name, type, time and date
 * bytes, locality, length and number.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;

using System.IO;

using System.Windows.Forms;

using ZedGraph;
using FT_HANDLE = System.UInt32;

namespace ARESII_Data_Transfer
{
    public partial class Form1 : Form
    {
		#region File List Structure
		/// <summary>
		/// Being a struct, any copy read from a list is separate, so setting a field on that copy
		/// leaves the stored entry unchanged.
		/// </summary>
		private struct TFileListItem
		{
			public string fileName;
			public byte fileType;
			public byte hours;
			public byte minutes;
			public byte seconds;
			public byte date;
			public byte month;
			public byte year;
			public string locality;
			public int fileLength;
			public byte fileNo;
		};
		#endregion
	}
}
