namespace Eclr
{
	public static class TypeInfo
	{
		public static ushort GetType(nuint rtihndl)
		{
		    return 0;
		}
		public static nuint GetFieldInfo(nuint rtihndl, int idx)
		{
		    return 0;
		}
		public static int GetSize(nuint rtihndl)
		{
		    return 0;
		}
	}
	public static class FieldInfo
	{
		public static nuint GetTypeInfo(nuint rfihndl)
		{
		    return 0;
		}
		public static int GetOffset(nuint rfihndl)
		{
		    return 0;
		}
	}
}
