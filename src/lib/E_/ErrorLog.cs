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
		public static unsafe void SetError(ushort errorQualifier, ushort errorIdentifier, ushort uModuleHandle, ushort errorType, void* errorInfo, ushort infoSize)
		{
		}
		public static void SetError(ushort errorQualifier, ushort errorIdentifier, ushort uModuleHandle)
		{
		}
		public static void ClearErrorLog()
		{
		}
		public static int GetMaximumErrorListSize()
		{
			return 100;
		}
		public static int GetCurrentNumberOfErrors()
		{
			return 0;
		}
		public static int GetError(int nErrorNumber, ref Eclr.ErrorMessage zErrMsg)
		{
			return 0;
		}
	}
}
