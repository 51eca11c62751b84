// Stand-in for the host's path registrar: maps tsPath://REST to REST under the folder that the TSPATH
// environment variable names, else the current folder, read anew on each call.
using System;
using System.IO;

namespace Sage.Configuration
{
	public static class PathRegistrar
	{
		public static string ResolveUrl(string url)
		{
			string root = Environment.GetEnvironmentVariable("TSPATH");
			if (string.IsNullOrEmpty(root))
			{
				root = Directory.GetCurrentDirectory();
			}
			return Path.Combine(root, url.Substring("tsPath://".Length));
		}
	}
}
