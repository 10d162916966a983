/*
 * Checks the type-handle queries against the runtime's own layout: sizes, field offsets, field
 * types as TypeCode numbers, and enum detection. Handles are the raw RuntimeTypeHandle values
 * taken as nuint.
 */
namespace Eclr.Tests
{
	public class TypeInfoTests
	{
		public struct Rec
		{
			public byte a;
			public int b;
			public double c;
		}

		public struct Flags
		{
			public bool a;
			public char b;
		}

		public class Node
		{
			public int a;
			public long b;
		}

		public enum Small : ushort
		{
			One = 1
		}

		private static nuint HandleOf(System.Type type)
		{
			return (nuint)type.TypeHandle.Value;
		}

		[Xunit.Fact]
		public void DescribesAStructAndItsFields()
		{
			nuint rec = HandleOf(typeof(Rec));
			Xunit.Assert.Equal(16, Eclr.TypeInfo.GetSize(rec));
			Xunit.Assert.Equal(8, Eclr.TypeInfo.GetSize(HandleOf(typeof(long))));
			// Alignment puts the byte at 0, the int at 4 and the double at 8, for 16 bytes in all.
			int[] offsets = { 0, 4, 8 };
			// These are the TypeCode values of Byte, Int32 and Double.
			ushort[] codes = { 6, 9, 14 };
			for (int i = 0; i < 3; ++i)
			{
				nuint field = Eclr.TypeInfo.GetFieldInfo(rec, i);
				Xunit.Assert.Equal(offsets[i], Eclr.FieldInfo.GetOffset(field));
				Xunit.Assert.Equal(codes[i], Eclr.TypeInfo.GetType(Eclr.FieldInfo.GetTypeInfo(field)));
			}
			Xunit.Assert.Equal(HandleOf(typeof(int)), Eclr.FieldInfo.GetTypeInfo(Eclr.TypeInfo.GetFieldInfo(rec, 1)));
			// An index past the last field yields 0.
			Xunit.Assert.Equal(0u, Eclr.TypeInfo.GetFieldInfo(rec, 3));
			// 18 is TypeCode.String.
			Xunit.Assert.Equal(18, Eclr.Helper.GetType(HandleOf(typeof(string))));
		}

		[Xunit.Fact]
		public void GivesManagedOffsetsOfClassAndNonBlittableFields()
		{
			// The char follows the one-byte bool at offset 2, its own alignment.
			Xunit.Assert.Equal(2, Eclr.FieldInfo.GetOffset(Eclr.TypeInfo.GetFieldInfo(HandleOf(typeof(Flags)), 1)));
			// In a class the runtime lays out the fields itself, and here a is expected at 8,
			// after the long.
			Xunit.Assert.Equal(8, Eclr.FieldInfo.GetOffset(Eclr.TypeInfo.GetFieldInfo(HandleOf(typeof(Node)), 0)));
		}

		[Xunit.Fact]
		public void TellsEnumsAndTheirUnderlyingType()
		{
			Xunit.Assert.True(Eclr.Helper.IsEnum(HandleOf(typeof(Small))));
			Xunit.Assert.False(Eclr.Helper.IsEnum(HandleOf(typeof(ushort))));
			// 8 is TypeCode.UInt16, the enum's underlying type.
			Xunit.Assert.Equal(8, Eclr.Helper.GetEnumUnderlyingType(HandleOf(typeof(Small))));
		}
	}
}
