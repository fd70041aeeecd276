/*
 * Reads a card through a PKCS#11 module loaded from the file named in mFileName, using the
 * Net.Sf.Pkcs11 wrapper: text fields by label, raw data objects, certificates and certificate
 * labels. GetData, GetFile, GetCertificateFile and GetCertificateLabels follow one sequence: get a
 * Module into m, list slots, take the first, open a session, run FindObjectsInit, FindObjects and
 * FindObjectsFinal, dispose the session, then dispose the module and reset m in a finally. With no
 * slot they print "No card found" and return "", null or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Net.Sf.Pkcs11;
using Net.Sf.Pkcs11.Objects;
using Net.Sf.Pkcs11.Wrapper;
using System.IO;
using System.Security.Cryptography;

namespace GarroFen.Resources.Classes
{
    class EidReadDataBE
    {
        string mFileName;
        /// <summary>
        /// Shared by all readers but set only during one call, because each reader disposes it and
        /// resets it to null in its finally block. Calls on one instance must therefore not
        /// overlap.
        /// </summary>
        Module m = null;

        public EidReadDataBE()
        {
            mFileName = "beidpkcs11.dll";
        }

        public EidReadDataBE(string moduleFileName)
        {
            mFileName = moduleFileName;
        }

        public string GetSlotDescription()
        {
            if (m == null)
            {
                m = Module.GetInstance(mFileName);
            }

            // Passes false where the other readers pass true, the PKCS#11 token-present flag, so
            // slots without a card can be listed too. With no slots at all it returns an empty
            // string.
            try
            {
                // get slots
                Slot[] slots = m.GetSlotList(false);

                // return Slot descrption
                if (slots.Length == 0)
                    return "";
                else
                    return slots[0].SlotInfo.SlotDescription.Trim();
            }
            finally
            {
                // Disposed even when slot listing throws, so the next call starts with a new
                // Module.
                m.Dispose();
                m = null;
            }
        }

        /// <summary>
        /// Returns null instead of throwing when the session cannot be opened, and GetData treats
        /// that as nothing found. GetFile, GetCertificateFile and GetCertificateLabels open
        /// sessions directly, so there the error propagates after their finally blocks release the
        /// module.
        /// </summary>
        private Session CreateSession(Slot slot)
        {
            try
            {
                Session session = slot.Token.OpenSession(true);

                return session;
            }
            catch
            {
                // ignore
                return null;
            }
        }


        public string GetTokenInfoLabel()
        {
            if (m == null)
            {
                m = Module.GetInstance(mFileName);
            }

            try
            {
                // get slots
                Slot[] slots = m.GetSlotList(true);

                if (slots.Length == 0)
                    return "";
                // Counts only slots with a token, so with no card inserted this returns an empty
                // string.
                return slots[0].Token.TokenInfo.Label.Trim();
            }
            finally
            {
                m.Dispose();
                m = null;
            }
        }

        /// <summary>
        /// Each getter down to GetDateOfBirth passes one fixed label to GetData. Reading several
        /// fields therefore repeats the whole open, search and close cycle once per field.
        /// </summary>
        public string GetSpecialStatus()
        {
            return GetData("special_status");
        }

        public string GetSurname()
        {
            return GetData("surname");
        }

        public string GetFirstnames()
        {
            return GetData("firstnames");
        }

        public string GetNationality()
        {
            return GetData("nationality");
        }

        public string GetNationalNumber()
        {
            return GetData("national_number");
        }

        public string GetGender()
        {
            return GetData("gender");
        }

        public string GetAddress_street_and_number()
        {
            return GetData("address_street_and_number");
        }

        public string GetAddress_zip()
        {
            return GetData("address_zip");
        }

        public string GetAddress_municipality()
        {
            return GetData("address_municipality");
        }

        public string GetFirst_letter_of_third_given_namey()
        {
            return GetData("first_letter_of_third_given_name");
        }

        public string  GetLocation_of_birth()
        {
            return GetData("location_of_birth");

        }

        public string GetNobility()
        {
            return GetData("nobility");
        }

        public string GetDateOfBirth()
        {
            return GetData("date_of_birth");
        }

        /// <summary>
        /// Matches data objects whose label equals the UTF-8 bytes of label and returns a UTF-8
        /// decoded value. Returns "" when there is no card, no session, no match or only null
        /// values.
        /// </summary>
        public string GetData(String label)
        {

            string data = "";
            if (m == null)
            {
                m = Module.GetInstance(mFileName);
            }

            try
            {
                // get slots
                Slot[] slots = m.GetSlotList(true);

                if (slots.Length > 0)
                {
                    Slot slot = slots[0];
                    Session session = CreateSession(slot);
                    if (session != null)
                    {
                        try
                        {
                        ByteArrayAttribute DataAttribute = new ByteArrayAttribute(CKA.CLASS);
                        // The class value is written as the 4 bytes of a uint in machine byte
                        // order.
                        DataAttribute.Value = BitConverter.GetBytes((uint)CKO.DATA);
                        ByteArrayAttribute LabelAttribute = new ByteArrayAttribute(CKA.LABEL);
                        LabelAttribute.Value = System.Text.Encoding.UTF8.GetBytes(label);
                        session.FindObjectsInit(new P11Attribute[] { DataAttribute, LabelAttribute });
                        // At most 50 matches are fetched, and any further ones are ignored.
                        P11Object[] Results = session.FindObjects(50);

                        int i = Results.Length;
                        // Walks from last to first and overwrites data on each non-null value, so
                        // the lowest index with a value wins. With three matches where 0 and 2
                        // have values, index 2 is read first and index 0 is returned.
                        while (i > 0)
                        {
                            Data Result = Results[--i] as Data;
                            // Reassigns the parameter only for console output. The search template
                            // was already built from the original value, so this does not change
                            // what is matched.
                            label = Result.Label.ToString();
                            if (label != null)
                                Console.WriteLine(label);
                            if (Result.Value.Value != null)
                            {
                                data = System.Text.Encoding.UTF8.GetString(Result.Value.Value);

                                Console.WriteLine(data);

                            }

                        }

                        // If FindObjects throws, this step is skipped and only the session
                        // disposal in the finally runs.
                        session.FindObjectsFinal();
                        }
                        finally
                        {
                            session.Dispose();
                        }
                    }
                }
                else
                {
                    Console.WriteLine("No card found\n");
                }

            }
            finally
            {
                m.Dispose();
                m = null;
            }


            return data;


        }

        /// <summary>
        /// Uses a new reader fixed to "beidpkcs11.dll", whatever this instance's mFileName is. It
        /// writes "idFile.txt" and "idSignatureFile.txt" in the working directory, and each read
        /// reopens the module.
        /// </summary>
        public void GetAndTestIdFile()
        {
            EidReadDataBE eidreaddata = new EidReadDataBE("beidpkcs11.dll");
            Integrity integrity = new Integrity();
            byte[] file = eidreaddata.GetIdFile();
            ByteArrayToFile("idFile.txt", file);
            byte[] file2 = eidreaddata.GetIdSignatureFile();
            ByteArrayToFile("idSignatureFile.txt", file2);

        }
        /// <summary>
        /// Creates or truncates fileName and writes the whole array, and any exception is printed
        /// and returned as false. A null byteArray still leaves an empty file, because the stream
        /// is opened before Length throws.
        /// </summary>
        public bool ByteArrayToFile(string fileName, byte[] byteArray)
        {
            try
            {
                using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                {
                    fs.Write(byteArray, 0, byteArray.Length);
                    return true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception caught in process: {0}", ex);
                return false;
            }
        }


        /// <summary>
        /// These getters pass fixed labels to GetFile and return raw bytes, or null when there is
        /// no card or no match.
        /// </summary>
        public byte[] GetIdFile()
        {
            return GetFile("DATA_FILE");
        }
        public byte[] GetAddressFile()
        {
            return GetFile("ADDRESS_FILE");
        }
        public byte[] GetPhotoFile()
        {
            return GetFile("PHOTO_FILE");
        }
        public byte[] GetIdSignatureFile()
        {
            return GetFile("SIGN_DATA_FILE");
        }

        public byte[] GetAddressSignatureFile()
        {
            return GetFile("SIGN_ADDRESS_FILE");
        }

        public byte[] GetCertificateRNFile()
        {
            return GetFile("CERT_RN_FILE");
        }

        /// <summary>
        /// Looks up one object by label on the first slot and returns its undecoded value bytes.
        /// Unlike GetData, it keeps only the first hit.
        /// </summary>
        private byte[] GetFile(String Filename)
        {
            byte[] file = null;

            if (m == null)
            {

                m = Module.GetInstance(mFileName);
            }

            try
            {
                // get slots
                Slot[] slots = m.GetSlotList(true);

                if (slots.Length > 0)
                {
                    Slot slot = slots[0];
                    Session session = slot.Token.OpenSession(true);
                    try
                    {

                    ByteArrayAttribute LabelAttribute = new ByteArrayAttribute(CKA.LABEL);
                    LabelAttribute.Value = System.Text.Encoding.UTF8.GetBytes(Filename);
                    ByteArrayAttribute DataAttribute = new ByteArrayAttribute(CKA.CLASS);
                    DataAttribute.Value = BitConverter.GetBytes((uint)0);
                    session.FindObjectsInit(new P11Attribute[] { LabelAttribute, DataAttribute });
                    // Only one object is requested, so with duplicate labels the token's search
                    // order decides which one is returned.
                    P11Object[] Results = session.FindObjects(1);
                    if (Results.Length != 0)
                    {
                        Data result = Results[0] as Data;
                        file = result.Value.Value;
                    }
                    session.FindObjectsFinal();
                    }
                    finally
                    {
                        session.Dispose();
                    }

                }
                else
                {
                    Console.WriteLine("No card found\n");
                }
            }
            finally
            {
                m.Dispose();
                m = null;
            }


            return file;
        }



        /// <summary>
        /// These getters pass a fixed certificate label to GetCertificateFile and return the stored
        /// bytes, or null.
        /// </summary>
        public byte[] GetCertificateAuthenticationFile()
        {
            return GetCertificateFile("Authentication");
        }
        public byte[] GetCertificateSignatureFile()
        {
            return GetCertificateFile("Signature");
        }
        public byte[] GetCertificateCAFile()
        {
            return GetCertificateFile("CA");
        }
        public byte[] GetCertificateRootFile()
        {
            return GetCertificateFile("Root");
        }

        /// <summary>
        /// Same flow as GetFile, but the template pairs the label with the certificate class and
        /// the hit is read as an X509PublicKeyCertificate.
        /// </summary>
        private byte[] GetCertificateFile(String Certificatename)
        {
            byte[] file = null;

            if (m == null)
            {
                m = Module.GetInstance(mFileName);
            }

            try
            {
                // get slots
                Slot[] slots = m.GetSlotList(true);

                if (slots.Length > 0)
                {
                    Slot slot = slots[0];
                    Session session = slot.Token.OpenSession(true);
                    try
                    {

                    ByteArrayAttribute LabelAttribute = new ByteArrayAttribute(CKA.LABEL);
                    ObjectClassAttribute ClassAttribute = new ObjectClassAttribute(CKO.CERTIFICATE);

                    LabelAttribute.Value = System.Text.Encoding.UTF8.GetBytes(Certificatename);
                    session.FindObjectsInit(new P11Attribute[] { ClassAttribute, LabelAttribute });
                    P11Object[] Results = session.FindObjects(1);
                    if (Results.Length != 0)
                    {
                        X509PublicKeyCertificate result = Results[0] as X509PublicKeyCertificate;
                        file = result.Value.Value;

                    }

                    session.FindObjectsFinal();
                    }
                    finally
                    {
                        session.Dispose();
                    }


                }
                else
                {
                    Console.WriteLine("No card found\n");
                }
            }
            finally
            {
                m.Dispose();
                m = null;
            }


            return file;
        }

        /// <summary>
        /// Collects labels of up to 100 certificate objects. The returned list is never null and is
        /// empty when no card is found.
        /// </summary>
        public List<string> GetCertificateLabels()
        {
            if (m == null)
            {
                m = Module.GetInstance(mFileName);
            }

            List<string> labels = new List<string>();

            try
            {
                // get slots
                Slot[] slots = m.GetSlotList(true);

                if (slots.Length > 0)
                {
                    Slot slot = slots[0];
                    Session session = slot.Token.OpenSession(true);
                    try
                    {

                    ObjectClassAttribute ClassAttribute = new ObjectClassAttribute(CKO.CERTIFICATE);
                    session.FindObjectsInit(new P11Attribute[] { ClassAttribute });
                    P11Object[] Results = session.FindObjects(100);
                    foreach (P11Object Result in Results)
                    {
                        // Label.Value is a char array turned into a string. The direct cast throws
                        // InvalidCastException for another certificate type, and the finally
                        // blocks still release the session and the module.
                        labels.Add(new string(((X509PublicKeyCertificate)Result).Label.Value));

                    }
                    session.FindObjectsFinal();
                    }
                    finally
                    {
                        session.Dispose();
                    }


                }
                else
                {
                    Console.WriteLine("No card found\n");
                }
            }
            finally
            {
                m.Dispose();
                m = null;
            }


            return labels;
        }

        /// <summary>
        /// Maps a month abbreviation in French, Dutch or German spelling to 1–12 and returns 0
        /// otherwise. Matching is exact and case-sensitive: "MAAR" and "MÄR" give 3, while "Maar"
        /// or "MAAR " give 0, so input needs trimming and upper-casing first.
        /// </summary>
        public int BirthDateMonthToInt( string aMonth)
        {
            int lMonth = 0 ;
            switch (aMonth)
            {
                case "JAN":
                    lMonth = 1;
                    break;
                case "FEV":
                case "FEB":
                    lMonth = 2;
                    break;
                case "MARS":
                case "MAAR":
                case "MÄR":
                    lMonth = 3;
                    break;
                case "AVR":
                case "APR":
                    lMonth = 4;
                    break;
                case "MAI":
                case "MEI":
                    lMonth = 5;
                    break;
                case "JUIN":
                case "JUN":
                    lMonth = 6;
                    break;
                case "JUIL":
                case "JUL":
                    lMonth = 7;
                    break;
                case "AOUT":
                case "AUG":
                    lMonth = 8;
                    break;
                case "SEPT":
                case "SEP":
                    lMonth = 9;
                    break;
                case "OCT":
                case "OKT":
                    lMonth = 10;
                    break;
                case "NOV":
                    lMonth = 11;
                    break;
                case "DEC":
                case "DEZ":
                    lMonth = 12;
                    break;
            }
            return lMonth;
        }
    }
}
