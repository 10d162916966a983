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

		[Eclr.ArrayShapeAttribute(8), Eclr.Managed()]
		private static Eclr.File[] FileSlotList;

		[Eclr.Managed()]
		static File()
		{
			File.FileSlotList = new Eclr.File[8];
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
			return false;
		}
		public unsafe int Read(void* buffer, uint offset, uint count)
		{
			return 0;
		}
		public unsafe int Write(void* buffer, uint offset, uint count)
		{
			return 0;
		}
		public int Seek(int offset, ushort origin)
		{
			return 0;
		}
		public int Tell()
		{
			return 0;
		}
		public bool Close()
		{
			return false;
		}
		public static unsafe bool Delete(byte* pathName)
		{
			return false;
		}
		[Eclr.Managed()]
		public static Eclr.File GetFreeFileSlot()
		{
			Eclr.File file = null;

			lock (Eclr.File.FileSlotList)
			{
				bool flag = false;
				for (ushort i = 0; i < 8; ++i)
				{
				    file = Eclr.File.FileSlotList[i];
				    if (file != null)
                    {
                        if (!file.IsReserved)
                        {
                            file.IsReserved = true;
                            flag = true;
                            break;
                        }
				    }
                    file = null;
                }
				if (!flag)
				{
					for (ushort i = 0; i < 8; ++i)
					{
						if (File.FileSlotList[i] == null)
						{
							file = new Eclr.File();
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
				if ((nTableEntry - 1) >= 0 && (nTableEntry - 1) < 8)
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
				for (ushort i = 0; i < 8; ++i)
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
