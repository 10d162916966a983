/*
 * Exercises the static error log, which each test clears first because the log is shared. The
 * tests check how SetError packs its two numbers into one error number and that any info bytes are
 * copied. They also check that at most 100 entries are kept, with index 0 the oldest, and that
 * out-of-range reads fail.
 */
namespace Eclr.Tests
{
	public class ErrorLogTests
	{
		[Xunit.Fact]
		public unsafe void RecordsErrorsWithACopyOfTheirInfo()
		{
			Eclr.ErrorLog.ClearErrorLog();
			byte* info = stackalloc byte[] { (byte)'a', (byte)'b' };
			Eclr.ErrorLog.SetError(0x8000, 5, 7);
			Eclr.ErrorLog.SetError(0x4000, 9, 3, (ushort)Eclr.InfoTypeIdentifiers.InfoString, info, 2);
			// Changing the caller's bytes after SetError must not alter the stored info, which
			// shows the log keeps its own copy.
			info[0] = (byte)'x';

			Eclr.ErrorMessage message = new Eclr.ErrorMessage();
			Xunit.Assert.Equal(2, Eclr.ErrorLog.GetCurrentNumberOfErrors());
			Xunit.Assert.Equal(1, Eclr.ErrorLog.GetError(0, ref message));
			// The first argument fills the upper 16 bits and the second the lower, so 0x8000 and 5
			// give 0x80000005.
			Xunit.Assert.Equal(0x80000005u, message.uErrorNumber);
			Xunit.Assert.Equal(7, message.wErrorModul);
			Xunit.Assert.Equal((ushort)Eclr.InfoTypeIdentifiers.NoInfoAvailable, message.wErrorInfoType);
			Xunit.Assert.True(message.pInfo == null);
			Xunit.Assert.Equal(1, Eclr.ErrorLog.GetError(1, ref message));
			Xunit.Assert.Equal(0x40000009u, message.uErrorNumber);
			Xunit.Assert.Equal((ushort)Eclr.InfoTypeIdentifiers.InfoString, message.wErrorInfoType);
			Xunit.Assert.Equal("ab"u8.ToArray(), new System.ReadOnlySpan<byte>(message.pInfo, 2).ToArray());
		}

		[Xunit.Fact]
		public void HoldsTheNewestHundred()
		{
			Eclr.ErrorLog.ClearErrorLog();
			for (ushort i = 1; i <= 123; ++i)
			{
				Eclr.ErrorLog.SetError(1, i, 0);
			}
			Eclr.ErrorMessage message = new Eclr.ErrorMessage();
			Xunit.Assert.Equal(100, Eclr.ErrorLog.GetCurrentNumberOfErrors());
			Eclr.ErrorLog.GetError(0, ref message);
			// Of 123 entries the oldest 23 are dropped, so index 0 holds error 24, 0x18, giving
			// 0x10018.
			Xunit.Assert.Equal(0x10018u, message.uErrorNumber);
		}

		[Xunit.Fact]
		public void GetErrorOutOfRangeLeavesTheMessage()
		{
			Eclr.ErrorLog.ClearErrorLog();
			Eclr.ErrorLog.SetError(1, 2, 3);
			Eclr.ErrorMessage message = new Eclr.ErrorMessage();
			message.uErrorNumber = 42;
			Xunit.Assert.Equal(0, Eclr.ErrorLog.GetError(-1, ref message));
			Xunit.Assert.Equal(0, Eclr.ErrorLog.GetError(1, ref message));
			// A failed GetError returns 0 and leaves the message as the caller set it.
			Xunit.Assert.Equal(42u, message.uErrorNumber);

			Eclr.ErrorLog.ClearErrorLog();
			Xunit.Assert.Equal(0, Eclr.ErrorLog.GetCurrentNumberOfErrors());
		}
	}
}
