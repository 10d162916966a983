/*
 * Declares private object, array and string allocation methods marked InternalCall whose bodies
 * here return null. The private constructor prevents outside instantiation.
 */
namespace Eclr
{
	public sealed class GCHeap
	{
		[Eclr.InternalCall()]
		private static object newobj(nuint type)
		{
		    return null;
		}
		[Eclr.InternalCall()]
		private static object newarr(nuint type, nint num_element)
		{
		    return null;
		}
		[Eclr.InternalCall()]
		private static string newstr(ushort length)
		{
            return null;
        }
		[Eclr.Managed()]
		private GCHeap()
		{
		}
	}
}
