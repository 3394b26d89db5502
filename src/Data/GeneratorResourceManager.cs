/*
 * Reads a text file embedded in this assembly, picked by country code and resource kind, and
 * yields it line by line. List and Array collect the same sequence eagerly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using ValraLin.Resources.Geographic;
using ValraLin.Resources.Internal;

namespace ValraLin.Resources.Data
{
	internal static class GeneratorResourceManager
	{
		internal static List<string> List(FileName filename, CountryCode2 iso2) => Get(filename, iso2).ToList();

		internal static string[] Array(FileName filename, CountryCode2 iso2) => Get(filename, iso2).ToArray();

		/// <summary>
		/// As an iterator, this opens the stream and throws on a missing resource only when
		/// enumeration starts, not when called.
		/// </summary>
		public static IEnumerable<string> Get(FileName filename, CountryCode2 iso2)
		{
			var assembly = Assembly.GetAssembly(typeof(GeneratorResourceManager));
			// For example, FileName.Colors gives "ValraLin.Resources.Data.{iso2}.Colors.txt".
			var fn = $"{typeof(GeneratorResourceManager).Namespace}.{iso2}.{filename}.txt";

			using (var stream = assembly.GetManifestResourceStream(fn))
			{
				if (stream == null)
				{
					// The message lists every embedded resource name, then the name that was
					// requested.
					var info = new StringBuilder();
					
					info.AppendLine("Found");
					
					foreach (var name in assembly.GetManifestResourceNames())
					{
						info.AppendLine(name);
					}
					
					info.AppendLine("Missing");
					info.AppendLine(fn);
					
					throw new MissingManifestResourceException(info.ToString());
				}

				using (var reader = new StreamReader(stream))
				{
					// The loop stops when ReadLine returns null at end of stream.
					while (reader.ReadLine() is { } line)
					{
						yield return line;
					}
				}
			}
		}
	}
}
