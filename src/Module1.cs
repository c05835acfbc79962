/*
 * Builds a string by XORing each character with an integer key, keeping the low 16 bits, but only
 * when called from its own assembly; other callers get null.
 */
using System.Linq;
using System.Reflection;
using System.Text;

internal class Module1
{
	public static string SERT(string e, int n)
	{
	    if (Assembly.GetExecutingAssembly().FullName == Assembly.GetCallingAssembly().FullName)
	    {
	        var s = new StringBuilder();

	        var x = e;

	        int i = default;

	        char y = default;

		    while (i < x.Length)
	        {
	            y = x[i];
	            s.Append(((char)((int)(y ^ n))));

	            i++;
	        }

	        return s.ToString();
	    }

	    return default(string);
	}
}
