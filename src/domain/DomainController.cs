using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using N64mapconverter.domain.constants;

namespace N64mapconverter.domain
{
	/// <summary>
	/// Holds the loaded map pair, the scan result and the clear terrain values of template.ini.
	/// A map is 64x64 cells of two bytes, high byte first; the scan result maps an N64 cell value
	/// to a PC cell value.
	/// </summary>
	public class DomainController
	{
		private const Int32 MAP_SIZE = 64 * 64 * 2;
		private const String HEX4 = "[0-9a-fA-F]{4}";

		private static DomainController instance;

		private UI ui;
		private Int32? clearPC;
		private Int32? clearN64;
		private Byte[] mapBin;
		private Byte[] mapN64;
		private SortedDictionary<Int32, Int32> scan = new SortedDictionary<Int32, Int32>();

		public static DomainController Instance()
		{
			if (instance == null)
				instance = new DomainController();
			return instance;
		}

		public void setUI(UI ui)
		{
			this.ui = ui;
		}

		/// <summary>
		/// Reads the clear terrain values from template.ini; what is missing or bad is reported to
		/// the UI and left unset, so that no pair passes the clear terrain check.
		/// </summary>
		public void startupcheck()
		{
			String filename = ProgramConstants.appPath + ProgramConstants.TEMPLATE_SETTINGS;
			clearPC = null;
			clearN64 = null;
			if (!File.Exists(filename))
			{
				ui.showMessage("Settings file " + ProgramConstants.TEMPLATE_SETTINGS + " not found!", MessageBoxIcon.Error);
				return;
			}
			Dictionary<String, String> clear = new Dictionary<String, String>(StringComparer.OrdinalIgnoreCase);
			String section = null;
			foreach (String rawLine in File.ReadAllLines(filename))
			{
				String line = rawLine.Trim();
				if (line.StartsWith("["))
					section = line;
				else if (String.Equals(section, "[Clear]", StringComparison.OrdinalIgnoreCase) && line.Contains("="))
					clear[line.Substring(0, line.IndexOf('=')).Trim()] = line.Substring(line.IndexOf('=') + 1).Trim();
			}
			clearPC = ReadClearValue(clear, "PC");
			clearN64 = ReadClearValue(clear, "N64");
		}

		private Int32? ReadClearValue(Dictionary<String, String> clear, String key)
		{
			String value;
			if (clear.TryGetValue(key, out value) && Regex.IsMatch(value, "^" + HEX4 + "$"))
				return Convert.ToInt32(value, 16);
			ui.showMessage(ProgramConstants.TEMPLATE_SETTINGS + ": " + key + " in [Clear] is missing or not four hex digits!", MessageBoxIcon.Error);
			return null;
		}

		private static Byte[] ReadMapFile(String filename)
		{
			Byte[] map = File.ReadAllBytes(filename);
			if (map.Length != MAP_SIZE)
				throw new InvalidDataException(filename + " is not a map of " + MAP_SIZE + " bytes.");
			return map;
		}

		private static Int32 Cell(Byte[] map, Int32 cell)
		{
			return (map[cell * 2] << 8) | map[cell * 2 + 1];
		}

		public void ReadMaps(String filenameBin, String filenameMap)
		{
			mapBin = null;
			mapN64 = null;
			mapBin = ReadMapFile(filenameBin);
			mapN64 = ReadMapFile(filenameMap);
		}

		public Boolean MapsLoaded()
		{
			return mapBin != null && mapN64 != null;
		}

		/// <summary>
		/// True when the PC map holds its clear value in exactly the cells where the N64 map holds
		/// its own.
		/// </summary>
		public Boolean IsClearSpaceOK()
		{
			if (!MapsLoaded() || clearPC == null || clearN64 == null)
				return false;
			for (Int32 i = 0; i < MAP_SIZE / 2; i++)
			{
				if ((Cell(mapBin, i) == clearPC) != (Cell(mapN64, i) == clearN64))
					return false;
			}
			return true;
		}

		/// <summary>
		/// Adds every cell of the loaded pair to the scan result; returns false when an N64 value
		/// already stood for another PC value, which keeps the first.
		/// </summary>
		public Boolean ScanMaps()
		{
			Boolean noConflict = true;
			for (Int32 i = 0; i < MAP_SIZE / 2; i++)
			{
				Int32 n64 = Cell(mapN64, i);
				Int32 pc = Cell(mapBin, i);
				Int32 held;
				if (!scan.TryGetValue(n64, out held))
					scan[n64] = pc;
				else if (held != pc)
					noConflict = false;
			}
			return noConflict;
		}

		public List<String> GetScanInfo()
		{
			List<String> info = new List<String>();
			foreach (KeyValuePair<Int32, Int32> entry in scan)
				info.Add(entry.Key.ToString("X4") + "=" + entry.Value.ToString("X4"));
			return info;
		}

		public Boolean HasScan()
		{
			return scan.Count > 0;
		}

		public void ResetScan()
		{
			scan.Clear();
		}

		public void SaveScan(String filename)
		{
			File.WriteAllLines(filename, GetScanInfo());
		}

		/// <summary>
		/// Replaces the scan result with the file's; a bad line throws and keeps the one held.
		/// </summary>
		public void LoadScan(String filename)
		{
			SortedDictionary<Int32, Int32> loaded = new SortedDictionary<Int32, Int32>();
			String[] lines = File.ReadAllLines(filename);
			for (Int32 i = 0; i < lines.Length; i++)
			{
				String line = lines[i].Trim();
				if (line.Length == 0)
					continue;
				if (!Regex.IsMatch(line, "^" + HEX4 + "=" + HEX4 + "$"))
					throw new InvalidDataException("Line " + (i + 1) + " of " + filename + " is not NNNN=PPPP: " + line);
				loaded[Convert.ToInt32(line.Substring(0, 4), 16)] = Convert.ToInt32(line.Substring(5), 16);
			}
			scan = loaded;
		}

		/// <summary>
		/// Writes the PC map for an N64 map; cells the scan lacks get the default bytes and make
		/// the result false.
		/// </summary>
		public Boolean ConvertMap(String filename, String filenameSave, Byte defaultHi, Byte defaultLow)
		{
			Byte[] map = ReadMapFile(filename);
			Byte[] converted = new Byte[MAP_SIZE];
			Boolean allFound = true;
			for (Int32 i = 0; i < MAP_SIZE / 2; i++)
			{
				Int32 pc;
				if (scan.TryGetValue(Cell(map, i), out pc))
				{
					converted[i * 2] = (Byte)(pc >> 8);
					converted[i * 2 + 1] = (Byte)pc;
				}
				else
				{
					converted[i * 2] = defaultHi;
					converted[i * 2 + 1] = defaultLow;
					allFound = false;
				}
			}
			File.WriteAllBytes(filenameSave, converted);
			return allFound;
		}
	}
}
