/*
 * Holds one country's resource data and hands out random picks from it. The constructor fills
 * every list through GeneratorResourceManager in a single pass. After that the lists are only
 * read, and each Get method indexes uniformly with InternalGenerator. Through SameIso2, BE shares
 * NL's first names, last names, things, colors and street extensions, but keeps its own zip codes,
 * companies and email providers. Composite helpers build email addresses, street names and machine
 * names, and the phone, country, prefix and suffix values come from InternalGenerator keyed by
 * Iso2.
 */
using System.Collections.Generic;
using ValraLin.NetCore.Extensions;
using ValraLin.Resources.Data;
using ValraLin.Resources.InternalModels;
using ValraLin.Resources.Models;

namespace ValraLin.Resources.Internal
{
    internal class Repository
    {
        /// <summary>
        /// Address and Person read this code to pick country-specific output, such as the Dutch zip
        /// suffix and the bank account.
        /// </summary>
        internal readonly CountryCode2 Iso2;
        private readonly List<FirstName> _firstNames;
        private readonly List<LastName> _lastNames;
        private readonly List<ZipCode> _zipCodes;
        private List<string> _emailProviders;
        private List<string> _colors;
        private List<string> _streetExtensions;
        private List<string> _things;
        private readonly List<Company> _companies;

        public Repository(CountryCode2 iso2)
        {
            Iso2 = iso2;
            _firstNames = new List<FirstName>();
            _lastNames = new List<LastName>();
            _zipCodes = new List<ZipCode>();
            _companies = new List<Company>();
            _emailProviders = new List<string>();
            _colors = new List<string>();
            _streetExtensions = new List<string>();
            _things = new List<string>();
            // Fill adds to the four readonly lists, so they must exist before it runs.
            Fill();
        }

        /// <summary>
        /// Each call builds and loads a new repository; Library calls this once per country.
        /// </summary>
        public static Repository Get(CountryCode2 iso2) => new Repository(iso2);

        /// <summary>
        /// Maps BE to NL and leaves every other code unchanged. For example, SameIso2(BE) returns
        /// NL while SameIso2(US) returns US.
        /// </summary>
        private CountryCode2 SameIso2(CountryCode2 code)
            => code == CountryCode2.NL || code == CountryCode2.BE ? CountryCode2.NL : code;

        private void Fill()
        {
            foreach (var record in GeneratorResourceManager.Get(FileName.FirstNames, SameIso2(Iso2)))
            {
                _firstNames.Add(FirstName.FromResource(record));
            }

            foreach (var record in GeneratorResourceManager.Get(FileName.LastNames, SameIso2(Iso2)))
            {
                _lastNames.Add(LastName.FromResource(record));
            }

            foreach (var record in GeneratorResourceManager.Get(FileName.ZipCodes, Iso2))
            {
                _zipCodes.Add(ZipCode.FromResource(record));
            }

            foreach (var record in GeneratorResourceManager.Get(FileName.Companies, Iso2))
            {
                // Each company's domain ends in this repository's own code, even though the
                // company list itself is not shared between countries.
                _companies.Add(Company.FromResource(record, Iso2));
            }

            _emailProviders = GeneratorResourceManager.List(FileName.EmailProviders, Iso2);
            _things = GeneratorResourceManager.List(FileName.Things, SameIso2(Iso2));
            _colors = GeneratorResourceManager.List(FileName.Colors, SameIso2(Iso2));
            _streetExtensions = GeneratorResourceManager.List(FileName.StreetExtensions, SameIso2(Iso2));
        }

        /// <summary>
        /// Each record can be picked; an empty list makes the index throw.
        /// </summary>
        public FirstName GetFirstName() => _firstNames[InternalGenerator.GenNext(_firstNames.Count)];

        public LastName GetLastName() => _lastNames[InternalGenerator.GenNext(_lastNames.Count)];

        public ZipCode GetZipCode() => _zipCodes[InternalGenerator.GenNext(_zipCodes.Count)];

        public Company GetCompany() => _companies[InternalGenerator.GenNext(_companies.Count)];

        public string GetEmailProvider() => _emailProviders[InternalGenerator.GenNext(_emailProviders.Count)];

        public string GetThing() => _things[InternalGenerator.GenNext(_things.Count)];

        public string GetColor() => _colors[InternalGenerator.GenNext(_colors.Count)];

        public string GetStreetExtension() => _streetExtensions[InternalGenerator.GenNext(_streetExtensions.Count)];

        /// <summary>
        /// Example: "Anne Marie" and "Vries" give "annemarie.vries@" followed by a random provider.
        /// Person passes the last name without its infix.
        /// </summary>
        public string GetEmailAdres(string firstname, string lastname)
        {
            firstname = firstname.OnlyAscii();
            lastname = lastname.OnlyAscii();
            // Diacritics and spaces are removed and the address lower-cased.
            return $"{firstname}.{lastname}@{GetEmailProvider()}".Replace(" ", "").ToLower();
        }

        /// <summary>
        /// Outside the US the two parts are joined directly, as in "Kerk" + "straat"; for US a
        /// space separates them, as in "Oak Street".
        /// </summary>
        public string GetStreetName()
            => Iso2 != CountryCode2.US ? GetThing() + GetStreetExtension() : GetThing() + " " + GetStreetExtension();

        public string GetCountry() => InternalGenerator.Country(Iso2);

        public string GetMobileNumber() => InternalGenerator.MobileNumber(Iso2);

        public string GetPhoneNumber() => InternalGenerator.PhoneNumber(Iso2);

        public string GetPrefix() => InternalGenerator.Prefix(Iso2);

        public string GetSuffix() => InternalGenerator.Suffix(Iso2);

        /// <summary>
        /// Spaces are removed from a random last name, then three hex characters are appended and
        /// the whole is lower-cased, so "Ten Cate" could become "tencate-0f3".
        /// </summary>
        public string GetMachineName() => $"{GetLastName().Name.Replace(" ", "")}-{Generator.HexNumber(3)}".ToLower();
    }
}
