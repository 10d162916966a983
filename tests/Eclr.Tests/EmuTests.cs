/*
 * Checks that the emulated arithmetic helpers keep signed and unsigned rules apart, and that the
 * microsecond tick counter advances.
 */
namespace Eclr.Tests
{
	public class EmuTests
	{
		[Xunit.Fact]
		public void SignedAndUnsignedFormsKeepTheirRules()
		{
			Xunit.Assert.Equal(1333333333u, Eclr.Emu.divu(4000000000u, 3));
			Xunit.Assert.Equal(-3, Eclr.Emu.div(-7, 2));
			Xunit.Assert.True(Eclr.Emu.cgtu(0xFFFFFFFFu, 1));
			Xunit.Assert.False(Eclr.Emu.cgt(-1, 1));
			Xunit.Assert.Equal(-4, Eclr.Emu.shr(-8, 1));
			Xunit.Assert.Equal(1u, Eclr.Emu.shru(0x80000000u, 31));
			// 10 * 0.25 is 2.5, which comes out as 3, while cfi4 below truncates 3.9 to 3.
			Xunit.Assert.Equal(3u, Eclr.Emu.U4mulF(10, 0.25f));
			Xunit.Assert.Equal(3, Eclr.Emu.cfi4(3.9f));
		}

		[Xunit.Fact]
		public void MicroTickCountAdvancesWithTime()
		{
			uint start = Eclr.Environment.GetMicroTickCount();
			System.Threading.Thread.Sleep(20);
			// The 15000 floor leaves slack under the 20 ms sleep for timer granularity.
			Xunit.Assert.True(Eclr.Environment.GetMicroTickCount() - start >= 15000);
			Xunit.Assert.True(Eclr.Environment.IsThreading());
		}
	}
}
