/*
 * Checksum and formatting helpers. ControleIsbn13 computes an ISBN-13 check digit, Iban builds an
 * IBAN with mod-97 check digits, FormattedString fills a mask one placeholder at a time, and
 * Scramble reorders characters at random.
 */
using System;
using System.Linq;
using System.Numerics;
using System.Text;

namespace ValraLin.Resources.Internal
{
    internal static class General
    {
        internal static string ControleIsbn13(string isbn)
        {
            var digits = isbn.Replace("-", "");
            // Once hyphens are removed, exactly 12 characters must remain; any other length
            // returns the marker "E". A non-digit character makes int.Parse throw.
            if (digits.Length != 12)
            {
                return "E"; // fout
            }

            var evenSum = 0;
            var oddSum = 0;
            var odd = true;
            foreach (var ch in digits)
            {
                var digit = int.Parse(ch.ToString());
                // Weights alternate 1 and 3, and the first digit gets weight 1.
                if (odd)
                {
                    oddSum += digit;
                    odd = false;
                }
                else
                {
                    evenSum += digit;
                    odd = true;
                }
            }

            var sum = evenSum * 3 + oddSum;
            // Example: 978030640615 gives an odd-position sum of 27 and an even-position sum of
            // 22, so sum = 66 + 27 = 93 and check = (10 - 3) % 10 = 7. The outer % 10 turns a
            // result of 10 into 0.
            var check = (10 - sum % 10) % 10;
            return check.ToString();
        }

        internal static string Iban(string country, string bban)
        {
            // ISO 13616: country code and "00" move behind the BBAN, letters count A=10 to Z=35.
            var digits = string.Concat((bban + country + "00").Select(ch => char.IsDigit(ch) ? ch.ToString() : (ch - 'A' + 10).ToString()));
            // 98 minus the remainder lies between 2 and 98, and the format pads it to two digits.
            var check = 98 - (int)(BigInteger.Parse(digits) % 97);
            return $"{country}{check:00}{bban}";
        }

        public static string FormattedString(this string format, string source, char splitter = '#')
        {
            if (string.IsNullOrEmpty(format) || string.IsNullOrEmpty(source))
            {
                return string.Empty;
            }

            var data = new StringBuilder();
            var index = 0;
            foreach (var ch in format)
            {
                if (ch == splitter)
                {
                    // When the source runs out, output stops at that placeholder and the rest of
                    // the mask, literals included, is dropped. For example, "##-##" with "abc"
                    // gives "ab-c".
                    if (index >= source.Length)
                    {
                        break;
                    }

                    data.Append(source.Substring(index, 1));
                    index++;
                }
                else
                {
                    data.Append(ch);
                }
            }

            return data.ToString();
        }

        internal static string Scramble(string value)
        {
            // This uses its own Random, so swapping InternalGenerator.Rnd for a seeded instance
            // does not make this step repeatable.
            var rnd = new Random();
            return new string(
                value.ToCharArray()
                    .OrderBy(s => rnd.Next(2) % 2 == 0)
                    .ToArray());
        }
    }
}
