/*
 * Builds synthetic 64x64 map pairs, writes them into the per-test temporary directory and loads
 * them through the shared controller, then checks the clear terrain test, scanning, saving and
 * loading scans, and conversion. ControllerTest resets the controller before each test, so a scan
 * starts empty and template.ini has been read. Pc and N64 give matching values cell by cell, so an
 * unchanged pair scans without conflict.
 */
using System;
using System.IO;
using N64mapconverter.domain.constants;
using Xunit;

namespace N64mapconverter.Tests
{
	public class MapTests : ControllerTest
	{
		/// <summary>
		/// Every third cell is clear terrain (PC FF00, N64 0000, as template.ini gives); the
		/// others cycle through five terrains, PC 0A00-0A04 for N64 0010-0014.
		/// </summary>
		private static Int32 Pc(Int32 cell)
		{
			// Cell 7, for example, is not a multiple of 3, so it gives 0x0A00 + 7 % 5 = 0x0A02,
			// and N64 gives 0x0012 for it.
			return cell % 3 == 0 ? 0xFF00 : 0x0A00 + cell % 5;
		}

		private static Int32 N64(Int32 cell)
		{
			return cell % 3 == 0 ? 0x0000 : 0x0010 + cell % 5;
		}

		/// <summary>
		/// Sorted by N64 value, because the scan is a sorted dictionary printed as four hex digits.
		/// </summary>
		private static readonly String[] PairScan = { "0000=FF00", "0010=0A00", "0011=0A01", "0012=0A02", "0013=0A03", "0014=0A04" };

		private static Byte[] Map(Func<Int32, Int32> cellValue)
		{
			// 8192 bytes is the only size ReadMapFile accepts; each value is written high byte
			// first, the order Cell reads.
			Byte[] map = new Byte[8192];
			for (Int32 i = 0; i < 4096; i++)
			{
				map[i * 2] = (Byte)(cellValue(i) >> 8);
				map[i * 2 + 1] = (Byte)cellValue(i);
			}
			return map;
		}

		private void LoadPair(String name, Func<Int32, Int32> pc, Func<Int32, Int32> n64)
		{
			File.WriteAllBytes(dir + name + ".bin", Map(pc));
			File.WriteAllBytes(dir + name + ".map", Map(n64));
			controller.ReadMaps(dir + name + ".bin", dir + name + ".map");
		}

		[Fact]
		public void PairWithSameClearTerrainLoadsOK()
		{
			LoadPair("a", Pc, N64);
			Assert.True(controller.MapsLoaded());
			Assert.True(controller.IsClearSpaceOK());
		}

		[Fact]
		public void PairLoadFailures()
		{
			// Cell 7 stays terrain 0A02 on the PC side but becomes N64 clear, so the check fails.
			LoadPair("a", Pc, c => c == 7 ? 0x0000 : N64(c));
			Assert.True(controller.MapsLoaded());
			Assert.False(controller.IsClearSpaceOK());

			File.WriteAllBytes(dir + "short.map", new Byte[8191]);
			// ReadMaps clears both maps before reading, so the bad second file leaves neither map
			// loaded.
			Exception ex = Assert.ThrowsAny<Exception>(() => controller.ReadMaps(dir + "a.bin", dir + "short.map"));
			Assert.Contains("short.map", ex.Message);
			Assert.Contains("8192", ex.Message);
			Assert.False(controller.MapsLoaded());
			Assert.False(controller.IsClearSpaceOK());

			// A start that found no template.ini fails every pair.
			ProgramConstants.appPath = dir;
			controller.startupcheck();
			LoadPair("a", Pc, N64);
			Assert.False(controller.IsClearSpaceOK());
		}

		[Fact]
		public void ScanListsEachN64ValueWithItsPcValue()
		{
			LoadPair("a", Pc, N64);
			Assert.True(controller.ScanMaps());
			Assert.Equal(PairScan, controller.GetScanInfo());
		}

		[Fact]
		public void ScanConflictKeepsFirstAndScansAddUpUntilReset()
		{
			LoadPair("a", Pc, N64);
			controller.ScanMaps();
			// Cell 5 is terrain; N64 0011 already stands for 0A01, so 0B00 conflicts and is
			// dropped.
			LoadPair("b", c => c == 5 ? 0x0B00 : Pc(c), c => c == 5 ? 0x0011 : N64(c));
			Assert.False(controller.ScanMaps());
			Assert.Equal(PairScan, controller.GetScanInfo());

			// N64 0020 is new, so it is added without conflict and sorts last.
			LoadPair("c", c => c == 5 ? 0x0B00 : Pc(c), c => c == 5 ? 0x0020 : N64(c));
			Assert.True(controller.ScanMaps());
			Assert.Equal(7, controller.GetScanInfo().Count);
			Assert.Equal("0020=0B00", controller.GetScanInfo()[6]);

			controller.ResetScan();
			Assert.False(controller.HasScan());
			Assert.Empty(controller.GetScanInfo());
		}

		[Fact]
		public void SavedScanLoadsBack()
		{
			LoadPair("a", Pc, N64);
			controller.ScanMaps();
			controller.SaveScan(dir + "a.nms");
			controller.ResetScan();
			controller.LoadScan(dir + "a.nms");
			Assert.Equal(PairScan, controller.GetScanInfo());
		}

		[Fact]
		public void ScanFileWithBadLineThrowsAndKeepsScan()
		{
			LoadPair("a", Pc, N64);
			controller.ScanMaps();
			// The blank line is skipped; the third line fails the pattern, so even the good first
			// line is not kept.
			File.WriteAllLines(dir + "bad.nms", new[] { "0001=0002", "", "0003=02" });
			Exception ex = Assert.ThrowsAny<Exception>(() => controller.LoadScan(dir + "bad.nms"));
			Assert.Contains("3", ex.Message);
			Assert.Equal(PairScan, controller.GetScanInfo());
		}

		[Fact]
		public void ConvertingScannedMapGivesItsPcMap()
		{
			LoadPair("a", Pc, N64);
			controller.ScanMaps();
			Assert.True(controller.ConvertMap(dir + "a.map", dir + "out.bin", 0x01, 0x00));
			Assert.Equal(File.ReadAllBytes(dir + "a.bin"), File.ReadAllBytes(dir + "out.bin"));
		}

		[Fact]
		public void ConvertingUnknownValueWritesDefaultBytes()
		{
			LoadPair("a", Pc, N64);
			controller.ScanMaps();
			// Cell 4 gets a value the scan lacks, so it is written as the default bytes 01 00.
			File.WriteAllBytes(dir + "b.map", Map(c => c == 4 ? 0x0099 : N64(c)));
			Assert.False(controller.ConvertMap(dir + "b.map", dir + "out.bin", 0x01, 0x00));
			Assert.Equal(Map(c => c == 4 ? 0x0100 : Pc(c)), File.ReadAllBytes(dir + "out.bin"));
		}
	}
}
