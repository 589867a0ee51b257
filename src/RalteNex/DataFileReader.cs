/*
 * The reading half of DataFile. A data file is plain text: its first line holds "Exams", a line
 * "[Name]" starts the section whose records go into the public list arlName, and each following
 * non-empty line up to the next section line is one record of that list, kept as written. Of an
 * exported PdrCseData.xml only the setting and version records are read.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Reflection;
using System.Diagnostics;

namespace RalteNex
{
	/// <summary>
	/// The native reader that DataFile.umPdrFile points at. The reading itself is managed code.
	/// </summary>
	public struct UMDataFile
	{
	}

	public partial class DataFile
	{
		/// <summary>
		/// Fills every public ArrayList from the data file. Returns 0, or 99 for a file that is
		/// missing or not of the format.
		/// </summary>
		public int OpenDataFile(string filePath)
		{
			ArrayList section = null;
			string line = null;

			foreach (FieldInfo field in GetType().GetFields())
			{
				field.SetValue(this, new ArrayList());
			}
			if (filePath == null || !File.Exists(filePath))
			{
				Trace.WriteLine("Data file " + filePath + " does not exist!", "DataFile::OpenDataFile");
				return 99;
			}
			if (filePath.EndsWith(".xml"))
			{
				// An exported PdrCseData.xml: each setting row gives a record with the setting
				// id at field 0 and its date at field 11, the version row the version record.
				DataSet ds = new DataSet();
				ds.ReadXml(filePath);
				foreach (DataRow row in ds.Tables["SETTING_DATA"].Select("DR_PTYPE = 'SETTING_DATA'"))
				{
					arlSettingData.Add(row["DR_UID"].ToString().Replace("_", new string(' ', 11)));
				}
				foreach (DataRow row in ds.Tables["VERSION"].Rows)
				{
					arlVersionInformation.Add(row["COLLECTOR_VERSION"] + " created by " + row["LOADER_VERSION"]);
				}
				return 0;
			}
			using (StreamReader sReader = new StreamReader(filePath))
			{
				line = sReader.ReadLine();
				if (line == null || line.IndexOf("Exams") < 0)
				{
					Trace.WriteLine(filePath + " is not a data file!", "DataFile::OpenDataFile");
					return 99;
				}
				while ((line = sReader.ReadLine()) != null)
				{
					if (line.StartsWith("[") && line.TrimEnd().EndsWith("]"))
					{
						FieldInfo field = GetType().GetField("arl" + line.Trim().Trim('[', ']'));
						section = field == null ? null : (ArrayList)field.GetValue(this);
					}
					else if (section != null && line.Trim().Length > 0)
					{
						section.Add(line);
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Releases the records the reader holds.
		/// </summary>
		private unsafe void ReleaseResources()
		{
			foreach (FieldInfo field in GetType().GetFields())
			{
				field.SetValue(this, null);
			}
			umPdrFile = null;
			DisposeNow();
		}
	}
}
