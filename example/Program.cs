/*
 * Prints sample data from Generator: for each of three countries it shows a generated person,
 * address, network, company and three colours, then prints one line for each static value
 * generator, which needs no instance.
 */
using System;
using ValraLin.Resources;
using ValraLin.Resources.Geographic;

foreach (var iso2 in new[] { CountryCode2.NL, CountryCode2.BE, CountryCode2.US })
{
    // Each Generator is bound to one country, which sets formats such as phone prefix, postal code
    // and bank account.
    var generator = new Generator(iso2);
    var person = generator.Person;
    var address = generator.Address;
    var network = generator.Network;
    var company = generator.Company;
    Console.WriteLine($"== {iso2}");
    Console.WriteLine($"Person:  {person} ({person.FirstName}, {person.Gender}), {person.Email}, {person.Username}");
    Console.WriteLine($"         phone {person.PhoneNumber}, mobile {person.MobileNumber}, born {person.BirthDay:yyyy-MM-dd}");
    // For US, Bank holds a nine-digit routing number with check digit and Number plain digits; for
    // NL and BE, Number is an IBAN.
    Console.WriteLine($"         bank {person.BankAccount.Bank} {person.BankAccount.Number}");
    // The extension is printed straight after the house number with no space, so an empty
    // extension leaves just the number.
    Console.WriteLine($"Address: {address.Street} {address.Housenumber}{address.Housenumberextension}, {address.ZipCode} {address.City}, {address.Country}");
    Console.WriteLine($"Network: {network.Machine} {network.Ip4} gw {network.Gateway} {network.Ip6} {network.Mac}");
    Console.WriteLine($"Company: {company.Name}, {company.Website}");
    Console.WriteLine($"Colors:  {string.Join(", ", generator.Colors(3))}");
}

Console.WriteLine("== Values");
Console.WriteLine($"Date:           {Generator.Date():yyyy-MM-dd}");
Console.WriteLine($"Time:           {Generator.Time():HH:mm}");
Console.WriteLine($"Number:         {Generator.Number(1, 100)}");
Console.WriteLine($"Numbers:        {Generator.Numbers(8)}");
Console.WriteLine($"HexNumber:      {Generator.HexNumber(8)}");
Console.WriteLine($"HexColor:       {Generator.HexColor()}");
Console.WriteLine($"PinCode:        {Generator.PinCode()}");
Console.WriteLine($"Password:       {Generator.Password()}");
Console.WriteLine($"RandomText:     {Generator.RandomText()}");
Console.WriteLine($"LoremIpsum:     {Generator.LoremIpsum(10)}");
Console.WriteLine($"Initials:       {Generator.Initials("Renée")}");
// Diacritics are reduced to ASCII, and the result is ten printable characters.
Console.WriteLine($"Username:       {Generator.Username("Zoë", "Müller")}");
Console.WriteLine($"IpAddressV4:    {Generator.IpAddressV4()}");
Console.WriteLine($"IpAddressV6:    {Generator.IpAddressV6()}");
Console.WriteLine($"Mac:            {Generator.Mac()}");
Console.WriteLine($"Isbn:           {Generator.Isbn()}");
Console.WriteLine($"HousenumberExt: {Generator.HousenumberExt()}");
Console.WriteLine($"ZipCodeExt:     {Generator.ZipCodeExt()}");
