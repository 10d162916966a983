/*
 * Supplies byte-level memory helpers, C-style routines over NUL-terminated UTF-8 strings, and
 * number and date formatting and parsing. Text comes in through ReadString and goes out through
 * WriteString, which formats with the invariant culture. TypeOf turns a native type handle into a
 * Type for the type queries.
 */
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
			// Forward copying is safe under overlap when dst is at or before src, since each
			// source byte is read before it can be overwritten. Otherwise the copy runs backward.
			// For example, with src p, dst p+1 and size 3, it copies p[2] to p[3], then p[1] to
			// p[2], then p[0] to p[1].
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
		/// <summary>
		/// Returns the TypeCode number of the handle's type, such as 9 for Int32. ItoS and
		/// GetEnumUnderlyingType use the same numbering.
		/// </summary>
		public static ushort GetType(nuint rthndl)
		{
			return (ushort)System.Type.GetTypeCode(Eclr.Helper.TypeOf(rthndl));
		}
		public static unsafe void printf(byte* buffer)
		{
			System.Console.Write(Eclr.Helper.ReadString(buffer));
		}
		public static unsafe void ItoS(byte* buffer, byte* format, int value)
		{
			Eclr.Helper.WriteString(buffer, format, value);
		}
		public static unsafe void ItoS(byte* buffer, byte* format, long value)
		{
			Eclr.Helper.WriteString(buffer, format, value);
		}
		public static unsafe void ItoS(byte* buffer, byte* format, int value, ushort type)
		{
			Eclr.Helper.ItoS(buffer, format, (long)value, type);
		}
		public static unsafe void ItoS(byte* buffer, byte* format, long value, ushort type)
		{
			// Narrowing to the named type makes formats like X print at that width. Value -1 with
			// UInt16 and format X gives FFFF. Int64 or any unlisted code keeps the long, giving
			// FFFFFFFFFFFFFFFF.
			System.IFormattable number = (System.TypeCode)type switch
			{
				System.TypeCode.SByte => (sbyte)value,
				System.TypeCode.Byte => (byte)value,
				System.TypeCode.Int16 => (short)value,
				System.TypeCode.UInt16 => (ushort)value,
				System.TypeCode.Int32 => (int)value,
				System.TypeCode.UInt32 => (uint)value,
				System.TypeCode.UInt64 => (ulong)value,
				_ => value
			};
			Eclr.Helper.WriteString(buffer, format, number);
		}
		public static unsafe void FtoS(byte* buffer, byte* format, float value)
		{
			Eclr.Helper.WriteString(buffer, format, value);
		}
		public static unsafe void DtoS(byte* buffer, byte* format, double value)
		{
			Eclr.Helper.WriteString(buffer, format, value);
		}
		public static unsafe int StoI(byte* buffer, byte* format)
		{
			// Format X or x parses hexadecimal digits without a 0x prefix, so ff gives 255. Any
			// parse failure leaves the result at 0.
			var style = Eclr.Helper.ReadString(format) is "X" or "x" ? System.Globalization.NumberStyles.HexNumber : System.Globalization.NumberStyles.Integer;
			int.TryParse(Eclr.Helper.ReadString(buffer), style, System.Globalization.CultureInfo.InvariantCulture, out int result);
			return result;
		}
		public static unsafe float StoF(byte* buffer, byte* format)
		{
			bool performed;
			// The format is ignored and the success flag is discarded, so unparsable text returns
			// 0.
			return Eclr.Helper.StoF2(buffer, &performed);
		}
		public static unsafe double StoD(byte* buffer, byte* format)
		{
			bool performed;
			return Eclr.Helper.StoD2(buffer, &performed);
		}
		public static unsafe float StoF2(byte* buffer, bool* bConversionPerformed)
        {
			*bConversionPerformed = float.TryParse(Eclr.Helper.ReadString(buffer), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float result);
			return result;
        }
		public static unsafe double StoD2(byte* buffer, bool* bConversionPerformed)
        {
			*bConversionPerformed = double.TryParse(Eclr.Helper.ReadString(buffer), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double result);
			return result;
        }
        public static unsafe byte* StrStr(byte* buffer, byte* search)
        {
			// Tries each start position in turn and returns the first match; for example,
			// searching abcab for ca returns buffer + 2. An empty search returns buffer at once,
			// and reaching the buffer's terminator without a match returns null.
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
			// Bytes compare as unsigned values, and the result is the difference at the first
			// mismatch. For example, ab against ac gives -1, and 0 means the strings are equal.
			return *string1 - *string2;
		}
		internal static unsafe string ReadString(byte* text)
		{
			return System.Runtime.InteropServices.Marshal.PtrToStringUTF8((nint)text);
		}
		private static unsafe void WriteString(byte* buffer, byte* format, System.IFormattable value)
		{
			// The caller must provide room for the formatted UTF-8 text plus one terminating zero
			// byte.
			byte[] text = System.Text.Encoding.UTF8.GetBytes(value.ToString(Eclr.Helper.ReadString(format), System.Globalization.CultureInfo.InvariantCulture));
			System.Runtime.InteropServices.Marshal.Copy(text, 0, (nint)buffer, text.Length);
			buffer[text.Length] = 0;
		}
		public static void DTNow(ref System.DateTime dateTime)
		{
			dateTime = System.DateTime.Now;
		}
		public static unsafe void DTtoS(byte* buffer, byte* format, ref System.DateTime dateTime)
		{
			Eclr.Helper.WriteString(buffer, format, dateTime);
		}
		public static ushort GetHandle()
		{
		    return 0;
		}
		public static bool IsEnum(nuint rthndl)
		{
			return Eclr.Helper.TypeOf(rthndl).IsEnum;
        }
		public static ushort GetEnumUnderlyingType(nuint rthndl)
		{
			return (ushort)System.Type.GetTypeCode(Eclr.Helper.TypeOf(rthndl).GetEnumUnderlyingType());
        }
		internal static System.Type TypeOf(nuint rthndl)
		{
			// rthndl is a native runtime type handle, converted back through
			// RuntimeTypeHandle.FromIntPtr.
			return System.Type.GetTypeFromHandle(System.RuntimeTypeHandle.FromIntPtr((nint)rthndl));
		}
	}
}
