/*
 * Builds a string by XORing each character with an integer key, keeping the low 16 bits, but only
 * when called from its own assembly; other callers get null.
 */
using System.Linq;
using System.Reflection;
using System.Text;

internal class Module1
{
	public static string SERT(string text, int key)
	{
	    if (Assembly.GetExecutingAssembly().FullName == Assembly.GetCallingAssembly().FullName)
	    {
	        var s = new StringBuilder();

	        int i = 0;

		    while (i < text.Length)
	        {
	            s.Append((char)(text[i] ^ key));

	            i++;
	        }

	        return s.ToString();
	    }

	    return null;
	}
}
