/*
 * Tests Generator's random output by drawing many values and checking properties that every draw
 * must meet: formats, ranges, check digits and list membership. List reads the data files embedded
 * in Generator's assembly, so expected providers and colours come from the same source as the
 * generator. Mod97 validates IBANs, and the theories run once per country.
 */
using System.Text.RegularExpressions;
using ValraLin.Resources;
using ValraLin.Resources.Geographic;
using ValraLin.Resources.Models;
using Xunit;

namespace ValraLin.Resources.Tests
{
    public class GeneratorTests
    {
        // Embedded list as shipped; BE reads NL's names and colours.
        private static string[] List(CountryCode2 iso2, string name)
        {
            // A missing resource yields null, which StreamReader rejects with
            // ArgumentNullException, so a wrong list name fails the test at once.
            using var reader = new StreamReader(typeof(Generator).Assembly.GetManifestResourceStream($"ValraLin.Resources.Data.{iso2}.{name}.txt")!);
            // Splits on newline only; RemoveEmptyEntries drops the blank entry after a final
            // newline.
            return reader.ReadToEnd().Split('\n', StringSplitOptions.RemoveEmptyEntries);
        }

        // ISO 13616: first four characters to the end, letters A=10 to Z=35.
        private static int Mod97(string iban)
            => (iban.Substring(4) + iban.Substring(0, 4)).Aggregate(0, (r, ch) => char.IsDigit(ch) ? (r * 10 + ch - '0') % 97 : (r * 100 + ch - 'A' + 10) % 97);

        [Theory]
        [InlineData(CountryCode2.NL, "+31 ")]
        [InlineData(CountryCode2.BE, "+32 ")]
        [InlineData(CountryCode2.US, "+1 ")]
        public void Persons(CountryCode2 iso2, string prefix)
        {
            var generator = new Generator(iso2);
            // Two hundred persons from the list call plus the single property, so both paths are
            // checked.
            var persons = generator.Persons(200);
            persons.Add(generator.Person);
            // A count of zero must give an empty list, not an error.
            Assert.Empty(generator.Persons(0));
            foreach (var person in persons)
            {
                Assert.NotEmpty(person.FirstName);
                Assert.NotEmpty(person.LastName);
                Assert.Contains(person.Gender, new[] { "M", "F" });
                Assert.StartsWith(prefix, person.PhoneNumber);
                Assert.StartsWith(prefix, person.MobileNumber);
                Assert.Matches("^[a-z.-]+@", person.Email);
                // The mail domain must be exactly one of the country's listed providers.
                Assert.Contains(List(iso2, "EmailProviders"), provider => person.Email.EndsWith("@" + provider));
                Assert.Equal(10, person.Username.Length);
                // Birthdays are bounded to ages 18 to 80 counted from today.
                Assert.InRange(person.BirthDay, DateTime.Today.AddYears(-80), DateTime.Today.AddYears(-18));
                Assert.Equal(12, person.Password.Length);
                var account = person.BankAccount;
                if (iso2 == CountryCode2.US)
                {
                    Assert.Matches(@"^\d{9}$", account.Bank);
                    // ABA check: weights 3, 7, 1 repeat; routing 12345678 gives
                    // 3+14+3+12+35+6+21+56 = 150, check digit (10 - 0) % 10 = 0, so 123456780 sums
                    // to a multiple of 10.
                    Assert.Equal(0, account.Bank.Select((ch, i) => (ch - '0') * new[] { 3, 7, 1 }[i % 3]).Sum() % 10);
                    // US accounts carry no IBAN, so the IBAN checks below are skipped.
                    continue;
                }

                Assert.StartsWith(iso2.ToString(), account.Number);
                // A valid IBAN leaves remainder 1 under ISO 13616.
                Assert.Equal(1, Mod97(account.Number));
                if (iso2 == CountryCode2.BE)
                {
                    // Characters 4 to 13 are the ten-digit account and the rest is the national
                    // check; account 1234567890 % 97 = 2, so the IBAN ends in 02.
                    var check = long.Parse(account.Number.Substring(4, 10)) % 97;
                    Assert.Equal(check == 0 ? 97 : check, long.Parse(account.Number.Substring(14)));
                }
            }

            var titled = new Person { Prefix = "dr.", FirstName = "Jan", Infix = "van", LastName = "Dam", Suffix = "MSc" };
            // ToString keeps prefix, first initial, infix, last name and suffix in that order.
            Assert.Equal("dr. J van Dam MSc", titled.ToString());
        }

        [Fact]
        public void UnsupportedCountryThrows()
        {
            // An undefined enum value makes the constructor throw KeyNotFoundException.
            Assert.Throws<KeyNotFoundException>(() => new Generator((CountryCode2)99));
        }

        [Theory]
        [InlineData(CountryCode2.NL, @"^\d{4} [A-Z]{2}$", "Nederland")]
        [InlineData(CountryCode2.BE, @"^\d{4}$", "België")]
        [InlineData(CountryCode2.US, @"^\d{5}$", "United States of America")]
        public void Addresses(CountryCode2 iso2, string zipCode, string country)
        {
            var generator = new Generator(iso2);
            var addresses = generator.Addresses(20);
            addresses.Add(generator.Address);
            foreach (var address in addresses)
            {
                Assert.Matches(zipCode, address.ZipCode);
                // Only US street names contain a space.
                Assert.Equal(iso2 == CountryCode2.US, address.Street.Contains(' '));
                Assert.Equal(country, address.Country);
                Assert.InRange(address.Housenumber, 1, 59);
            }
        }

        [Fact]
        public void Networks()
        {
            var generator = new Generator();
            var network = generator.Network;
            var octets = network.Ip4.Split('.');
            // The gateway keeps the first two octets of Ip4 and ends in .0.1.
            Assert.Equal($"{octets[0]}.{octets[1]}.0.1", network.Gateway);
            var networks = generator.Networks(10);
            // All networks from one generator share a single domain and gateway.
            Assert.Single(networks.Select(n => n.Domain + n.Gateway).Distinct());
            foreach (var n in networks.Append(network))
            {
                Assert.StartsWith(n.Gateway.Substring(0, n.Gateway.Length - 3), n.Ip4);
                Assert.EndsWith("." + n.Domain, n.Machine);
                Assert.Matches("^[0-9A-F]{2}(:[0-9A-F]{2}){5}$", n.Mac);
                // Both MAC and IPv6 use uppercase hex; IPv6 is eight full four-digit groups with
                // no shortening.
                Assert.Matches("^[0-9A-F]{4}(:[0-9A-F]{4}){7}$", n.Ip6);
            }
        }

        [Theory]
        [InlineData(CountryCode2.NL)]
        [InlineData(CountryCode2.BE)]
        [InlineData(CountryCode2.US)]
        public void Companies(CountryCode2 iso2)
        {
            var generator = new Generator(iso2);
            foreach (var company in generator.Companies(20).Append(generator.Company))
            {
                // The domain is lowercase letters and digits with the country code as top-level
                // domain, for example .be for BE.
                Assert.Matches($@"^[a-z0-9]+\.{iso2.ToString().ToLower()}$", company.Domain);
                Assert.Equal("www." + company.Domain, company.Website);
            }
        }

        [Theory]
        [InlineData(CountryCode2.NL, CountryCode2.NL)]
        [InlineData(CountryCode2.BE, CountryCode2.NL)]
        [InlineData(CountryCode2.US, CountryCode2.US)]
        public void Colors(CountryCode2 iso2, CountryCode2 list)
        {
            var colors = new Generator(iso2).Colors(500);
            Assert.Equal(500, colors.Count);
            // Five hundred draws must hit every listed colour and nothing outside the list.
            Assert.Equal(List(list, "Colors").OrderBy(c => c), colors.Distinct().OrderBy(c => c));
        }

        [Fact]
        public void DatesAndTimes()
        {
            var min = new DateTime(2000, 1, 1);
            var max = new DateTime(2000, 12, 31);
            for (var i = 0; i < 200; i++)
            {
                Assert.InRange(Generator.Date(min, max), min, max);
                // Swapped bounds must still give a date inside the range.
                Assert.InRange(Generator.Date(max, min), min, max);
                // Without bounds, dates fall from 100 years back to 30 years ahead.
                Assert.InRange(Generator.Date(), DateTime.Today.AddYears(-100), DateTime.Today.AddYears(30));
            }

            var times = Enumerable.Range(0, 30000).Select(_ => Generator.Time()).ToList();
            // Time carries only a time of day on the first date DateTime can hold.
            Assert.All(times, time => Assert.Equal(DateTime.MinValue.Date, time.Date));
            // Among 30000 draws 23:59 must appear, showing the top of the day is reachable.
            Assert.Contains(new DateTime(1, 1, 1, 23, 59, 0), times);
        }

        [Fact]
        public void Numbers()
        {
            for (var i = 0; i < 200; i++)
            {
                Assert.InRange(Generator.Number(10), 0, 9);
                // The upper bound is exclusive: Number(10) gives 0 to 9 and Number(5, 10) gives 5
                // to 9.
                Assert.InRange(Generator.Number(5, 10), 5, 9);
                Assert.DoesNotMatch("^0", Generator.Numbers(3, false));
                // Passing false forbids a leading zero in decimal and hex strings alike.
                Assert.DoesNotMatch("^0", Generator.HexNumber(3, false));
            }

            Assert.Matches(@"^\d{3}$", Generator.PinCode(1));
            // PinCode length is clamped: 1 becomes 3 digits and 50 becomes 20.
            Assert.Matches(@"^\d{20}$", Generator.PinCode(50));
            Assert.Matches("^#[0-9A-F]{6}$", Generator.HexColor());
        }

        [Fact]
        public void Text()
        {
            Assert.Equal("", Generator.RandomText("", 4));
            // An empty character set or zero length yields an empty string.
            Assert.Equal("", Generator.RandomText("ABC", 0));
            var lorem = Generator.LoremIpsum(12);
            Assert.Equal(12, lorem.Split(' ').Length);
            Assert.StartsWith("Lorem ipsum", lorem);
            // The words start with the classic opening and end with a full stop.
            Assert.EndsWith(".", lorem);
            Assert.Equal("", Generator.LoremIpsum(0));
            Assert.Equal("J", Generator.Initials("jan"));
            // An empty name still yields one random capital letter.
            Assert.Matches("^[A-Z]$", Generator.Initials(""));
            Assert.Matches("^[ -~]{10}$", Generator.Username("Zoë", "Müller"));
            var password = Generator.Password(10, 3);
            Assert.Equal(10, password.Length);
            // The second argument is the exact count of non-alphanumeric characters.
            Assert.Equal(3, password.Count(ch => !char.IsLetterOrDigit(ch)));
            // A length of zero is rejected.
            Assert.Throws<ArgumentOutOfRangeException>(() => Generator.Password(0));
            // The extension is one letter A to G or empty.
            Assert.Matches("^[A-G]?$", Generator.HousenumberExt());
            Assert.Matches("^[A-Z]{2}$", Generator.ZipCodeExt());
        }

        [Fact]
        public void Isbn()
        {
            var isbn = Generator.Isbn();
            Assert.Matches(@"^\d{3}-\d{2}-\d{3}-\d{4}-\d$", isbn);
            var digits = isbn.Replace("-", "").Select(ch => ch - '0').ToArray();
            // ISBN-13 weights alternate 1 and 3; 978030640615 sums to 93, so the check digit is
            // (10 - 3) % 10 = 7.
            Assert.Equal((10 - digits.Take(12).Select((d, i) => i % 2 == 0 ? d : d * 3).Sum() % 10) % 10, digits[12]);
        }

        [Fact]
        public void IpAddressV4()
        {
            var octets = Generator.IpAddressV4().Split('.').Select(int.Parse).ToArray();
            Assert.Equal(4, octets.Length);
            // The first octet is never 0.
            Assert.True(octets[0] >= 1);
        }
    }
}
