/*
 * Produces random test data: people, addresses, networks, companies, colors and loose values such
 * as dates, numbers, passwords and network addresses. An instance binds to one country's
 * Repository, taken from the shared Library dictionary when it is constructed. Its properties and
 * list methods pass that repository to the model types' Generate methods, so each property read
 * yields a newly generated object. The static methods need no repository and forward to
 * InternalGenerator, so they all draw from its shared Random. Some are reused inside the library:
 * HexNumber feeds usernames, MAC, IPv6 and machine names, and Initials is called from Person's
 * FirstName setter.
 */
using System;
using System.Collections.Generic;
using ValraLin.Resources.Internal;
using ValraLin.Resources.Models;
using Person = ValraLin.Resources.Models.Person;
using ValraLin.NetCore.Extensions;

namespace ValraLin.Resources
{
    public sealed class Generator
    {
        /// <summary>
        /// Defaults to NL when no country is given.
        /// </summary>
        public Generator(CountryCode2 iso2 = CountryCode2.NL)
        {
            // The dictionary indexer throws KeyNotFoundException for any code Library did not
            // load; it loads only NL, BE and US.
            Repository = Library.Instance.Dictionary[iso2];
        }

        internal Repository Repository { get; }

        /// <summary>
        /// Each read builds a new random person, so two reads of this property give two
        /// independently generated people.
        /// </summary>
        public Person Person => Person.Generate(Repository);

        public Address Address => Address.Generate(Repository);

        public Network Network => Network.Generate(Repository);

        public Company Company => Company.Generate(Repository);

        public List<Person> Persons(int count) => Person.Generate(Repository, count);

        public List<Address> Addresses(int count) => Address.Generate(Repository, count);

        public List<Network> Networks(int count) => Network.Generate(Repository, count);

        public List<Company> Companies(int count) => Company.Generate(Repository, count);

        public List<string> Colors(int count) => Color.Generate(Repository, count);

        /// <summary>
        /// The range runs from 100 years before now to 30 years after now. Date keeps only the day
        /// part and adds a whole number of days to the earlier bound.
        /// </summary>
        public static DateTime Date() => Date(DateTime.Now.AddYears(-100), DateTime.Now.AddYears(30));

        public static DateTime Date(DateTime minDate, DateTime maxDate) => InternalGenerator.Date(minDate, maxDate);

        /// <summary>
        /// Returns a time on the first day of DateTime; GenNext(1440) gives 0 to 1439 minutes, up
        /// to 23:59.
        /// </summary>
        public static DateTime Time()
        {
            return DateTime.MinValue.AddMinutes(InternalGenerator.GenNext(1440));
        }

        public static int Number(int maxValue) => InternalGenerator.GenNext(maxValue);

        public static int Number(int minValue, int maxValue) => InternalGenerator.GenNext(minValue, maxValue);

        /// <summary>
        /// HexNumber(6) may start with zero, giving for example "#0A3F9C".
        /// </summary>
        public static string HexColor() => "#" + HexNumber(6);

        /// <summary>
        /// Passing canStartWithZero as false sets skipfirst, so the first character comes from
        /// index 1 onward and '0' is excluded.
        /// </summary>
        public static string HexNumber(int length, bool canStartWithZero = true)
            => RandomText(InternalGenerator.Hexnumbers, length, !canStartWithZero);

        public static string HousenumberExt()
        {
            // GenNext(0, 100) yields 0 to 99, so values 0 to 19 give a 20 percent chance of one
            // letter from A to G; otherwise the result is empty.
            if (InternalGenerator.GenNext(0, 100) < 20)
            {
                return RandomText("ABCDEFG", 1);
            }

            return string.Empty;
        }

        public static string Initials(string firstname = "")
        {
            return InternalGenerator.Initials(firstname);
        }

        public static string IpAddressV4() => InternalGenerator.IpAddressV4();

        public static string IpAddressV6() => InternalGenerator.IpAddressV6();

        public static string Isbn() => InternalGenerator.ISBN();

        public static string LoremIpsum(int length = 5) => InternalGenerator.LoremIpsum(length);

        public static string Mac() => InternalGenerator.Mac();

        public static string Numbers(int length, bool canStartWithZero = true)
            => RandomText(InternalGenerator.Numbers, length, !canStartWithZero);

        public static string Password(int length = 8, int nonalphalength = 4)
            => InternalGenerator.Password(length, nonalphalength);

        public static string PinCode(int length = 4)
            => RandomText(InternalGenerator.Numbers, length.MinMax(3, 20));

        public static string RandomText(string source = "RANDOM", int length = 4, bool skipfirst = false)
            => InternalGenerator.RandomText(source, length, skipfirst);

        /// <summary>
        /// The last name comes first, so Username keeps at most the first six characters of the
        /// surname-then-firstname string after OnlyAscii.
        /// </summary>
        public static string Username(string firstname, string lastname) => Username(lastname + firstname);

        public static string Username(string name) => InternalGenerator.Username(name);

        /// <summary>
        /// Two characters from Letters. Address appends these only to Dutch zip codes.
        /// </summary>
        public static string ZipCodeExt() => RandomText(InternalGenerator.Letters, 2);
    }
}
