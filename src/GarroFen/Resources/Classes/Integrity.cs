using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using App.Text;

namespace GarroFen.Resources.Classes
{
    internal class Integrity
    {
        public Integrity(){}
        public bool VerifySignature(byte[] data, byte[] signature, byte[] certificate)
        {
            try
            {
                using (X509Certificate2 cert = new X509Certificate2(certificate))
                {
                string keyType = cert.GetKeyAlgorithm();
                if (string.Compare(keyType, StringTable.LookupString1277()) == 0)
                {
                    RSACryptoServiceProvider pubkey = (RSACryptoServiceProvider)cert.PublicKey.Key;
                    return pubkey.VerifyData(data, StringTable.LookupString1278(), signature);
                }
                else
                {
                    if (string.Compare(keyType, StringTable.LookupString1279()) == 0)
                    {
                        PublicKey certPublicKey = cert.PublicKey;
                        var publicKeyParameters = certPublicKey.EncodedParameters.RawData;
                        byte[] publicKeyValue = certPublicKey.EncodedKeyValue.RawData;
                        byte[] oid_header = new byte[5];
                        byte[] oid_secp384r1_curve = new byte[] { 0x2b, 0x81, 0x04, 0x00, 0x22 };
                        byte[] x_value = new byte[48];
                        byte[] y_value = new byte[48];

                        Array.Copy(publicKeyParameters, 2, oid_header, 0, 5);

                        ECParameters p_ecparameter = new ECParameters();
                        if (StructuralComparisons.StructuralEqualityComparer.Equals(oid_header, oid_secp384r1_curve))
                        {
                            Oid secp384r1_curve = new Oid("1.3.132.0.34");
                            p_ecparameter.Curve = ECCurve.CreateFromOid(secp384r1_curve);
                            Array.Copy(publicKeyValue, 1, x_value, 0, 48);
                            Array.Copy(publicKeyValue, 49, y_value, 0, 48);
                            var point = new ECPoint();
                            point.X = x_value;
                            point.Y = y_value;
                            p_ecparameter.Q = point;
                        }
                        else
                        {
                            return false;
                        }
                        using (var p_ecdsa = ECDsa.Create(p_ecparameter))
                        return p_ecdsa.VerifyData(data, signature, HashAlgorithmName.SHA384);
                    }
                }
                return false;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("EXCEPTION: " + e.Message);
                return false;
            }
        }


        public bool ValidateChain(List<byte[]> certs, byte[] cert)
        {
            using (X509Chain chain = new X509Chain())
            using (X509Certificate2 target = new X509Certificate2(cert))
            {
            try
            {
            chain.ChainPolicy.RevocationMode = X509RevocationMode.Online;
            foreach(byte[] c in certs)
                chain.ChainPolicy.ExtraStore.Add(new X509Certificate2(c));
            bool ok = chain.Build(target);
            for (int i = 0; i < chain.ChainStatus.Length; i++)
            {
                Console.WriteLine("Chain status: " + chain.ChainStatus[i].Status.ToString() 
                    + " : " + chain.ChainStatus[i].StatusInformation + "\n");
            }
            return ok;
            }
            finally
            {
                foreach (X509Certificate2 extra in chain.ChainPolicy.ExtraStore)
                    extra.Dispose();
            }
            }
        }

    }
}
