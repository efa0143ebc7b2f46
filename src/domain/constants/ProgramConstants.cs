/*
 * Central file extensions and dialog filter strings used for Main's open and save dialogs, plus a
 * template file name and the program's folder.
 */
using System;
using System.Windows.Forms;

namespace N64mapconverter.domain.constants
{
	class ProgramConstants
	{
		public static String EXT_BIN = ".bin";
		public static String EXT_MAP = ".map";

		/// <summary>
		/// Filters are built from EXT_BIN and EXT_MAP, so changing an extension also updates its
		/// filters. Each filter is "description|pattern" pairs, with ';' separating patterns.
		/// </summary>
		public static String FILTER_MAPS = "C&C PC/N64 map file pair (*" + EXT_BIN + "/*" + EXT_MAP
				+ ")|*" + EXT_BIN + ";*" + EXT_MAP + "|All files|*.*";
		public static String FILTER_BIN = "C&C PC map file (*" + EXT_BIN + ")|*" + EXT_BIN + "|All files|*.*";
		public static String FILTER_MAP = "C&C N64 map file (*" + EXT_MAP + ")|*" + EXT_MAP + "|All files|*.*";
		public static String FILTER_SCAN = "N64 Map Scan results (*.nms)|*.nms|All Files|*.*";

		public const String TEMPLATE_SETTINGS = "template.ini";

		/// <summary>
		/// Trimming then appending guarantees exactly one trailing backslash, so file names can be
		/// concatenated directly.
		/// </summary>
		public static String appPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath).TrimEnd('\\') + "\\";
	}
}
