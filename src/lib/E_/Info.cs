/*
 * Answers type and field layout queries for native runtime handles: a type's TypeCode, its
 * instance fields by index and its size, plus each field's type and byte offset. Field handles
 * returned by GetFieldInfo feed GetTypeInfo and GetOffset.
 */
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
			// Collects instance fields, public and non-public, in whatever order reflection
			// returns them, since reflection promises no order. An index outside the array returns
			// 0.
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
			// The field's address less that of the instance's first byte, where a StrongBox<byte>'s Value lies.
			System.Reflection.Emit.DynamicMethod method = new System.Reflection.Emit.DynamicMethod("GetOffset", typeof(nint), new[] { typeof(object) }, typeof(Eclr.FieldInfo).Module, true);
			System.Reflection.Emit.ILGenerator il = method.GetILGenerator();
			il.Emit(System.Reflection.Emit.OpCodes.Ldarg_0);
			// Unbox yields the address of the boxed data, which is also where
			// StrongBox<byte>.Value, its only field, lies. Struct and class offsets therefore
			// share one origin. The measured instance is created without running any constructor.
			if (field.DeclaringType.IsValueType)
			{
				il.Emit(System.Reflection.Emit.OpCodes.Unbox, field.DeclaringType);
			}
			il.Emit(System.Reflection.Emit.OpCodes.Ldflda, field);
			il.Emit(System.Reflection.Emit.OpCodes.Ldarg_0);
			il.Emit(System.Reflection.Emit.OpCodes.Ldflda, typeof(System.Runtime.CompilerServices.StrongBox<byte>).GetField("Value"));
			il.Emit(System.Reflection.Emit.OpCodes.Sub);
			il.Emit(System.Reflection.Emit.OpCodes.Ret);
			return (int)method.CreateDelegate<System.Func<object, nint>>()(System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(field.DeclaringType));
		}
		private static System.Reflection.FieldInfo FieldOf(nuint rfihndl)
		{
			return System.Reflection.FieldInfo.GetFieldFromHandle(System.RuntimeFieldHandle.FromIntPtr((nint)rfihndl));
		}
	}
}
