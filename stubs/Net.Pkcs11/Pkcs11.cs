// Stand-in for the unserved Net.Pkcs11 library (PKCS#11 access to a Belgian eID card through
// beidpkcs11). Card-reader stand-in: GetSlotList returns one slot holding a token when the
// environment variable GARROFEN_EID_DIR names an existing folder, none otherwise. The token's
// objects are that folder's files: each file is a Data object labelled with its file name whose
// value is the file's bytes; a file ending in ".cer" is an X509PublicKeyCertificate labelled with
// the file name without extension (Authentication.cer -> "Authentication").
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Net.Sf.Pkcs11.Objects;
using Net.Sf.Pkcs11.Wrapper;

namespace Net.Sf.Pkcs11.Wrapper
{
    public enum CKA : uint { CLASS = 0x0, LABEL = 0x3, VALUE = 0x11 }

    public enum CKO : uint { DATA = 0, CERTIFICATE = 1 }
}

namespace Net.Sf.Pkcs11.Objects
{
    public abstract class P11Attribute
    {
        protected P11Attribute(CKA type) => Type = type;

        public CKA Type { get; }
    }

    public class ByteArrayAttribute : P11Attribute
    {
        public ByteArrayAttribute(CKA type) : base(type) { }

        public byte[] Value { get; set; }
    }

    public class CharArrayAttribute : P11Attribute
    {
        public CharArrayAttribute(CKA type) : base(type) { }

        public char[] Value { get; set; }

        public override string ToString() => Value == null ? "" : new string(Value);
    }

    public class ObjectClassAttribute : P11Attribute
    {
        public ObjectClassAttribute(CKO value) : base(CKA.CLASS) => Value = value;

        public CKO Value { get; set; }
    }

    public abstract class P11Object
    {
        internal abstract CKO Class { get; }

        public CharArrayAttribute Label { get; } = new CharArrayAttribute(CKA.LABEL);
        public ByteArrayAttribute Value { get; } = new ByteArrayAttribute(CKA.VALUE);
    }

    public class Data : P11Object
    {
        internal override CKO Class => CKO.DATA;
    }

    public class X509PublicKeyCertificate : P11Object
    {
        internal override CKO Class => CKO.CERTIFICATE;
    }
}

namespace Net.Sf.Pkcs11
{
    public class Module : IDisposable
    {
        private Module(string path) => Path = path;

        public string Path { get; }

        /// <summary>The library path is kept but not loaded: the stand-in reads GARROFEN_EID_DIR instead.</summary>
        public static Module GetInstance(string path) => new Module(path);

        public Slot[] GetSlotList(bool tokenPresent)
        {
            string folder = Environment.GetEnvironmentVariable("GARROFEN_EID_DIR");
            return !string.IsNullOrEmpty(folder) && Directory.Exists(folder) ? new[] { new Slot(folder) } : new Slot[0];
        }

        public void Dispose() { }
    }

    public class SlotInfo
    {
        public string SlotDescription { get; internal set; }
    }

    public class TokenInfo
    {
        public string Label { get; internal set; }
    }

    public class Slot
    {
        internal Slot(string folder) => Token = new Token(folder);

        public SlotInfo SlotInfo { get; } = new SlotInfo { SlotDescription = "GarroFen eID stand-in reader" };
        public Token Token { get; }
    }

    public class Token
    {
        private readonly string folder;

        internal Token(string folder) => this.folder = folder;

        public TokenInfo TokenInfo { get; } = new TokenInfo { Label = "BELPIC" };

        public Session OpenSession(bool readOnly)
        {
            var objects = new List<P11Object>();
            foreach (string file in Directory.GetFiles(folder).OrderBy(f => f, StringComparer.Ordinal))
            {
                bool cert = file.EndsWith(".cer", StringComparison.OrdinalIgnoreCase);
                P11Object o = cert ? new X509PublicKeyCertificate() : (P11Object)new Data();
                o.Label.Value = (cert ? System.IO.Path.GetFileNameWithoutExtension(file) : System.IO.Path.GetFileName(file)).ToCharArray();
                o.Value.Value = File.ReadAllBytes(file);
                objects.Add(o);
            }
            return new Session(objects);
        }
    }

    public class Session : IDisposable
    {
        private readonly List<P11Object> objects;
        private Queue<P11Object> found;

        internal Session(List<P11Object> objects) => this.objects = objects;

        /// <summary>Starts a search for the objects matching every CLASS and LABEL attribute given.
        /// A CLASS given as bytes is a little-endian uint; a LABEL given as bytes is UTF-8.</summary>
        public void FindObjectsInit(P11Attribute[] template)
        {
            IEnumerable<P11Object> matches = objects;
            foreach (P11Attribute attribute in template ?? new P11Attribute[0])
            {
                if (attribute is ObjectClassAttribute classAttribute)
                    matches = matches.Where(o => o.Class == classAttribute.Value).ToList();
                else if (attribute is ByteArrayAttribute bytes && bytes.Type == CKA.CLASS)
                {
                    CKO wanted = (CKO)BitConverter.ToUInt32(bytes.Value, 0);
                    matches = matches.Where(o => o.Class == wanted).ToList();
                }
                else if (attribute is ByteArrayAttribute label && label.Type == CKA.LABEL)
                {
                    string wanted = Encoding.UTF8.GetString(label.Value ?? new byte[0]);
                    matches = matches.Where(o => o.Label.ToString() == wanted).ToList();
                }
                else if (attribute is CharArrayAttribute chars && chars.Type == CKA.LABEL)
                    matches = matches.Where(o => o.Label.ToString() == chars.ToString()).ToList();
            }
            found = new Queue<P11Object>(matches);
        }

        /// <summary>Returns up to maxObjects of the remaining matches (an empty array when none are left).</summary>
        public P11Object[] FindObjects(int maxObjects)
        {
            if (found == null) throw new InvalidOperationException("FindObjectsInit was not called.");
            var result = new List<P11Object>();
            while (result.Count < maxObjects && found.Count > 0) result.Add(found.Dequeue());
            return result.ToArray();
        }

        public void FindObjectsFinal() => found = null;

        public void Dispose() => found = null;
    }
}
