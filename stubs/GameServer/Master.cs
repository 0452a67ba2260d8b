// Stands in for the game's server: the master data it shares with the client, read from the same CSV files.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace GameServer
{
	/// <summary>Headerless comma CSV under AssetBundleData/Common/OnMemory/csv/, split as the client splits it.</summary>
	public class Master
	{
		private readonly string mFolder;
		private readonly Dictionary<string, string[][]> mTables = new Dictionary<string, string[][]>();

		public Master(string dataFolder)
		{
			mFolder = Path.Combine(dataFolder, "AssetBundleData", "Common", "OnMemory", "csv");
		}

		/// <summary>The rows of cl_&lt;name&gt;.csv, quotes stripped; none if the file is missing.</summary>
		public string[][] Rows(string name)
		{
			if (!mTables.TryGetValue(name, out string[][] rows)) {
				string file = Path.Combine(mFolder, name + ".csv");
				rows = !File.Exists(file) ? new string[0][] : File.ReadAllText(file).Trim().Replace("\r\n", "\n").Split('\n')
					.Where(line => line.Length > 0)
					.Select(line => line.Split(',').Select(cell => cell.StartsWith("\"") ? cell.Substring(1, cell.Length - 2) : cell).ToArray())
					.ToArray();
				mTables[name] = rows;
			}
			return rows;
		}

		/// <summary>The first row whose column 0 is the id.</summary>
		public string[] Row(string name, uint id)
		{
			return Rows(name).FirstOrDefault(row => row[0] == id.ToString());
		}

		public static uint U(string[] row, int column)
		{
			return row != null && column < row.Length && uint.TryParse(row[column], out uint value) ? value : 0;
		}
	}
}
