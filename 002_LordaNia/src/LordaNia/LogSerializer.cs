/*
 * Prepares values for log protocol JSON as the mirror of LogDeserializer. Most methods pass values
 * through, and 64-bit integers are written as strings so that the deserializer can parse them
 * back.
 */
namespace LordaNia
{
	public class LogSerializer
	{
	    public static int push_enum(int param)
	    {
	        return param;
	    }
	    public static sbyte push_int8(sbyte param)
	    {
	        return param;
	    }
	    public static short push_int16(short param)
	    {
	        return param;
	    }
	    public static int push_int32(int param)
	    {
	        return param;
	    }
	    /// <summary>
	    /// long.MaxValue becomes "9223372036854775807", which LogDeserializer.pop_int64 parses back
	    /// to the same value.
	    /// </summary>
	    public static string push_int64(long param)
	    {
	        return param.ToString();
	    }
	    public static byte push_uint8(byte param)
	    {
	        return param;
	    }
	    public static ushort push_uint16(ushort param)
	    {
	        return param;
	    }
	    public static uint push_uint32(uint param)
	    {
	        return param;
	    }
	    public static string push_uint64(ulong param)
	    {
	        return param.ToString();
	    }
	    public static double push_double(double param)
	    {
	        return param;
	    }
	    public static string push_string(string param,int len)
	    {
	        return param;
	    }
		/// <summary>
		/// Uses the same element-by-element mapping as pop_array and returns a new array of equal
		/// length.
		/// </summary>
		public static T2[] push_array<T1, T2>(T1[] param, System.Func<T1,T2> func)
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
