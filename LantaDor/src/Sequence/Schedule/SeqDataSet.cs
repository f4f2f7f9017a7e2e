/*
 * Holds a test sequence as a list of SeqData entries and writes it to disk or reads it back with
 * BinaryFormatter. Save stamps the current version before writing, and Open brings older or
 * unversioned files up to date by setting defaults on the first entry's report. Both methods
 * report failure through their return value instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace LantaDor.Sequence.Schedule
{
	[Serializable]
	public class SeqData
	{
		public eSeqType Type { get; set; }
		public TestReport Report { get; set; }
		public Object TechData { get; set; }
		public SchData SchData { get; set; }
	}

	[Serializable]
	public class SeqDataSet
	{
		const string _version = "3.1.0.0";
		
		public string Version { get; set; }
		public string FileName { get; set; }

		public object RangeItemSet { get; set; }

		public List<SeqData> SeqDataList { get; set; }

		public SeqDataSet(string filename, Object rngItemSet)
		{
			Version = _version;
			FileName = filename;
			RangeItemSet = rngItemSet;
			SeqDataList = new List<SeqData>();
		}

		// Sequence File Save
		public static bool Save(string filename, SeqDataSet seqdataset)
		{
			FileStream stream = null;

			try
			{
				if (seqdataset.Version != _version)
				{
					seqdataset.Version = _version;
				}

				// FileMode.Create replaces any existing file, and if seqdataset is null the
				// exception is caught and Save returns false.
				stream = File.Open(filename, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
				BinaryFormatter formatter = new BinaryFormatter();
				formatter.Serialize(stream, seqdataset);
				stream.Close();
			}
			catch(Exception)
			{
				if (stream != null)
				{
					stream.Close();
				}

				return false;
			}
			
			return true;
		}

		// Sequence File Open
		public static SeqDataSet Open(string filename)
		{
			SeqDataSet seqdataset = null;
			FileStream stream = null;

			try
			{
				if (!File.Exists(filename))
				{
					return null;
				}

				stream = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
                BinaryFormatter formatter = new BinaryFormatter();
                // The custom binder resolves serialized type names while the object graph is
                // rebuilt.
                formatter.Binder = new Data.PreMergeToMergedDeserializationBinder();
				seqdataset = (SeqDataSet)formatter.Deserialize(stream);

				if (seqdataset.Version == null)
				{
					seqdataset.Version = "1.0.0.0";
				}

				if (seqdataset.Version != _version)
				{
					// Only the first entry's report changes, and Version keeps its old value until
					// Save stamps it. An empty list or a null Report throws here, and Open then
					// returns null.
					seqdataset.SeqDataList[0].Report.CurrEnable = true;
					seqdataset.SeqDataList[0].Report.VoltEnable = true;
					seqdataset.SeqDataList[0].Report.TempEnable = true;
					seqdataset.SeqDataList[0].Report.AuxVEnable = true;
					seqdataset.SeqDataList[0].Report.CurrAlpha = 0.05;
					seqdataset.SeqDataList[0].Report.VoltAlpha = 0.05;
					seqdataset.SeqDataList[0].Report.TempAlpha = 0.05;
					seqdataset.SeqDataList[0].Report.AuxVAlpha = 0.05;
				}

				stream.Close();
			}
			catch(Exception)
			{
				if (stream != null)
				{
					stream.Close();
				}

				return null;
			}

			return seqdataset;
		}
	}
}
