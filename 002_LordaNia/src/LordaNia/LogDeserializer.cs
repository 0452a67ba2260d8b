/*
 * Converts values read from log protocol JSON into their C# types. Most methods return their
 * argument unchanged; only the 64-bit ones parse a string.
 */
namespace LordaNia
{
	public class LogDeserializer
	{
	    public static int pop_enum(int param)
	    {
	        return param;
	    }
	    public static sbyte pop_int8(sbyte param)
	    {
	        return param;
	    }
	    public static short pop_int16(short param)
	    {
	        return param;
	    }
	    public static int pop_int32(int param)
	    {
	        return param;
	    }
	    /// <summary>
	    /// 64-bit values arrive as strings and are parsed with long.Parse, so "12" gives 12, while
	    /// non-numeric or out-of-range text throws.
	    /// </summary>
	    public static long pop_int64(string param)
	    {
	        return long.Parse(param);
	    }
	    public static byte pop_uint8(byte param)
	    {
	        return param;
	    }
	    public static ushort pop_uint16(ushort param)
	    {
	        return param;
	    }
	    public static uint pop_uint32(uint param)
	    {
	        return param;
	    }
	    public static ulong pop_uint64(string param)
	    {
	        return ulong.Parse(param);
	    }
	    public static double pop_double(double param)
	    {
	        return param;
	    }
	    public static string pop_string(string param,int len)
	    {
	        return param;
	    }
		/// <summary>
		/// Maps each element through func into a new array of the same length, so an empty input
		/// gives an empty array.
		/// </summary>
		public static T2[] pop_array<T1, T2>(T1[] param, System.Func<T1,T2> func)
		{
			T2[] result = new T2[param.Length];
			for( var i = 0 ; i < param.Length ; i ++ )
			{
				 result[i] = func(param[i]);
			}
			return result;
		}
	}
}
