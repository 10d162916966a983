/*
 * Declares the marker attributes and one overridable hook class for the Eclr namespace. Every
 * attribute constructor has an empty body and no attribute stores a field. Each attribute
 * therefore conveys information only through its type, its arguments as recorded in metadata, and
 * the targets its AttributeUsage allows. For example, File places ArrayShape on a static array
 * with the single length File.nFileSlot. DcgNonGeneric supplies default virtual Prolog, Change and
 * Epilog members for subclasses to override.
 */
namespace Eclr
{
	/// <summary>
	/// Eight overloads take one to eight uint arguments, in order l0 to l7. The constructors keep
	/// none of them, so any reader must take the values from the attribute's metadata.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Field)]
	[Eclr.Skip()]
	public class ArrayShapeAttribute : System.Attribute
	{
		public ArrayShapeAttribute(uint l0)
		{
		}
		public ArrayShapeAttribute(uint l0, uint l1)
		{
		}
		public ArrayShapeAttribute(uint l0, uint l1, uint l2)
		{
		}
		public ArrayShapeAttribute(uint l0, uint l1, uint l2, uint l3)
		{
		}
		public ArrayShapeAttribute(uint l0, uint l1, uint l2, uint l3, uint l4)
		{
		}
		public ArrayShapeAttribute(uint l0, uint l1, uint l2, uint l3, uint l4, uint l5)
		{
		}
		public ArrayShapeAttribute(uint l0, uint l1, uint l2, uint l3, uint l4, uint l5, uint l6)
		{
		}
		public ArrayShapeAttribute(uint l0, uint l1, uint l2, uint l3, uint l4, uint l5, uint l6, uint l7)
		{
		}
	}
	[System.AttributeUsage(System.AttributeTargets.Assembly)]
	[Eclr.Skip()]
	public class CorlibAttribute : System.Attribute
	{
		public CorlibAttribute()
		{
		}
	}
	/// <summary>
	/// Prolog returns true unless overridden, while Change and Epilog do nothing. A subclass
	/// overrides only the members it needs, and each member receives an object argument.
	/// </summary>
	public class DcgNonGeneric
	{
		[Eclr.Managed()]
		public DcgNonGeneric()
		{
		}
		public virtual bool Prolog(object o)
		{
			return true;
		}
		public virtual void Change(object o)
		{
		}
		public virtual void Epilog(object o)
		{
		}
	}
	[System.AttributeUsage(System.AttributeTargets.Field, AllowMultiple = false)]
	[Eclr.Managed()]
	public class DefaultValueAttribute : System.Attribute
	{
		public DefaultValueAttribute()
		{
		}
	}
	[Eclr.Skip()]
	[System.AttributeUsage(System.AttributeTargets.Method)]
	public class ExportAttribute : System.Attribute
	{
		public ExportAttribute()
		{
		}
	}
	[Eclr.Skip()]
	[System.AttributeUsage(System.AttributeTargets.Method)]
	public class InternalCallAttribute : System.Attribute
	{
		public InternalCallAttribute()
		{
		}
	}
	/// <summary>
	/// Managed is allowed on nearly every target kind, including constructors, properties and
	/// delegates. Native, by contrast, is limited to assemblies, types and methods.
	/// </summary>
	[Eclr.Skip()]
	[System.AttributeUsage(System.AttributeTargets.Assembly | System.AttributeTargets.Class | System.AttributeTargets.Struct | System.AttributeTargets.Enum | System.AttributeTargets.Constructor | System.AttributeTargets.Method | System.AttributeTargets.Property | System.AttributeTargets.Field | System.AttributeTargets.Interface | System.AttributeTargets.Delegate)]
	public class ManagedAttribute : System.Attribute
	{
		public ManagedAttribute()
		{
		}
	}
	[System.AttributeUsage(System.AttributeTargets.Assembly | System.AttributeTargets.Class | System.AttributeTargets.Struct | System.AttributeTargets.Enum | System.AttributeTargets.Method)]
	[Eclr.Skip()]
	public class NativeAttribute : System.Attribute
	{
		public NativeAttribute()
		{
		}
	}
	[Eclr.Skip()]
	[System.AttributeUsage(System.AttributeTargets.Field)]
	public class OPCAttribute : System.Attribute
	{
		public OPCAttribute()
		{
		}
	}
	[Eclr.Skip()]
	[System.AttributeUsage(System.AttributeTargets.Field)]
	public class ReadOnlyAttribute : System.Attribute
	{
		public ReadOnlyAttribute()
		{
		}
	}
	[Eclr.Skip()]
	[System.AttributeUsage(System.AttributeTargets.Field)]
	public class RetainAttribute : System.Attribute
	{
		public RetainAttribute()
		{
		}
	}
	/// <summary>
	/// Skip can mark assemblies, classes, structs, methods and fields, and it is applied to most of
	/// the attribute types in this file.
	/// </summary>
	[Eclr.Skip()]
	[System.AttributeUsage(System.AttributeTargets.Assembly | System.AttributeTargets.Class | System.AttributeTargets.Struct | System.AttributeTargets.Method | System.AttributeTargets.Field)]
	public class SkipAttribute : System.Attribute
	{
		public SkipAttribute()
		{
		}
	}
}
