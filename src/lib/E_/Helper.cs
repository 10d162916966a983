namespace Eclr
{
	public static class Helper
	{
		private static object isinst(object o, nuint type)
		{
		    return null;
		}
		private static object castclass(object o, nuint type)
		{
		    return null;
		}
		public static unsafe void Copy(void* dst, void* src, uint size)
		{
			var dp = (byte*)dst;
			var sp = (byte*)src;
			for (uint i = 0; i != size; ++i)
			{
				*dp++ = *sp++;
			}
		}
		public static unsafe void Move(void* dst, void* src, uint size)
		{
			var dp = (byte*)dst;
			var sp = (byte*)src;
			if (dp <= sp)
			{
				Eclr.Helper.Copy(dst, src, size);
				return;
			}
			for (uint i = size; i != 0; --i)
			{
				dp[i - 1] = sp[i - 1];
			}
		}
		public static unsafe void Clear(void* dst, nuint size)
		{
			var dp = (byte*)dst;
			for (uint i = 0; i != (uint)size; ++i)
			{
				*dp++ = 0;
			}
		}
		private static void div0()
		{

		}
		public static void bound()
		{

		}
		private static void stkchk(ushort size)
		{

		}
		private static unsafe void* getbphandler() {
			return (void*) 0;	
		}
		public static ushort GetType(nuint rthndl)
		{
		    return 0;
		}
		public static unsafe void printf(byte* buffer)
		{
			System.Console.Write(Eclr.Helper.ReadString(buffer));
		}
		public static unsafe void ItoS(byte* buffer, byte* format, int value)
		{
		}
		public static unsafe void ItoS(byte* buffer, byte* format, long value)
		{
		}
		public static unsafe void ItoS(byte* buffer, byte* format, int value, ushort type)
		{
		}
		public static unsafe void ItoS(byte* buffer, byte* format, long value, ushort type)
		{
		}
		public static unsafe void FtoS(byte* buffer, byte* format, float value)
		{
		}
		public static unsafe void DtoS(byte* buffer, byte* format, double value)
		{
		}
		public static unsafe int StoI(byte* buffer, byte* format)
		{
		    return 0;
		}
		public static unsafe float StoF(byte* buffer, byte* format)
		{
		    return 0;
		}
		public static unsafe double StoD(byte* buffer, byte* format)
		{
		    return 0;
		}
		public static unsafe float StoF2(byte* buffer, bool* bConversionPerformed)
        {
            return 0;
        }
		public static unsafe double StoD2(byte* buffer, bool* bConversionPerformed)
        {
            return 0;
        }
        public static unsafe byte* StrStr(byte* buffer, byte* search)
        {
			for (; ; ++buffer)
			{
				uint i = 0;
				while (search[i] != 0 && buffer[i] == search[i])
				{
					++i;
				}
				if (search[i] == 0)
				{
					return buffer;
				}
				if (*buffer == 0)
				{
					return null;
				}
			}
        }
        public static bool IsLittleEndian()
        {
            return System.BitConverter.IsLittleEndian;
        }
		public static unsafe int StrCmp(byte* string1, byte* string2)
		{
			while (*string1 != 0 && *string1 == *string2)
			{
				++string1;
				++string2;
			}
			return *string1 - *string2;
		}
		internal static unsafe string ReadString(byte* text)
		{
			return System.Runtime.InteropServices.Marshal.PtrToStringUTF8((nint)text);
		}
		public static void DTNow(ref System.DateTime dateTime)
		{
		}
		public static unsafe void DTtoS(byte* buffer, byte* format, ref System.DateTime dateTime)
		{
		}
		public static ushort GetHandle()
		{
		    return 0;
		}
		public static bool IsEnum(nuint rthndl)
		{
		    return false;
        }
		public static ushort GetEnumUnderlyingType(nuint rthndl)
		{
		    return 0;
        }
	}
}
