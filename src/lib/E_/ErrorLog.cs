/*
 * Keeps a process-wide, lock-guarded list of at most 100 error records, oldest first. Each record
 * may own a native copy of caller-supplied info bytes. SetError packs and timestamps an entry,
 * evicting the oldest when the list is full. ClearErrorLog frees every buffer, and GetError copies
 * one entry out by index.
 */
namespace Eclr
{
	public struct ErrorMessage
	{
		public uint uErrorNumber;
		public uint uErrorTimeStamp;
		public ushort wErrorInfoType;
		public ushort wErrorModul;
		public unsafe void* pInfo;
	}
	[Eclr.Managed()]
	public enum InfoTypeIdentifiers : ushort
	{
		NoInfoAvailable = 0,
		InfoString = 257,
		TestInfoType1,
		Info2Strings
	}
	public static class ErrorLog
	{
		private static System.Collections.Generic.List<Eclr.ErrorMessage> ErrorList = new System.Collections.Generic.List<Eclr.ErrorMessage>();

		public static unsafe void SetError(ushort errorQualifier, ushort errorIdentifier, ushort uModuleHandle, ushort errorType, void* errorInfo, ushort infoSize)
		{
			Eclr.ErrorMessage message = new Eclr.ErrorMessage();
			// The qualifier fills the high 16 bits and the identifier the low 16, so qualifier 2
			// with identifier 5 gives 0x00020005.
			message.uErrorNumber = ((uint)errorQualifier << 16) | errorIdentifier;
			message.uErrorTimeStamp = Eclr.Environment.GetMicroTickCount();
			message.wErrorInfoType = errorType;
			message.wErrorModul = uModuleHandle;
			// With infoSize 0, pInfo stays null, and the later NativeMemory.Free on that null
			// pointer does nothing.
			if (infoSize != 0)
			{
				message.pInfo = System.Runtime.InteropServices.NativeMemory.Alloc(infoSize);
				Eclr.Helper.Copy(message.pInfo, errorInfo, infoSize);
			}

			lock (Eclr.ErrorLog.ErrorList)
			{
				// The oldest entry's buffer is freed before the entry is removed, so the list
				// always holds the newest 100 records.
				if (Eclr.ErrorLog.ErrorList.Count == Eclr.ErrorLog.GetMaximumErrorListSize())
				{
					System.Runtime.InteropServices.NativeMemory.Free(Eclr.ErrorLog.ErrorList[0].pInfo);
					Eclr.ErrorLog.ErrorList.RemoveAt(0);
				}
				Eclr.ErrorLog.ErrorList.Add(message);
			}
		}
		public static unsafe void SetError(ushort errorQualifier, ushort errorIdentifier, ushort uModuleHandle)
		{
			Eclr.ErrorLog.SetError(errorQualifier, errorIdentifier, uModuleHandle, (ushort)Eclr.InfoTypeIdentifiers.NoInfoAvailable, null, 0);
		}
		public static unsafe void ClearErrorLog()
		{
			lock (Eclr.ErrorLog.ErrorList)
			{
				foreach (Eclr.ErrorMessage message in Eclr.ErrorLog.ErrorList)
				{
					System.Runtime.InteropServices.NativeMemory.Free(message.pInfo);
				}
				Eclr.ErrorLog.ErrorList.Clear();
			}
		}
		public static int GetMaximumErrorListSize()
		{
			return 100;
		}
		public static int GetCurrentNumberOfErrors()
		{
			lock (Eclr.ErrorLog.ErrorList)
			{
				return Eclr.ErrorLog.ErrorList.Count;
			}
		}
		public static int GetError(int nErrorNumber, ref Eclr.ErrorMessage zErrMsg)
		{
			lock (Eclr.ErrorLog.ErrorList)
			{
				if (nErrorNumber < 0 || nErrorNumber >= Eclr.ErrorLog.ErrorList.Count)
				{
					return 0;
				}
				// The copy shares pInfo with the log entry, so that pointer is freed once the
				// entry is evicted or cleared. The method returns 1 here, or 0 for an index
				// outside 0 to Count - 1; index 0 is the oldest entry.
				zErrMsg = Eclr.ErrorLog.ErrorList[nErrorNumber];
			}
			return 1;
		}
	}
}
