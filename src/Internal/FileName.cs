using System.CodeDom.Compiler;

namespace ValraLin.Resources.Internal
{
	/// <summary>
	/// The available resources
	/// </summary>
	internal enum FileName
	{
		/// <summary>
		/// A list of colors.
		/// </summary>
		Colors,
		
		/// <summary>
		/// A list of companies.
		/// </summary>
		Companies,
		
		/// <summary>
		/// A list of email providers.
		/// </summary>
		EmailProviders,
		
		/// <summary>
		/// A list of first names.
		/// </summary>
		FirstNames,
		
		/// <summary>
		/// A list of last names.
		/// </summary>
		LastNames,
		
		/// <summary>
		/// A list of street extensions.
		/// </summary>
		StreetExtensions,
		
		/// <summary>
		/// A list of any random things.
		/// </summary>
		Things,
		
		/// <summary>
		/// A dictionary of zip codes and cities.
		/// </summary>
		ZipCodes,
		
		/// <summary>
		/// The raw data behind Lorum.
		/// </summary>
		Lorum,
	}
}
