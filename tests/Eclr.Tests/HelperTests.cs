namespace Eclr.Tests
{
	public class HelperTests
	{
		[Xunit.Fact]
		public unsafe void MoveCopiesOverlappingRangesBothWays()
		{
			byte* p = stackalloc byte[7];
			"abcdef\0"u8.CopyTo(new System.Span<byte>(p, 7));
			Eclr.Helper.Move(p + 2, p, 4);
			Xunit.Assert.Equal("ababcd\0"u8.ToArray(), new System.Span<byte>(p, 7).ToArray());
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
				Xunit.Assert.True(Eclr.Helper.StrCmp(ab, abc) < 0);
				Xunit.Assert.True(Eclr.Helper.StrCmp(abc, ab) > 0);
				Xunit.Assert.True(Eclr.Helper.StrCmp(b200, abc) > 0);
			}
		}

		[Xunit.Fact]
		public unsafe void StrStrFindsTheFirstPlace()
		{
			fixed (byte* text = "hello world\0"u8, wor = "wor\0"u8, lo = "lo\0"u8, xyz = "wox\0"u8)
			{
				Xunit.Assert.True(Eclr.Helper.StrStr(text, wor) == text + 6);
				Xunit.Assert.True(Eclr.Helper.StrStr(text, lo) == text + 3);
				Xunit.Assert.True(Eclr.Helper.StrStr(text, xyz) == null);
			}
		}

		[Xunit.Fact]
		public unsafe void PrintfWritesToStandardOutput()
		{
			System.IO.TextWriter output = System.Console.Out;
			System.IO.StringWriter captured = new System.IO.StringWriter();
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
			Xunit.Assert.Equal("h\u00e9 1%d", captured.ToString());
		}
	}
}
