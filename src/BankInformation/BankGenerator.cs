using ValraLin.Resources.Internal;

namespace ValraLin.Resources.BankInformation
{
    internal static class BankGenerator
    {
        internal static BankAccount BankAccount(CountryCode2 iso2)
        {
            switch (iso2)
            {
                case CountryCode2.NL:
                    // NL: IBAN with a bank code and ten digits
                    var bank = new[] { "ABNA", "INGB", "RABO", "SNSB", "TRIO" }[InternalGenerator.GenNext(5)];
                    return new BankAccount { Bank = bank, Number = General.Iban("NL", bank + Generator.Numbers(10)) };

                case CountryCode2.BE:
                    // BE: IBAN with a bank code, seven digits and the national check (mod 97, 97 for 0)
                    var account = Generator.Numbers(10);
                    var check = long.Parse(account) % 97;
                    return new BankAccount { Bank = account.Substring(0, 3), Number = General.Iban("BE", $"{account}{(check == 0 ? 97 : check):00}") };

                case CountryCode2.US:
                    // US: no IBAN; the ABA routing number's weighted sum (3, 7, 1) is a multiple of 10
                    var routing = Generator.Numbers(8);
                    var sum = 0;
                    for (var i = 0; i < routing.Length; i++)
                    {
                        sum += (routing[i] - '0') * new[] { 3, 7, 1 }[i % 3];
                    }

                    return new BankAccount { Bank = $"{routing}{(10 - sum % 10) % 10}", Number = Generator.Numbers(10) };

                default:
                    return new BankAccount();
            }
        }
    }
}
