/*
 * Checks the byte-string helpers over null-terminated UTF-8 buffers: overlapping moves, unsigned
 * comparison, substring search and console output. It also checks conversions between numbers or
 * dates and text, driven by .NET-style format strings.
 */
namespace Eclr.Tests
{
	public class HelperTests
	{
		[Xunit.Fact]
		public unsafe void MoveCopiesOverlappingRangesBothWays()
		{
			byte* p = stackalloc byte[7];
			"abcdef\0"u8.CopyTo(new System.Span<byte>(p, 7));
			// Move takes the source first, then the destination, so copying abcd from p to p + 2
			// gives ababcd.
			Eclr.Helper.Move(p + 2, p, 4);
			Xunit.Assert.Equal("ababcd\0"u8.ToArray(), new System.Span<byte>(p, 7).ToArray());
			// In the other direction, babc is copied from p + 1 down to p, leaving babccd.
			Eclr.Helper.Move(p, p + 1, 4);
			Xunit.Assert.Equal("babccd\0"u8.ToArray(), new System.Span<byte>(p, 7).ToArray());
		}

		[Xunit.Fact]
		public unsafe void StrCmpOrdersBytesAsUnsigned()
		{
			fixed (byte* abc = "abc\0"u8, abd = "abd\0"u8, ab = "ab\0"u8)
			{
				byte* b200 = stackalloc byte[] { 200, 0 };
				Xunit.Assert.Equal(0, Eclr.Helper.StrCmp(abc, abc));
				Xunit.Assert.True(Eclr.Helper.StrCmp(abc, abd) < 0);
				// A string that is a prefix of the other orders first.
				Xunit.Assert.True(Eclr.Helper.StrCmp(ab, abc) < 0);
				Xunit.Assert.True(Eclr.Helper.StrCmp(abc, ab) > 0);
				// Byte 200 compares above the letter a (97), so bytes are ordered as unsigned
				// values.
				Xunit.Assert.True(Eclr.Helper.StrCmp(b200, abc) > 0);
			}
		}

		[Xunit.Fact]
		public unsafe void StrStrFindsTheFirstPlace()
		{
			fixed (byte* text = "hello world\0"u8, wor = "wor\0"u8, lo = "lo\0"u8, xyz = "wox\0"u8)
			{
				Xunit.Assert.True(Eclr.Helper.StrStr(text, wor) == text + 6);
				// The first match of lo starts at index 3 of hello.
				Xunit.Assert.True(Eclr.Helper.StrStr(text, lo) == text + 3);
				Xunit.Assert.True(Eclr.Helper.StrStr(text, xyz) == null);
			}
		}

		[Xunit.Fact]
		public unsafe void PrintfWritesToStandardOutput()
		{
			System.IO.TextWriter output = System.Console.Out;
			System.IO.StringWriter captured = new System.IO.StringWriter();
			// Output is redirected to a StringWriter and restored in finally so later tests still
			// write to the real console.
			System.Console.SetOut(captured);
			try
			{
				fixed (byte* text = "h\u00e9 1%d\0"u8)
				{
					Eclr.Helper.printf(text);
				}
			}
			finally
			{
				System.Console.SetOut(output);
			}
			// The bytes come out decoded as UTF-8, with %d left as is and no newline added.
			Xunit.Assert.Equal("h\u00e9 1%d", captured.ToString());
		}

		private static unsafe string Text(byte* buffer)
		{
			// Reads back the null-terminated UTF-8 text the helpers write into a buffer.
			return System.Runtime.InteropServices.Marshal.PtrToStringUTF8((nint)buffer);
		}

		[Xunit.Fact]
		public unsafe void WritesNumbersAsTheirTypeAndFormat()
		{
			byte* buffer = stackalloc byte[32];
			fixed (byte* d5 = "D5\0"u8, x = "X\0"u8, f2 = "F2\0"u8)
			{
				Eclr.Helper.ItoS(buffer, d5, 42);
				Xunit.Assert.Equal("00042", Text(buffer));
				// With Int16 given as the type, -1 is formatted as a 16-bit value, so hex gives
				// four F digits rather than eight.
				Eclr.Helper.ItoS(buffer, x, -1, (ushort)System.TypeCode.Int16);
				Xunit.Assert.Equal("FFFF", Text(buffer));
				Eclr.Helper.FtoS(buffer, f2, 3.14159f);
				Xunit.Assert.Equal("3.14", Text(buffer));
			}
		}

		[Xunit.Fact]
		public unsafe void ReadsNumbersAndTellsWhetherTheTextWasOne()
		{
			bool performed;
			fixed (byte* d = "D\0"u8, x = "x\0"u8, n = "-17\0"u8, ff = "ff\0"u8, f = "7.25\0"u8, bad = "x1\0"u8)
			{
				Xunit.Assert.Equal(-17, Eclr.Helper.StoI(n, d));
				Xunit.Assert.Equal(255, Eclr.Helper.StoI(ff, x));
				// Text that is not a number in the given format yields 0.
				Xunit.Assert.Equal(0, Eclr.Helper.StoI(ff, d));
				Xunit.Assert.Equal(7.25f, Eclr.Helper.StoF2(f, &performed));
				Xunit.Assert.True(performed);
				// The flag written through the pointer tells a failed parse, valued 0, apart from
				// a real zero.
				Xunit.Assert.Equal(0.0, Eclr.Helper.StoD2(bad, &performed));
				Xunit.Assert.False(performed);
			}
		}

		[Xunit.Fact]
		public unsafe void WritesDatesAndReadsTheClock()
		{
			byte* buffer = stackalloc byte[32];
			System.DateTime date = new System.DateTime(2026, 12, 10, 8, 5, 3);
			fixed (byte* format = "yyyy-MM-dd HH:mm:ss\0"u8)
			{
				Eclr.Helper.DTtoS(buffer, format, ref date);
			}
			Xunit.Assert.Equal("2026-12-10 08:05:03", Text(buffer));
			Eclr.Helper.DTNow(ref date);
			// DTNow fills the date with the local time, so it must lie within a few seconds of
			// DateTime.Now.
			Xunit.Assert.True(System.Math.Abs((System.DateTime.Now - date).TotalSeconds) < 5);
		}
	}
}
