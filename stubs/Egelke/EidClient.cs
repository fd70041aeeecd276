// Stand-in for the unserved Egelke.Eid.Client library (Belgian eID card reader). There is one card
// when the environment variable GARROFEN_EID_DIR names an existing folder, none otherwise. The
// card's data is read from files in that folder named like the card's objects: surname, firstnames,
// nationality, national_number, gender (M, or F/V/W), date_of_birth ("15 MARS 1980"),
// address_street_and_number, address_zip, address_municipality (UTF-8 text), PHOTO_FILE (JPEG)
// and Authentication.cer (DER certificate).
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Egelke.Eid.Client.Model;

namespace Egelke.Eid.Client
{
    public enum ReaderScope { User, Terminal }

    public class Readers : IDisposable
    {
        public Readers(ReaderScope scope) => Scope = scope;

        public ReaderScope Scope { get; }

        public IEnumerable<Card> ListCards()
        {
            string folder = Environment.GetEnvironmentVariable("GARROFEN_EID_DIR");
            if (!string.IsNullOrEmpty(folder) && Directory.Exists(folder))
                yield return new EidCard(folder);
        }

        public void Dispose() { }
    }

    public abstract class Card : IDisposable
    {
        public virtual void Open(bool waitForCard = false) { }
        public virtual void Dispose() { }
    }

    public class EidCard : Card
    {
        private readonly string folder;

        internal EidCard(string folder) => this.folder = folder;

        private byte[] ReadBytes(string name)
        {
            string path = Path.Combine(folder, name);
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        private string ReadText(string name)
        {
            byte[] bytes = ReadBytes(name);
            return bytes == null ? null : Encoding.UTF8.GetString(bytes).Trim('\uFEFF', ' ', '\r', '\n', '\t', '\0');
        }

        public override void Open(bool waitForCard = false)
        {
            if (!Directory.Exists(folder)) throw new IOException("The eID card was removed.");
        }

        public X509Certificate2 AuthCert
        {
            get
            {
                byte[] der = ReadBytes("Authentication.cer");
                return der == null ? null : new X509Certificate2(der);
            }
        }

        public byte[] Picture => ReadBytes("PHOTO_FILE");

        public Identity Identity => new Identity(ReadText("surname"), ReadText("firstnames"), ReadText("national_number"),
            ReadText("nationality"), ReadText("date_of_birth"), ReadText("gender"));

        public Address Address => new Address(ReadText("address_street_and_number"), ReadText("address_zip"), ReadText("address_municipality"));
    }
}

namespace Egelke.Eid.Client.Model
{
    public enum Gender { Male, Female }

    public class Identity
    {
        private static readonly Dictionary<string, int> Months = new Dictionary<string, int>
        {
            ["JAN"] = 1, ["FEV"] = 2, ["FEB"] = 2, ["MARS"] = 3, ["MAAR"] = 3, ["MÄR"] = 3, ["MӒR"] = 3,
            ["AVR"] = 4, ["APR"] = 4, ["MAI"] = 5, ["MEI"] = 5, ["JUIN"] = 6, ["JUN"] = 6, ["JUIL"] = 7, ["JUL"] = 7,
            ["AOUT"] = 8, ["AUG"] = 8, ["SEPT"] = 9, ["SEP"] = 9, ["OCT"] = 10, ["OKT"] = 10, ["NOV"] = 11, ["DEC"] = 12, ["DEZ"] = 12
        };

        private readonly string dateOfBirth, gender;

        internal Identity(string surname, string firstNames, string nationalNr, string nationality, string dateOfBirth, string gender)
        {
            Surname = surname; FirstNames = firstNames; NationalNr = nationalNr; Nationality = nationality;
            this.dateOfBirth = dateOfBirth; this.gender = gender;
        }

        public string Surname { get; }
        public string FirstNames { get; }
        public string NationalNr { get; }
        public string Nationality { get; }

        /// <summary>Parsed from the card text "day MONTH year" (month as a French, Dutch or German
        /// abbreviation, or a number); throws FormatException when it cannot be read.</summary>
        public DateTime DateOfBirth
        {
            get
            {
                string[] parts = (dateOfBirth ?? "").Split(new[] { ' ', '.', '-', '/' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length >= 3 && int.TryParse(parts[0], out int day) && int.TryParse(parts[parts.Length - 1], out int year)
                    && (Months.TryGetValue(parts[1].ToUpperInvariant(), out int month) || int.TryParse(parts[1], out month)))
                    return new DateTime(year, month, day);
                throw new FormatException($"Unreadable date of birth '{dateOfBirth}'.");
            }
        }

        /// <summary>"M" is Male; "F", "V" or "W" is Female; anything else throws FormatException.</summary>
        public Gender Gender
        {
            get
            {
                switch ((gender ?? "").ToUpperInvariant())
                {
                    case "M": return Gender.Male;
                    case "F": case "V": case "W": return Gender.Female;
                    default: throw new FormatException($"Unknown gender '{gender}'.");
                }
            }
        }
    }

    public class Address
    {
        internal Address(string streetAndNumber, string zip, string municipality)
        {
            StreetAndNumber = streetAndNumber; Zip = zip; Municipality = municipality;
        }

        public string StreetAndNumber { get; }
        public string Zip { get; }
        public string Municipality { get; }
    }
}
