/*
 * Tests the file slot table and the file operations on real files in a fresh temporary folder per
 * test instance, which Dispose removes. Names are passed as null-terminated UTF-8 bytes. The slot
 * table is static, so each test must leave its slots released for the next one to get slot 1
 * again.
 */
namespace Eclr.Tests
{
	public class FileTests : System.IDisposable
	{
		private readonly string Folder = System.IO.Directory.CreateTempSubdirectory("eclr").FullName;

		public void Dispose()
		{
			System.IO.Directory.Delete(this.Folder, true);
		}

		private byte[] PathOf(string name)
		{
			// The appended null makes the byte array a terminated string for the pointer-based
			// API.
			return System.Text.Encoding.UTF8.GetBytes(System.IO.Path.Combine(this.Folder, name) + "\0");
		}

		[Xunit.Fact]
		public unsafe void WritesSeeksReadsAndReopens()
		{
			byte* buffer = stackalloc byte[40];
			fixed (byte* t = this.PathOf("t.txt"), u = this.PathOf("u.txt"), hello = "hello world"u8)
			{
				Eclr.File file = Eclr.File.GetFreeFileSlot();
				Xunit.Assert.Equal(1, file.TableEntry);
				Xunit.Assert.True(file.Open(t, (ushort)Eclr.FileMode.Create));
				Xunit.Assert.True(Eclr.File.IsAlreadyOpen(t));
				Xunit.Assert.False(Eclr.File.IsAlreadyOpen(u));
				Xunit.Assert.Equal(11, file.Write(hello, 0, 11));
				// Writing the six bytes from offset 5 of hello world appends a space and world, so
				// the file becomes 17 bytes long.
				Xunit.Assert.Equal(6, file.Write(hello, 5, 6));
				Xunit.Assert.Equal(17, file.Tell());
				Xunit.Assert.Equal(6, file.Seek(6, (ushort)Eclr.FileSeekOrigin.Begin));
				// The offset 2 applies to the buffer, not the file: the 11 bytes after position 6
				// land at buffer + 2.
				Xunit.Assert.Equal(11, file.Read(buffer, 2, 30));
				Xunit.Assert.Equal("world world"u8.ToArray(), new System.Span<byte>(buffer + 2, 11).ToArray());
				Xunit.Assert.Equal(0, file.Read(buffer, 0, 30));
				// Seeking from the end gives 17 - 5 = 12, and from there the current-relative seek
				// gives 12 - 3 = 9.
				Xunit.Assert.Equal(12, file.Seek(-5, (ushort)Eclr.FileSeekOrigin.End));
				Xunit.Assert.Equal(9, file.Seek(-3, (ushort)Eclr.FileSeekOrigin.Current));
				Xunit.Assert.True(file.Close());
				Xunit.Assert.False(Eclr.File.IsAlreadyOpen(t));

				// Closing releases the slot, so the next request returns the same object.
				Xunit.Assert.Same(file, Eclr.File.GetFreeFileSlot());
				Xunit.Assert.True(file.Open(t, (ushort)Eclr.FileMode.Open));
				Xunit.Assert.Equal(17, file.Read(buffer, 0, 40));
				Xunit.Assert.True(file.Close());
				Xunit.Assert.True(Eclr.File.Delete(t));
				Xunit.Assert.False(Eclr.File.Delete(t));
			}
		}

		[Xunit.Fact]
		public void SlotTableHandsOutEightNumberedSlots()
		{
			Eclr.File[] files = new Eclr.File[8];
			for (ushort i = 0; i < 8; ++i)
			{
				files[i] = Eclr.File.GetFreeFileSlot();
				Xunit.Assert.Equal(i + 1, files[i].TableEntry);
				Xunit.Assert.Same(files[i], Eclr.File.GetFileAtSlot((ushort)(i + 1)));
			}
			Xunit.Assert.Null(Eclr.File.GetFreeFileSlot());
			Xunit.Assert.Null(Eclr.File.GetFileAtSlot(0));
			Xunit.Assert.Null(Eclr.File.GetFileAtSlot(9));
			foreach (Eclr.File file in files)
			{
				// Releasing all eight slots keeps the shared table usable by the other tests.
				file.IsReserved = false;
			}
		}

		[Xunit.Fact]
		public unsafe void AFileThatIsNotOpenRefuses()
		{
			byte* buffer = stackalloc byte[4];
			Eclr.File file = Eclr.File.GetFreeFileSlot();
			fixed (byte* missing = this.PathOf("missing.txt"))
			{
				Xunit.Assert.False(file.Open(missing, (ushort)Eclr.FileMode.Open));
				Xunit.Assert.False(file.IsUsed);
				Xunit.Assert.True(file.FileName == null);
				Xunit.Assert.False(Eclr.File.Delete(missing));
			}
			// Every operation on a file that never opened returns -1 and Close returns false,
			// since the failed Open already left the slot unreserved.
			Xunit.Assert.Equal(-1, file.Read(buffer, 0, 4));
			Xunit.Assert.Equal(-1, file.Write(buffer, 0, 4));
			Xunit.Assert.Equal(-1, file.Seek(0, (ushort)Eclr.FileSeekOrigin.Begin));
			Xunit.Assert.Equal(-1, file.Tell());
			Xunit.Assert.False(file.Close());
			Xunit.Assert.False(file.IsReserved);
		}
	}
}
