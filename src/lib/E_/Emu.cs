/*
 * Wraps each integer, floating-point, comparison, shift and conversion operation in its own static
 * method, so every operator is reachable as a named call on plain values. Suffixes follow the
 * parameter types: l for long, u for uint, ul for ulong, f for float and d for double. Conversion
 * names pair a source and a target, such as ci4f for int to float. The float math functions
 * compute in double and round back to float. Environment supplies a microsecond tick counter and
 * reports threading as available.
 */
namespace Eclr
{
	public static class Emu
	{
		public static int add(int a, int b)
		{
			return a + b;
		}
		public static long addl(long a, long b)
		{
			return a + b;
		}
		public static int sub(int a, int b)
		{
			return a - b;
		}
		public static long subl(long a, long b)
		{
			return a - b;
		}
		public static int mul(int a, int b)
		{
			return a * b;
		}
		public static uint mulu(uint a, uint b)
		{
			return a * b;
		}
		/// <summary>
		/// Integer division and remainder truncate toward zero and throw DivideByZeroException when
		/// b is 0. For example, div(-7, 2) gives -3 and rem(-7, 2) gives -1, with the remainder
		/// taking the sign of a.
		/// </summary>
		public static int div(int a, int b)
		{
			return a / b;
		}
		public static uint divu(uint a, uint b)
		{
			return a / b;
		}
		public static int rem(int a, int b)
		{
			return a % b;
		}
		public static uint remu(uint a, uint b)
		{
			return a % b;
		}
		public static long divl(long a, long b)
		{
			return a / b;
		}
		public static ulong divul(ulong a, ulong b)
		{
			return a / b;
		}
		public static long reml(long a, long b)
		{
			return a % b;
		}
		public static ulong remul(ulong a, ulong b)
		{
			return a % b;
		}
		public static long mull(long a, long b)
		{
			return a * b;
		}
		public static ulong mulul(ulong a, ulong b)
		{
			return a * b;
		}
		public static int neg(int a)
		{
			return -a;
		}
		public static long negl(long a)
		{
			return -a;
		}
		/// <summary>
		/// C# masks shift counts to the operand width, five bits for 32-bit and six for 64-bit
		/// operands, so shl(1, 33) returns 2 rather than 0.
		/// </summary>
		public static uint shl(uint a, ushort shift)
		{
			return a << shift;
		}
		public static ulong shll(ulong a, ushort shift)
		{
			return a << shift;
		}
		/// <summary>
		/// Signed right shifts copy the sign bit, so shr(-8, 1) is -4. The shru and shrul forms
		/// fill with zeros, so shru(0xFFFFFFF8, 1) is 0x7FFFFFFC.
		/// </summary>
		public static int shr(int a, ushort shift)
		{
			return a >> shift;
		}
		public static long shrl(long a, ushort shift)
		{
			return a >> shift;
		}
		public static uint shru(uint a, ushort shift)
		{
			return a >> shift;
		}
		public static ulong shrul(ulong a, ushort shift)
		{
			return a >> shift;
		}
		public static bool ceq(int a, int b)
		{
			return a == b;
		}
		public static bool ceql(long a, long b)
		{
			return a == b;
		}
		public static bool cgt(int a, int b)
		{
			return a > b;
		}
		/// <summary>
		/// The unsigned forms differ from the signed ones when the top bit is set: cgtu(0xFFFFFFFF,
		/// 0) is true while cgt(-1, 0) is false.
		/// </summary>
		public static bool cgtu(uint a, uint b)
		{
			return a > b;
		}
		public static bool cgtl(long a, long b)
		{
			return a > b;
		}
		public static bool cgtul(ulong a, ulong b)
		{
			return a > b;
		}
		public static bool clt(int a, int b)
		{
			return a < b;
		}
		public static bool cltu(uint a, uint b)
		{
			return a < b;
		}
		public static bool cltl(long a, long b)
		{
			return a < b;
		}
		public static bool cltul(ulong a, ulong b)
		{
			return a < b;
		}
		public static float addf(float a, float b)
		{
			return a + b;
		}
		public static float subf(float a, float b)
		{
			return a - b;
		}
		public static float mulf(float a, float b)
		{
			return a * b;
		}
		/// <summary>
		/// Floating-point division by zero raises no exception. It yields an infinity, or NaN for
		/// 0/0.
		/// </summary>
		public static float divf(float a, float b)
		{
			return a / b;
		}
		public static float remf(float a, float b)
		{
			return a % b;
		}
		public static float negf(float a)
		{
			return -a;
		}
		public static double addd(double a, double b)
		{
			return a + b;
		}
		public static double subd(double a, double b)
		{
			return a - b;
		}
		public static double muld(double a, double b)
		{
			return a * b;
		}
		public static double divd(double a, double b)
		{
			return a / b;
		}
		public static double remd(double a, double b)
		{
			return a % b;
		}
		public static double negd(double a)
		{
			return -a;
		}
		/// <summary>
		/// Every comparison involving NaN is false, so ceqf, cgtf and cltf all return false when
		/// either operand is NaN.
		/// </summary>
		public static bool ceqf(float a, float b)
		{
			return a == b;
		}
		public static bool cgtf(float a, float b)
		{
			return a > b;
		}
		public static bool cltf(float a, float b)
		{
			return a < b;
		}
		public static bool ceqd(double a, double b)
		{
			return a == b;
		}
		public static bool cgtd(double a, double b)
		{
			return a > b;
		}
		public static bool cltd(double a, double b)
		{
			return a < b;
		}
		public static float ci4f(int a)
		{
			return (float)a;
		}
		public static float cu4f(uint a)
		{
			return (float)a;
		}
		public static float ci8f(long a)
		{
			return (float)a;
		}
		public static float cu8f(ulong a)
		{
			return (float)a;
		}
		public static int cfi4(float a)
		{
			return (int)a;
		}
		public static uint cfu4(float a)
		{
			return (uint)a;
		}
		public static long cfi8(float a)
		{
			return (long)a;
		}
		public static ulong cfu8(float a)
		{
			return (ulong)a;
		}
		public static double ci4d(int a)
		{
			return (double)a;
		}
		public static double cu4d(uint a)
		{
			return (double)a;
		}
		public static double ci8d(long a)
		{
			return (double)a;
		}
		public static double cu8d(ulong a)
		{
			return (double)a;
		}
		public static int cdi4(double a)
		{
			return (int)a;
		}
		public static uint cdu4(double a)
		{
			return (uint)a;
		}
		public static long cdi8(double a)
		{
			return (long)a;
		}
		public static ulong cdu8(double a)
		{
			return (ulong)a;
		}
		/// <summary>
		/// Widening float to double is exact. In the other direction, cdf rounds to the nearest
		/// float, and doubles beyond float's range become infinities.
		/// </summary>
		public static double cfd(float a)
		{
			return System.Convert.ToDouble(a);
		}
		public static float cdf(double a)
		{
			return System.Convert.ToSingle(a);
		}
		public static float Sin(float a)
		{
			return System.Convert.ToSingle(System.Math.Sin(a));
		}
		public static float Cos(float a)
		{
			return System.Convert.ToSingle(System.Math.Cos(a));
		}
		public static float Tan(float a)
		{
			return System.Convert.ToSingle(System.Math.Tan(a));
		}
		public static float Asin(float a)
		{
			return System.Convert.ToSingle(System.Math.Asin(a));
		}
		public static float Acos(float a)
		{
			return System.Convert.ToSingle(System.Math.Acos(a));
		}
		public static float Atan(float a)
		{
			return System.Convert.ToSingle(System.Math.Atan(a));
		}
		public static float Exp(float a)
		{
			return System.Convert.ToSingle(System.Math.Exp(a));
		}
		public static float Log(float a)
		{
			return System.Convert.ToSingle(System.Math.Log(a));
		}
		public static float Log10(float a)
		{
			return System.Convert.ToSingle(System.Math.Log10(a));
		}
		public static float Sqrt(float a)
		{
			return System.Convert.ToSingle(System.Math.Sqrt(a));
		}
		public static float Pow(float a, float b)
		{
			return System.Convert.ToSingle(System.Math.Pow(a, b));
		}
		/// <summary>
		/// The integer exponent is widened to double before Math.Pow, so PowI4(2, -1) gives 0.5.
		/// </summary>
		public static float PowU4(float a, uint b)
		{
			return System.Convert.ToSingle(System.Math.Pow(a, b));
		}
		public static float PowI4(float a, int b)
		{
			return System.Convert.ToSingle(System.Math.Pow(a, b));
		}
		/// <summary>
		/// The product is formed in double, and adding 0.5 before the truncating cast rounds
		/// non-negative results half up. For example, U4mulF(10, 0.25f) is 2.5 + 0.5 = 3.0, which
		/// gives 3.
		/// </summary>
		public static uint U4mulF(uint a, float b)
		{
			return (uint)(a * System.Convert.ToDouble(b) + 0.5);
		}
		/// <summary>
		/// Uses the same rounding as U4mulF: U4divF(7, 2f) is 3.5 + 0.5 = 4.0, which gives 4.
		/// </summary>
		public static uint U4divF(uint a, float b)
		{
			return (uint)(a / System.Convert.ToDouble(b) + 0.5);
		}
	}
	public static class Environment
	{
		/// <summary>
		/// DateTime ticks are 100-nanosecond units, so dividing by 10 gives microseconds. The uint
		/// cast keeps only the low 32 bits, so the count wraps about every 71.6 minutes. Because it
		/// follows local wall-clock time, it can also jump when the clock changes.
		/// </summary>
		public static uint GetMicroTickCount()
		{
			return (uint)(System.DateTime.Now.Ticks / 10L);
		}
		public static bool IsThreading()
		{
			return true;
		}
	}
}
