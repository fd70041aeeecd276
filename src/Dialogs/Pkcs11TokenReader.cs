using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using App.Text;
using Net.Sf.Pkcs11;
using Net.Sf.Pkcs11.Objects;
using Net.Sf.Pkcs11.Wrapper;

namespace Dialogs
{
    internal class Pkcs11TokenReader
    {
        private string modulePath;
        private Module module = null;

        public Pkcs11TokenReader()
        {
            modulePath = StringTable.GetText654();
        }

        public Pkcs11TokenReader(string path)
        {
            modulePath = path;
        }

        public string GetSlotDescription()
        {
            if (module == null)
                module = Module.GetInstance(modulePath);
            string description;
            try
            {
                Slot[] slots = module.GetSlotList(false);
                if (slots.Length == 0)
                    description = StringTable.GetString1();
                else
                    description = slots[0].SlotInfo.SlotDescription.Trim();
            }
            finally
            {
                module.Dispose();
                module = null;
            }
            return description;
        }

        private Session TryOpenSession(Slot slot)
        {
            try
            {
                return slot.Token.OpenSession(true);
            }
            catch
            {
                return null;
            }
        }

        public string GetTokenLabel()
        {
            if (module == null)
                module = Module.GetInstance(modulePath);
            string label;
            try
            {
                label = module.GetSlotList(true)[0].Token.TokenInfo.Label.Trim();
            }
            finally
            {
                module.Dispose();
                module = null;
            }
            return label;
        }

        public string ReadCertificateOne() { return FindObjectLabelAndValue(StringTable.LookupString1212()); }
        public string ReadTokenFieldOne() { return FindObjectLabelAndValue(StringTable.LookupString1213()); }
        public string ReadTokenFieldTwo() { return FindObjectLabelAndValue(StringTable.LookupString1214()); }
        public string ReadTokenFieldThree() { return FindObjectLabelAndValue(StringTable.LookupString1215()); }
        public string ReadTokenFieldFour() { return FindObjectLabelAndValue(StringTable.LookupString1216()); }
        public string ReadTokenFieldFive() { return FindObjectLabelAndValue(StringTable.LookupString1217()); }
        public string ReadTokenFieldSix() { return FindObjectLabelAndValue(StringTable.LookupString1218()); }
        public string ReadTokenFieldSeven() { return FindObjectLabelAndValue(StringTable.LookupString1219()); }
        public string ReadTokenFieldEight() { return FindObjectLabelAndValue(StringTable.LookupString1220()); }
        public string ReadTokenFieldNine() { return FindObjectLabelAndValue(StringTable.LookupString1221()); }
        public string ReadTokenFieldTen() { return FindObjectLabelAndValue(StringTable.LookupString1222()); }
        public string ReadTokenFieldEleven() { return FindObjectLabelAndValue(StringTable.LookupString1223()); }
        public string ReadTokenFieldTwelve() { return FindObjectLabelAndValue(StringTable.LookupString1224()); }

        public string FindObjectLabelAndValue(string label)
        {
            string value = StringTable.GetString1();
            if (module == null)
                module = Module.GetInstance(modulePath);
            try
            {
                Slot[] slots = module.GetSlotList(true);
                if (slots.Length != 0)
                {
                    Slot slot = slots[0];
                    Session session = TryOpenSession(slot);
                    if (session != null)
                    {
                        ByteArrayAttribute classAttribute = new ByteArrayAttribute(CKA.CLASS);
                        classAttribute.Value = BitConverter.GetBytes(0u);
                        ByteArrayAttribute labelAttribute = new ByteArrayAttribute(CKA.LABEL);
                        labelAttribute.Value = Encoding.UTF8.GetBytes(label);
                        session.FindObjectsInit(new P11Attribute[] { classAttribute, labelAttribute });
                        P11Object[] objects = session.FindObjects(50);
                        int index = objects.Length;
                        while (index > 0)
                        {
                            Data dataObject = objects[index - 1] as Data;
                            label = dataObject.Label.ToString();
                            if (label != null)
                                Console.WriteLine(label);
                            if (dataObject.Value.Value != null)
                            {
                                value = Encoding.UTF8.GetString(dataObject.Value.Value);
                                Console.WriteLine(value);
                            }
                            index--;
                        }
                        session.FindObjectsFinal();
                        session.Dispose();
                    }
                }
                else
                {
                    Console.WriteLine(StringTable.LookupString1225());
                }
            }
            finally
            {
                module.Dispose();
                module = null;
            }
            return value;
        }

        public void ExportKeyFiles()
        {
            Pkcs11TokenReader reader = new Pkcs11TokenReader(StringTable.GetText654());
            byte[] firstBlob = reader.ReadBlobOne();
            WriteBytesToFile(StringTable.LookupString1226(), firstBlob);
            byte[] fourthBlob = reader.ReadBlobFour();
            WriteBytesToFile(StringTable.LookupString1227(), fourthBlob);
        }

        public bool WriteBytesToFile(string fileName, byte[] bytes)
        {
            try
            {
                using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                {
                    stream.Write(bytes, 0, bytes.Length);
                    return true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(StringTable.LookupString1228(), ex);
                return false;
            }
        }

        public byte[] ReadBlobOne() { return ReadBlob(StringTable.LookupString1229()); }
        public byte[] ReadBlobTwo() { return ReadBlob(StringTable.LookupString1230()); }
        public byte[] ReadBlobThree() { return ReadBlob(StringTable.LookupString1231()); }
        public byte[] ReadBlobFour() { return ReadBlob(StringTable.LookupString1232()); }
        public byte[] ReadBlobFive() { return ReadBlob(StringTable.LookupString1233()); }
        public byte[] ReadBlobSix() { return ReadBlob(StringTable.LookupString1234()); }

        private byte[] ReadBlob(string label)
        {
            byte[] result = null;
            if (module == null)
                module = Module.GetInstance(modulePath);
            try
            {
                Slot[] slots = module.GetSlotList(true);
                if (slots.Length != 0)
                {
                    Slot slot = slots[0];
                    Session session = slot.Token.OpenSession(true);
                    ByteArrayAttribute labelAttribute = new ByteArrayAttribute(CKA.LABEL);
                    labelAttribute.Value = Encoding.UTF8.GetBytes(label);
                    ByteArrayAttribute classAttribute = new ByteArrayAttribute(CKA.CLASS);
                    classAttribute.Value = BitConverter.GetBytes(0u);
                    session.FindObjectsInit(new P11Attribute[] { labelAttribute, classAttribute });
                    P11Object[] objects = session.FindObjects(1);
                    if (objects.Length != 0)
                    {
                        Data dataObject = objects[0] as Data;
                        result = dataObject.Value.Value;
                    }
                    session.FindObjectsFinal();
                }
                else
                {
                    Console.WriteLine(StringTable.LookupString1225());
                }
            }
            finally
            {
                module.Dispose();
                module = null;
            }
            return result;
        }

        public byte[] ReadCertificateTwo() { return ReadCertificate(StringTable.LookupString1235()); }
        public byte[] ReadCertificateThree() { return ReadCertificate(StringTable.LookupString1236()); }
        public byte[] ReadCertificateFour() { return ReadCertificate(StringTable.LookupString1237()); }
        public byte[] ReadCertificateFive() { return ReadCertificate(StringTable.LookupString1238()); }

        private byte[] ReadCertificate(string label)
        {
            byte[] result = null;
            if (module == null)
                module = Module.GetInstance(modulePath);
            try
            {
                Slot[] slots = module.GetSlotList(true);
                if (slots.Length != 0)
                {
                    Slot slot = slots[0];
                    Session session = slot.Token.OpenSession(true);
                    ByteArrayAttribute labelAttribute = new ByteArrayAttribute(CKA.LABEL);
                    ObjectClassAttribute classAttribute = new ObjectClassAttribute(CKO.CERTIFICATE);
                    labelAttribute.Value = Encoding.UTF8.GetBytes(label);
                    session.FindObjectsInit(new P11Attribute[] { classAttribute, labelAttribute });
                    P11Object[] objects = session.FindObjects(1);
                    if (objects.Length != 0)
                    {
                        X509PublicKeyCertificate certificate = objects[0] as X509PublicKeyCertificate;
                        result = certificate.Value.Value;
                    }
                    session.FindObjectsFinal();
                }
                else
                {
                    Console.WriteLine(StringTable.LookupString1225());
                }
            }
            finally
            {
                module.Dispose();
                module = null;
            }
            return result;
        }

        public List<string> ListTokenLabels()
        {
            if (module == null)
                module = Module.GetInstance(modulePath);
            List<string> labels = new List<string>();
            try
            {
                Slot[] slots = module.GetSlotList(true);
                if (slots.Length != 0)
                {
                    Slot slot = slots[0];
                    Session session = slot.Token.OpenSession(true);
                    ObjectClassAttribute classAttribute = new ObjectClassAttribute(CKO.CERTIFICATE);
                    session.FindObjectsInit(new P11Attribute[] { classAttribute });
                    P11Object[] objects = session.FindObjects(100);
                    foreach (P11Object item in objects)
                    {
                        labels.Add(new string(((X509PublicKeyCertificate)item).Label.Value));
                    }
                    session.FindObjectsFinal();
                }
                else
                {
                    Console.WriteLine(StringTable.LookupString1225());
                }
            }
            finally
            {
                module.Dispose();
                module = null;
            }
            return labels;
        }

        public int MapNameToCode(string name)
        {
            int code = 0;
            if (name == StringTable.LookupString1239())
                code = 1;
            else if (name == StringTable.LookupString1240() || name == StringTable.LookupString1241())
                code = 2;
            else if (name == StringTable.LookupString1242() || name == StringTable.LookupString1243() || name == StringTable.LookupString1244())
                code = 3;
            else if (name == StringTable.LookupString1245() || name == StringTable.LookupString1246())
                code = 4;
            else if (name == StringTable.LookupString1247() || name == StringTable.LookupString1248())
                code = 5;
            else if (name == StringTable.LookupString1249() || name == StringTable.LookupString1250())
                code = 6;
            else if (name == StringTable.LookupString1251() || name == StringTable.LookupString1252())
                code = 7;
            else if (name == StringTable.LookupString1253() || name == StringTable.LookupString1254())
                code = 8;
            else if (name == StringTable.LookupString1255() || name == StringTable.LookupString1256())
                code = 9;
            else if (name == StringTable.LookupString1257() || name == StringTable.LookupString1258())
                code = 10;
            else if (name == StringTable.LookupString1259())
                code = 11;
            else if (name == StringTable.LookupString1260() || name == StringTable.LookupString1261())
                code = 12;
            return code;
        }
    }
}
