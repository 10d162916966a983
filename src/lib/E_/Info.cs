namespace Eclr
{
	public static class TypeInfo
	{
		public static ushort GetType(nuint rtihndl)
		{
			return Eclr.Helper.GetType(rtihndl);
		}
		public static nuint GetFieldInfo(nuint rtihndl, int idx)
		{
			System.Reflection.FieldInfo[] fields = Eclr.Helper.TypeOf(rtihndl).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
			if (idx < 0 || idx >= fields.Length)
			{
				return 0;
			}
			return (nuint)fields[idx].FieldHandle.Value;
		}
		public static int GetSize(nuint rtihndl)
		{
			return System.Runtime.CompilerServices.RuntimeHelpers.SizeOf(System.RuntimeTypeHandle.FromIntPtr((nint)rtihndl));
		}
	}
	public static class FieldInfo
	{
		public static nuint GetTypeInfo(nuint rfihndl)
		{
			return (nuint)Eclr.FieldInfo.FieldOf(rfihndl).FieldType.TypeHandle.Value;
		}
		public static int GetOffset(nuint rfihndl)
		{
			System.Reflection.FieldInfo field = Eclr.FieldInfo.FieldOf(rfihndl);
			return (int)System.Runtime.InteropServices.Marshal.OffsetOf(field.DeclaringType, field.Name);
		}
		private static System.Reflection.FieldInfo FieldOf(nuint rfihndl)
		{
			return System.Reflection.FieldInfo.GetFieldFromHandle(System.RuntimeFieldHandle.FromIntPtr((nint)rfihndl));
		}
	}
}
