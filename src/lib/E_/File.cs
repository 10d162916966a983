/*
 * Manages up to eight reusable File objects in a static slot table. Each object wraps an exclusive
 * FileStream opened from a NUL-terminated UTF-8 path. A caller reserves an object with
 * GetFreeFileSlot, then opens, reads, writes and seeks through it. Close releases both the stream
 * and the reservation, so the object can be handed out again. The slot array also serves as the
 * lock for the IsUsed, IsReserved and FileName state shared by GetFreeFileSlot, IsAlreadyOpen and
 * Close.
 */
namespace Eclr
{
	[Eclr.Managed()]
	public enum FileMode : ushort
	{
		Create = 0,
		Open = 1
	}

	[Eclr.Managed()]
	public enum FileSeekOrigin : ushort
	{
		Begin = 0,
		Current = 1,
		End = 2
	}

	public class File
	{
		[Eclr.Managed()]
		private const ushort nFileSlot = 8;

		public unsafe byte* FileName;
		public ushort TableEntry;
		public bool IsUsed;
		public bool IsReserved;
		private System.IO.FileStream Stream;

		[Eclr.ArrayShapeAttribute(Eclr.File.nFileSlot), Eclr.Managed()]
		private static Eclr.File[] FileSlotList;

		[Eclr.Managed()]
		static File()
		{
			File.FileSlotList = new Eclr.File[Eclr.File.nFileSlot];
		}
		[Eclr.Managed()]
		protected File()
		{
		}
		[Eclr.Managed()]
		~File()
		{
			this.Close();
		}

		public unsafe bool Open(byte* pathName, ushort fileMode)
		{
			string path = Eclr.Helper.ReadString(pathName);
			try
			{
				// Create makes the file or truncates an existing one; any other mode value opens
				// an existing file. FileShare.None keeps other opens out while the stream lives.
				// I/O and access errors return false, and other exceptions propagate.
				this.Stream = new System.IO.FileStream(path, fileMode == (ushort)Eclr.FileMode.Create ? System.IO.FileMode.Create : System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);
			}
			catch (System.Exception e) when (e is System.IO.IOException || e is System.UnauthorizedAccessException)
			{
				return false;
			}

			lock (Eclr.File.FileSlotList)
			{
				// FileName is a native UTF-8 copy of the path that is freed in Close.
				// IsAlreadyOpen compares it byte by byte.
				this.FileName = (byte*)System.Runtime.InteropServices.Marshal.StringToCoTaskMemUTF8(path);
				this.IsUsed = true;
			}
			return true;
		}
		public unsafe int Read(void* buffer, uint offset, uint count)
		{
			// Returns the number of bytes read into buffer + offset, 0 at end of file, or -1 when
			// no stream is open.
			return this.Stream?.Read(new System.Span<byte>((byte*)buffer + offset, (int)count)) ?? -1;
		}
		public unsafe int Write(void* buffer, uint offset, uint count)
		{
			if (this.Stream == null)
			{
				return -1;
			}
			this.Stream.Write(new System.ReadOnlySpan<byte>((byte*)buffer + offset, (int)count));
			return (int)count;
		}
		public int Seek(int offset, ushort origin)
		{
			// The origin value is cast straight to SeekOrigin, whose Begin, Current and End are 0,
			// 1 and 2, matching FileSeekOrigin.
			return (int?)this.Stream?.Seek(offset, (System.IO.SeekOrigin)origin) ?? -1;
		}
		public int Tell()
		{
			return (int?)this.Stream?.Position ?? -1;
		}
		public unsafe bool Close()
		{
			// Without a stream, only the reservation is dropped and false is returned.
			if (this.Stream == null)
			{
				lock (Eclr.File.FileSlotList)
				{
					this.IsReserved = false;
				}
				return false;
			}
			this.Stream.Dispose();
			this.Stream = null;

			lock (Eclr.File.FileSlotList)
			{
				System.Runtime.InteropServices.Marshal.FreeCoTaskMem((nint)this.FileName);
				this.FileName = null;
				this.IsUsed = false;
				this.IsReserved = false;
			}
			return true;
		}
		public static unsafe bool Delete(byte* pathName)
		{
			System.IO.FileInfo file = new System.IO.FileInfo(Eclr.Helper.ReadString(pathName));
			if (!file.Exists)
			{
				return false;
			}
			try
			{
				file.Delete();
			}
			catch (System.Exception e) when (e is System.IO.IOException || e is System.UnauthorizedAccessException)
			{
				return false;
			}
			return true;
		}
		[Eclr.Managed()]
		public static Eclr.File GetFreeFileSlot()
		{
			Eclr.File file = null;

			lock (Eclr.File.FileSlotList)
			{
				bool found = false;
				// First tries to reuse an existing object that is not reserved. Only if none is
				// free does it create a new object in the first empty slot. It returns null when
				// all eight objects are reserved.
				for (ushort i = 0; i < Eclr.File.nFileSlot; ++i)
				{
				    file = Eclr.File.FileSlotList[i];
				    if (file != null)
                    {
                        if (!file.IsReserved)
                        {
                            file.IsReserved = true;
                            found = true;
                            break;
                        }
				    }
                    file = null;
                }
				if (!found)
				{
					for (ushort i = 0; i < Eclr.File.nFileSlot; ++i)
					{
						if (File.FileSlotList[i] == null)
						{
							file = new Eclr.File();
							// TableEntry is one-based, so slot 0 gets entry 1 and entry 0 never
							// names a slot.
							file.TableEntry = (ushort)(i + 1);
							file.IsReserved = true;
							Eclr.File.FileSlotList[i] = file;
							break;
						}
					}
				}
			}

			return file;
		}
		[Eclr.Managed()]
		public static Eclr.File GetFileAtSlot(ushort nTableEntry)
		{
			Eclr.File file = null;

			lock (Eclr.File.FileSlotList)
			{
				// The ushort is promoted to int, so entry 0 yields -1. That is rejected just like
				// entries of 9 or more, and the result is null.
				if ((nTableEntry - 1) >= 0 && (nTableEntry - 1) < Eclr.File.nFileSlot)
				{
					file = Eclr.File.FileSlotList[(nTableEntry - 1)];
				}
			}

			return file;
		}
		[Eclr.Managed()]
		public static unsafe bool IsAlreadyOpen(byte *fileName)
		{
			bool result = false;

			lock (Eclr.File.FileSlotList)
			{ 
				for (ushort i = 0; i < Eclr.File.nFileSlot; ++i)
				{
					if (Eclr.File.FileSlotList[i] != null &&
						Eclr.File.FileSlotList[i].IsUsed &&
						Eclr.Helper.StrCmp(Eclr.File.FileSlotList[i].FileName, fileName) == 0)
					{
						result = true;
						break;
					}
				}
			}

			return result;
		}
	}
}
