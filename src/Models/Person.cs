/*
 * Assembles a random person from one repository. The first and last names are picked separately,
 * gender comes from the first-name record, and email and username are derived from the picked
 * names. Prefix, suffix, phone numbers and bank account depend on the repository's country code.
 * The FirstName setter keeps Initials in step with the name, and ToString formats a display name.
 * The list overload repeats the single build.
 */
using System;
using System.Collections.Generic;
using ValraLin.Resources.BankInformation;
using ValraLin.Resources.Internal;

namespace ValraLin.Resources.Models
{
    public class Person
    {
        public string Prefix { get; set; } = string.Empty;

        /// <summary>
        /// Only the FirstName setter changes this, so the two cannot drift apart.
        /// </summary>
        public string Initials { get; private set; } = string.Empty;

        public string Infix { get; set; } = string.Empty;

        public string LastName { get; set; } = string.Empty;

        public string Suffix { get; set; } = string.Empty;

        public string Gender { get; set; } = string.Empty;

        public DateTime BirthDay { get; set; } = DateTime.MinValue;

        public string PhoneNumber { get; set; } = string.Empty;

        public string MobileNumber { get; set; } = string.Empty;

        public string Email { get; set; } = string.Empty;

        public BankAccount BankAccount { get; set; } = new BankAccount();

        public string Password { get; set; } = string.Empty;

        public string Username { get; set; } = string.Empty;

        public string PinCode { get; set; } = string.Empty;

        private string _firstName = string.Empty;

        public string FirstName
        {
            get => _firstName;
            set
            {
                // resetting firstname will reset initials
                _firstName = value;
                // Stores the uppercased first letter of the new name, or a random letter when it
                // is empty; a null value throws inside Initials.
                Initials = Generator.Initials(value);
            }
        }

        /// <summary>
        /// The parts appear in the order prefix, initials, infix, last name, suffix, as in "dr. J
        /// de Vries MSc"; the initials carry no dot.
        /// </summary>
        public override string ToString()
        {
            var naam = Initials;
            if (Infix.Length > 0)
            {
                naam += " " + Infix;
            }

            naam += " " + LastName;
            if (Suffix.Length > 0)
            {
                naam += " " + Suffix;
            }

            if (Prefix.Length > 0)
            {
                naam = Prefix + " " + naam;
            }

            return naam;
        }

        internal static Person Generate(Repository repo)
        {
            var first = repo.GetFirstName();
            var last = repo.GetLastName();

            return new Person
                       {
                           Prefix = repo.GetPrefix(),
                           FirstName = first.Name,
                           Infix = last.Infix,
                           LastName = last.Name,
                           Suffix = repo.GetSuffix(),
                           Gender = first.Gender,
                           BirthDay = Generator.Date(DateTime.Today.AddYears(-80), DateTime.Today.AddYears(-18)),
                           PhoneNumber = repo.GetPhoneNumber(),
                           MobileNumber = repo.GetMobileNumber(),
                           Email = repo.GetEmailAdres(first.Name, last.Name),
                           BankAccount = BankGenerator.BankAccount(repo.Iso2),
                           Password = Generator.Password(12, 4),
                           Username = Generator.Username(first.Name, last.Name),
                           PinCode = Generator.PinCode()
                       };
        }

        internal static List<Person> Generate(Repository repo, int count)
        {
            var result = new List<Person>();
            // A zero or negative count returns an empty list.
            for (var i = 1; i <= count; i++)
            {
                result.Add(Generate(repo));
            }

            return result;
        }
    }
}
