/*
 * Converts UTF-8 text to and from Base64. Either method returns its input unchanged if the
 * conversion throws.
 */
using UnityEngine;
using System.Text;


	public class Base64
	{
	    public static string EncodeBase64(string source)
	    {
	        System.Text.Encoding encode = System.Text.Encoding.UTF8;
			string result ;
	        byte[] bytes = encode.GetBytes(source);
	        try
	        {
                result = System.Convert.ToBase64String(bytes);
	        }
	        catch
	        {
	            result = source;
	        }
	        return result;
	    }
	 
	    public static string DecodeBase64(string result)
	    {
	        string source = string.Empty;
	        System.Text.Encoding encode = System.Text.Encoding.UTF8;
	        try
	        {
	            // Input that is not valid Base64 throws FormatException, for example "abc", whose
	            // length is not a multiple of 4. That exception is caught, so the string comes
	            // back as-is.
	            byte[] bytes = System.Convert.FromBase64String(result);
                source = encode.GetString(bytes);
	        }
	        catch
	        {
	            source = result;
	        }
	        return source;
	    }
	}
