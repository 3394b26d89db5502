/*
 * Low-level random primitives behind Generator and Repository. Apart from General.Scramble, they
 * all draw from the shared Rnd. The character-set constants feed RandomText, which builds a string
 * one character at a time. Passwords, phone numbers, IP and MAC addresses, ISBNs, dates and lorem
 * text are built from GenNext and RandomText. Country-specific formats are chosen by a switch on
 * CountryCode2, with fixed fallbacks for other codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ValraLin.NetCore.Extensions;
using ValraLin.Resources.Internal;

namespace ValraLin.Resources
{
    internal static class InternalGenerator
    {
        /// <summary>
        /// Shared instance with an internal setter, so a seeded Random can be swapped in for
        /// repeatable output; System.Random is not thread-safe.
        /// </summary>
        internal static Random Rnd { get; set; } = new Random();
        internal const string Numbers = "0123456789";
        internal const string Hexnumbers = "0123456789ABCDEF";
        internal const string Letters = "ABCDEFGHIJKLMNOPQRSTUVWXZ";
        internal const string Lower = "abcdefghijkmnopqrstuvwxyz";
        internal const string Alpha = "abcdefghijkmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXZ0123456789";
        internal const string Nonalpha = "!@#$%^&*()_-+=[{]};:<>./?";

        internal static int GenNext() => Rnd.Next();

        /// <summary>
        /// The upper bound is exclusive, so GenNext(10) returns 0 to 9; a negative max throws.
        /// </summary>
        internal static int GenNext(int max) => Rnd.Next(max);

        /// <summary>
        /// Min is inclusive and max exclusive; a min greater than max throws.
        /// </summary>
        internal static int GenNext(int min, int max) => Rnd.Next(min, max);

        public static string Password(int length, int nonalphalength)
        {
            if (length <= 0 || nonalphalength < 0)
            {
                throw new ArgumentOutOfRangeException();
            }

            if (nonalphalength > length)
            {
                // Capping nonalphalength keeps length - nonalphalength from going negative, so an
                // all-symbol password is possible.
                nonalphalength = length;
            }

            // Example: Password(12, 4) joins 8 Alpha characters and 4 Nonalpha characters, then
            // Scramble reorders them.
            return General.Scramble(RandomText(Alpha, length - nonalphalength, false) + RandomText(Nonalpha, nonalphalength, false));
        }

        public static string Initials(string firstname)
        {
            // An empty name yields a random capital letter; a null name throws on .Length.
            return firstname.Length <= 0
                       ? RandomText(Letters, 1)
                       : firstname.Substring(0, 1).ToUpper();
        }

        public static string PhoneNumber(CountryCode2 iso2)
        {
            switch (iso2)
            {
                case CountryCode2.NL:
                    // NL
                    return $"+31 {GenNext(10, 89)} {GenNext(100, 999)} {GenNext(1000, 9999)}";

                case CountryCode2.BE:
                    // BE
                    return $"+32 {GenNext(2, 99)} {GenNext(10, 99)} {GenNext(10, 99)} {GenNext(10, 99)}";

                case CountryCode2.US:
                    // US
                    return $"+1 {GenNext(100, 999)} {GenNext(100, 999)} {GenNext(1000, 9999)}";

                // Codes without a format get the fixed text "0000".
                default:
                    return "0000";
            }
        }

        public static string MobileNumber(CountryCode2 iso2)
        {
            switch (iso2)
            {
                case CountryCode2.NL:
                    // NL
                    return $"+31 6 {GenNext(1000, 9999)} {GenNext(1000, 9999)}";

                case CountryCode2.BE:
                    // BE
                    return $"+32 {GenNext(470, 499)} {GenNext(10, 99)} {GenNext(10, 99)} {GenNext(10, 99)}";

                case CountryCode2.US:
                    // US
                    return $"+1 {GenNext(100, 999)} {GenNext(100, 999)} {GenNext(1000, 9999)}";
                default:
                    return "0000";
            }
        }

        public static string Username(string name)
        {
            // Get max first 6 letters, ascii only
            name = name.OnlyAscii();
            // If name is longer than 6 the first 6 letters
            if (name.Length > 6)
            {
                name = name.Substring(0, 6);
            }

            // Add some randomness
            name += Generator.HexNumber(10, true);
            // At most 6 name characters plus 10 hex characters is always at least 10 long, so the
            // Substring cannot throw. For example, "VriesJan" becomes "VriesJ" plus 4 hex
            // characters, and an empty name gives 10 hex characters.
            return name.Substring(0, 10);
        }

        internal static string Country(CountryCode2 iso2)
        {
            switch (iso2)
            {
                case CountryCode2.NL: return "Nederland";
                case CountryCode2.BE: return "België";
                case CountryCode2.US: return "United States of America";
                default: return "Niemandsland";
            }
        }

        public static string Prefix(CountryCode2 iso2)
        {
            string[] prefixes;
            if (new[] { CountryCode2.NL, CountryCode2.BE, CountryCode2.US }.Contains(iso2))
            {
                prefixes = new[] { "dr.", "mr.", "ir.", "drs.", "ing.", "prof." };
            }
            else
            {
                prefixes = new[] { string.Empty };
            }

            // With six prefixes, index ranges from 0 to 89 and only 0 to 5 select one, a 1-in-15
            // chance. For other codes the array holds only an empty string, so the result is
            // always empty.
            var index = GenNext(0, prefixes.Length * 15);
            return index < prefixes.Length ? prefixes[index] : string.Empty;
        }

        public static string Suffix(CountryCode2 iso2)
        {
            string[] suffixes;
            if (new[] { CountryCode2.NL, CountryCode2.BE, CountryCode2.US }.Contains(iso2))
            {
                suffixes = new[] { "BSc", "BA", "MSc", "MA", "RA", "RC" };
            }
            else
            {
                suffixes = new[] { string.Empty };
            }

            // With six suffixes, index ranges from 0 to 179, so a suffix is chosen with a 1-in-30
            // chance.
            var index = GenNext(0, suffixes.Length * 30);
            return index < suffixes.Length ? suffixes[index] : string.Empty;
        }

        /// <summary>
        /// Each overload fills the next missing octet with GenNext(1, 254), which is 1 to 253,
        /// until all four are set.
        /// </summary>
        public static string IpAddressV4() => IpAddressV4(GenNext(1, 254));

        public static string IpAddressV4(int n1) => IpAddressV4(n1, GenNext(1, 254));

        public static string IpAddressV4(int n1, int n2) => IpAddressV4(n1, n2, GenNext(1, 254));

        public static string IpAddressV4(int n1, int n2, int n3) => IpAddressV4(n1, n2, n3, GenNext(1, 254));

        public static string IpAddressV4(int n1, int n2, int n3, int n4)
        {
            // Octets supplied by the caller pass through MinMax with bounds 1 to 254 for the first
            // octet and 0 to 254 for the rest. Network passes 0 and 1 as the last two octets for
            // its gateway.
            n1 = n1.MinMax(1, 254);
            n2 = n2.MinMax(0, 254);
            n3 = n3.MinMax(0, 254);
            n4 = n4.MinMax(0, 254);
            return $"{n1}.{n2}.{n3}.{n4}";
        }

        /// <summary>
        /// 32 hex characters fill exactly the 32 placeholders in eight groups of four, so nothing
        /// is cut off.
        /// </summary>
        public static string IpAddressV6() => General.FormattedString("####:####:####:####:####:####:####:####", Generator.HexNumber(32));

        public static string Mac()
        {
            // The 12 hex characters split into six pairs joined by colons, so "0A1B2C3D4E5F"
            // becomes "0A:1B:2C:3D:4E:5F".
            var output = Generator.HexNumber(12, true);
            var result = new StringBuilder();
            for (var i = 0; i < 6; i++)
            {
                if (i > 0)
                {
                    result.Append(":");
                }

                result.Append(output.Substring(i * 2, 2));
            }

            return result.ToString();
        }

        public static string ISBN()
        {
            // The segments hold 3 + 2 + 3 + 4 = 12 digits, the length ControleIsbn13 requires, so
            // the check is never "E".
            var isbn = $"{GenNext(100, 999)}-{GenNext(10, 99)}-{GenNext(100, 999)}-{GenNext(1000, 9999)}";
            var check = General.ControleIsbn13(isbn);

            return $"{isbn}-{check}";
        }

        public static DateTime Date(DateTime minDate, DateTime maxDate)
        {
            // The Abs means a reversed range counts days forward from the earlier date.
            var range = Math.Abs((maxDate - minDate).Days);
            // .Date drops the time of day, and GenNext(range) adds 0 to range - 1 days. When both
            // dates fall on the same day, range is 0, Random.Next(0) returns 0, and the result is
            // that day.
            return (minDate < maxDate ? minDate : maxDate).Date.AddDays(GenNext(range));
        }

        public static string RandomText(string source = "RANDOM", int length = 4, bool skipfirst = false)
        {
            // result
            if (length <= 0 || string.IsNullOrEmpty(source))
            {
                return string.Empty;
            }

            // A one-character source leaves nothing to draw from once index 0 is skipped.
            if ((source.Length == 1) && skipfirst)
            {
                return string.Empty;
            }

            // string builder
            var result = new StringBuilder();
            // source generate loop
            for (var i = 0; i < length; i++)
            {
                if ((i == 0) && skipfirst)
                {
                    // Drawing from index 1 up to the length skips the first source character, for
                    // example '0' in Numbers.
                    result.Append(source.Substring(GenNext(1, source.Length), 1));
                }
                else
                {
                    result.Append(source.Substring(GenNext(0, source.Length), 1));
                }
            }

            // result
            return result.ToString();
        }

        public static string LoremIpsum(int length = 5)
        {
            // result
            if (length <= 0)
            {
                return string.Empty;
            }

            // resulting strings
            var result = new List<string> { "Lorem", "ipsum", "dolor", "sit", "amet" };

            // container is our data
            string[] loremhelper = Library.Instance.LorumIpsum;

            // smart prefill
            for (var i = 5; i <= length; i++)
            {
                result.Add(loremhelper[Rnd.Next(loremhelper.Length)]);
            }

            // result
            return string.Join(" ", result.Take(length)) + ".";
        }
    }
}
