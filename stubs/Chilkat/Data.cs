// Stand-in for Chilkat (not the real library): licence, data, text, JSON, XML, compression,
// encryption and certificates, done with the .NET Framework and Newtonsoft.Json.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Chilkat
{
    /// <summary>Base of the stand-in's classes: the last error and whether the last call worked.</summary>
    public abstract partial class ChilkatObject : IDisposable
    {
        public string LastErrorText { get; protected set; } = "";
        public bool LastMethodSuccess { get; protected set; }
        /// <summary>
        /// In this stub the value is only stored and adds nothing to LastErrorText, whereas the
        /// Chilkat library writes more detailed logging there when it is true.
        /// </summary>
        public bool VerboseLogging { get; set; }
        protected bool Ok() { LastErrorText = ""; LastMethodSuccess = true; return true; }
        protected bool Fail(string text) { LastErrorText = text; LastMethodSuccess = false; return false; }
        protected bool Fail(Exception ex) { return Fail(ex.GetType().Name + ": " + ex.Message); }
        public virtual void Dispose() { }
    }

    /// <summary>The library's licence: the stand-in holds no licence, so unlocking always refuses.</summary>
    public partial class Global : ChilkatObject
    {
        public int UnlockStatus { get; private set; }
        public bool UnlockBundle(string unlockCode)
        {
            // In this stub this always fails with UnlockStatus 0, whatever code is given. The
            // Chilkat library accepts a valid unlock code and reports a non-zero UnlockStatus, so
            // callers that check the result will treat the component as locked here.
            UnlockStatus = 0;
            return Fail("UnlockBundle: this build has no Chilkat licence; the component is not unlocked.");
        }
    }

    internal static partial class Encodings
    {
        public static byte[] Decode(string data, string encoding)
        {
            switch ((encoding ?? "").ToLowerInvariant())
            {
                case "hex": case "base16":
                    var b = new byte[data.Length / 2];
                    for (int i = 0; i < b.Length; i++) b[i] = Convert.ToByte(data.Substring(i * 2, 2), 16);
                    return b;
                case "base64url":
                    string s = data.Replace('-', '+').Replace('_', '/');
                    return Convert.FromBase64String(s.PadRight(s.Length + (4 - s.Length % 4) % 4, '='));
                case "ascii": case "utf-8": case "utf8": return Encoding.UTF8.GetBytes(data);
                default: return Convert.FromBase64String(data);
            }
        }
        public static string Encode(byte[] data, string encoding)
        {
            switch ((encoding ?? "").ToLowerInvariant())
            {
                case "hex": case "base16": return BitConverter.ToString(data).Replace("-", "");
                case "base64url": return Convert.ToBase64String(data).TrimEnd('=').Replace('+', '-').Replace('/', '_');
                case "ascii": case "utf-8": case "utf8": return Encoding.UTF8.GetString(data);
                default: return Convert.ToBase64String(data);
            }
        }
    }

    /// <summary>A byte buffer.</summary>
    public partial class BinData : ChilkatObject
    {
        internal byte[] Data = new byte[0];
        public bool LoadFile(string path) { try { Data = File.ReadAllBytes(path); return Ok(); } catch (Exception ex) { return Fail(ex); } }
        public bool WriteFile(string path) { try { File.WriteAllBytes(path, Data); return Ok(); } catch (Exception ex) { return Fail(ex); } }
        public bool AppendEncoded(string encData, string encoding) { try { Data = Data.Concat(Encodings.Decode(encData, encoding)).ToArray(); return Ok(); } catch (Exception ex) { return Fail(ex); } }
        public string GetEncoded(string encoding) { return Encodings.Encode(Data, encoding); }
        public bool Clear() { Data = new byte[0]; return Ok(); }
    }

    /// <summary>Deflate, zlib and gzip compression of a BinData in place.</summary>
    public partial class Compression : ChilkatObject
    {
        public string Algorithm { get; set; } = "deflate";
        public bool CompressBd(BinData bd)
        {
            try
            {
                var ms = new MemoryStream();
                using (var z = Open(ms, CompressionMode.Compress)) z.Write(bd.Data, 0, bd.Data.Length);
                var body = ms.ToArray();
                if (IsZlib) body = new byte[] { 0x78, 0x9C }.Concat(body).Concat(Adler(bd.Data)).ToArray();
                bd.Data = body;
                return Ok();
            }
            catch (Exception ex) { return Fail(ex); }
        }
        public bool DecompressBd(BinData bd)
        {
            try
            {
                var input = IsZlib ? bd.Data.Skip(2).Take(bd.Data.Length - 6).ToArray() : bd.Data;
                var ms = new MemoryStream();
                using (var z = Open(new MemoryStream(input), CompressionMode.Decompress)) z.CopyTo(ms);
                bd.Data = ms.ToArray();
                return Ok();
            }
            catch (Exception ex) { return Fail(ex); }
        }
        bool IsZlib { get { return string.Equals(Algorithm, "zlib", StringComparison.OrdinalIgnoreCase); } }
        System.IO.Stream Open(System.IO.Stream s, CompressionMode mode)
        {
            if (string.Equals(Algorithm, "gzip", StringComparison.OrdinalIgnoreCase)) return new GZipStream(s, mode, true);
            return new DeflateStream(s, mode, true);
        }
        static byte[] Adler(byte[] data)
        {
            uint a = 1, b = 0;
            foreach (var x in data) { a = (a + x) % 65521; b = (b + a) % 65521; }
            uint v = (b << 16) | a;
            return new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };
        }
    }

    /// <summary>A text buffer.</summary>
    public partial class StringBuilder : ChilkatObject
    {
        readonly System.Text.StringBuilder mySb = new System.Text.StringBuilder();
        public int Length { get { return mySb.Length; } }
        public bool Append(string value) { mySb.Append(value); return Ok(); }
        public bool AppendLine(string value, bool crlf) { mySb.Append(value).Append(crlf ? "\r\n" : "\n"); return Ok(); }
        public bool AppendInt(int value) { mySb.Append(value); return Ok(); }
        public void Clear() { mySb.Clear(); }
        /// <summary>
        /// The charset argument is ignored in this stub: File.ReadAllText follows a BOM or
        /// otherwise reads UTF-8, while Chilkat decodes the file with the named charset.
        /// </summary>
        public bool LoadFile(string path, string charset) { try { mySb.Clear().Append(File.ReadAllText(path)); return Ok(); } catch (Exception ex) { return Fail(ex); } }
        /// <summary>
        /// Both charset and emitBom are ignored in this stub: File.WriteAllText always writes UTF-8
        /// without a BOM, while Chilkat encodes with the named charset and writes a BOM when
        /// emitBom is true.
        /// </summary>
        public bool WriteFile(string path, string charset, bool emitBom) { try { File.WriteAllText(path, mySb.ToString()); return Ok(); } catch (Exception ex) { return Fail(ex); } }
        public override string ToString() { return mySb.ToString(); }
    }

    public partial class StringTable : ChilkatObject
    {
        internal readonly List<string> Items = new List<string>();
        public int Count { get { return Items.Count; } }
        public string StringAt(int index) { return index >= 0 && index < Items.Count ? Items[index] : null; }
        public bool Append(string value) { Items.Add(value); return Ok(); }
    }

    public partial class CkDateTime : ChilkatObject
    {
        internal DateTime Value;
        public long GetAsDateTimeTicks(bool bLocal) { return (bLocal ? Value.ToLocalTime() : Value.ToUniversalTime()).Ticks; }
    }

    /// <summary>A JSON object; paths are dotted names with [i] array indexes ("a.b[0].c").</summary>
    public partial class JsonObject : ChilkatObject
    {
        internal JObject Obj = new JObject();
        public bool EmitCompact { get; set; } = true;
        public int Size { get { return Obj.Count; } }
        internal static JsonObject Wrap(JObject o) { return o == null ? null : new JsonObject { Obj = o }; }
        public bool Load(string json) { try { Obj = JObject.Parse(json); return Ok(); } catch (Exception ex) { return Fail(ex); } }
        public bool LoadSb(StringBuilder sb) { return Load(sb.ToString()); }
        public bool LoadFile(string path) { try { return Load(File.ReadAllText(path)); } catch (Exception ex) { return Fail(ex); } }
        public string Emit() { return Obj.ToString(EmitCompact ? Formatting.None : Formatting.Indented); }
        JToken Token(string path) { return Obj.SelectToken(path); }
        public bool HasMember(string path) { return Token(path) != null; }
        public string StringOf(string path) { var t = Token(path); LastMethodSuccess = t != null; return t == null ? null : (t.Type == JTokenType.String ? (string)t : t.ToString(Formatting.None)); }
        public int IntOf(string path) { var t = Token(path); LastMethodSuccess = t != null; try { return t == null ? 0 : (int)t; } catch (Exception) { return 0; } }
        public bool BoolOf(string path) { var t = Token(path); LastMethodSuccess = t != null; try { return t != null && (bool)t; } catch (Exception) { return false; } }
        public JsonObject ObjectOf(string path) { return Wrap(Token(path) as JObject); }
        public bool UpdateString(string path, string value) { return Update(path, value == null ? JValue.CreateNull() : new JValue(value)); }
        public bool UpdateInt(string path, int value) { return Update(path, new JValue(value)); }
        public bool UpdateBool(string path, bool value) { return Update(path, new JValue(value)); }
        public bool AppendString(string name, string value) { Obj[name] = value; return Ok(); }
        public bool AppendInt(string name, int value) { Obj[name] = value; return Ok(); }
        /// <summary>Sets the value at the path, making the objects and array slots on the way.</summary>
        bool Update(string path, JToken value)
        {
            JToken cur = Obj;
            var parts = path.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                string p = parts[i]; int idx = -1;
                int b = p.IndexOf('[');
                if (b >= 0) { idx = int.Parse(p.Substring(b + 1, p.IndexOf(']') - b - 1)); p = p.Substring(0, b); }
                bool last = i == parts.Length - 1;
                var o = (JObject)cur;
                if (idx < 0)
                {
                    if (last) { o[p] = value; return Ok(); }
                    if (!(o[p] is JObject)) o[p] = new JObject();
                    cur = o[p];
                }
                else
                {
                    if (!(o[p] is JArray)) o[p] = new JArray();
                    var a = (JArray)o[p];
                    while (a.Count <= idx) a.Add(last ? (JToken)JValue.CreateNull() : new JObject());
                    if (last) { a[idx] = value; return Ok(); }
                    cur = a[idx];
                }
            }
            return Ok();
        }
    }

    public partial class JsonArray : ChilkatObject
    {
        internal JArray Arr = new JArray();
        public bool EmitCompact { get; set; } = true;
        public int Size { get { return Arr.Count; } }
        public bool Load(string json) { try { Arr = JArray.Parse(json); return Ok(); } catch (Exception ex) { return Fail(ex); } }
        public bool LoadSb(StringBuilder sb) { return Load(sb.ToString()); }
        public string Emit() { return Arr.ToString(EmitCompact ? Formatting.None : Formatting.Indented); }
        public JsonObject ObjectAt(int index) { return index >= 0 && index < Arr.Count ? JsonObject.Wrap(Arr[index] as JObject) : null; }
        public string StringAt(int index) { return index >= 0 && index < Arr.Count ? (string)Arr[index] : null; }
    }

    /// <summary>JSON Web Token: reads the payload part of a token.</summary>
    public partial class Jwt : ChilkatObject
    {
        public string GetPayload(string token)
        {
            try { var parts = token.Split('.'); Ok(); return Encoding.UTF8.GetString(Encodings.Decode(parts[1], "base64url")); }
            catch (Exception ex) { Fail(ex); return null; }
        }
        public string GetHeader(string token)
        {
            try { var parts = token.Split('.'); Ok(); return Encoding.UTF8.GetString(Encodings.Decode(parts[0], "base64url")); }
            catch (Exception ex) { Fail(ex); return null; }
        }
    }

    /// <summary>An XML element and its children.</summary>
    public partial class Xml : ChilkatObject
    {
        System.Xml.XmlElement myElement;
        public Xml() { var d = new System.Xml.XmlDocument(); myElement = d.CreateElement("root"); d.AppendChild(myElement); }
        Xml(System.Xml.XmlElement e) { myElement = e; }
        /// <summary>
        /// The setter does nothing in this stub, so the element keeps its name, whereas in Chilkat
        /// setting Tag renames the element.
        /// </summary>
        public string Tag { get { return myElement.Name; } set { } }
        public string Content { get { return myElement.InnerText; } set { myElement.InnerText = value; } }
        public int NumChildren { get { return myElement.ChildNodes.OfType<System.Xml.XmlElement>().Count(); } }
        public bool LoadXml(string xml) { try { var d = new System.Xml.XmlDocument(); d.LoadXml(xml); myElement = d.DocumentElement; return Ok(); } catch (Exception ex) { return Fail(ex); } }
        public string GetXml() { return myElement.OuterXml; }
        public bool TagEquals(string tag) { return myElement.Name == tag || myElement.LocalName == tag; }
        public Xml GetChild(int index) { var c = myElement.ChildNodes.OfType<System.Xml.XmlElement>().ElementAtOrDefault(index); LastMethodSuccess = c != null; return c == null ? null : new Xml(c); }
        System.Xml.XmlElement Find(string tag)
        {
            System.Xml.XmlElement e = myElement;
            foreach (var p in tag.Split('|')) { e = e?.ChildNodes.OfType<System.Xml.XmlElement>().FirstOrDefault(x => x.Name == p || x.LocalName == p); }
            return e;
        }
        public Xml FindChild(string tag) { var c = Find(tag); LastMethodSuccess = c != null; return c == null ? null : new Xml(c); }
        public string GetChildContent(string tag) { var c = Find(tag); LastMethodSuccess = c != null; return c?.InnerText; }
        public int GetChildIntValue(string tag) { int v; return int.TryParse(GetChildContent(tag), out v) ? v : 0; }
        public int GetAttrValueInt(string name) { int v; return int.TryParse(myElement.GetAttribute(name), out v) ? v : 0; }
    }

    /// <summary>Symmetric encryption (AES, 3DES), random bytes and signing, with .NET cryptography.</summary>
    public partial class Crypt2 : ChilkatObject
    {
        byte[] myKey = new byte[0], myIv = new byte[16];
        X509Certificate2 mySigningCert;
        public string CryptAlgorithm { get; set; } = "aes";
        public string CipherMode { get; set; } = "cbc";
        public int KeyLength { get; set; } = 128;
        public string EncodingMode { get; set; } = "base64";
        public string Charset { get; set; } = "utf-8";
        public string HashAlgorithm { get; set; } = "sha1";
        public void SetEncodedKey(string key, string encoding) { myKey = Encodings.Decode(key, encoding); }
        public void SetEncodedIV(string iv, string encoding) { myIv = Encodings.Decode(iv, encoding); }
        public string GenRandomBytesENC(int numBytes)
        {
            var b = new byte[numBytes];
            using (var r = RandomNumberGenerator.Create()) r.GetBytes(b);
            return Encodings.Encode(b, EncodingMode);
        }
        SymmetricAlgorithm Algorithm()
        {
            SymmetricAlgorithm a = CryptAlgorithm.ToLowerInvariant().Contains("3des") ? (SymmetricAlgorithm)TripleDES.Create() : Aes.Create();
            a.Mode = string.Equals(CipherMode, "ecb", StringComparison.OrdinalIgnoreCase) ? System.Security.Cryptography.CipherMode.ECB : System.Security.Cryptography.CipherMode.CBC;
            a.Padding = PaddingMode.PKCS7;
            var key = new byte[KeyLength / 8];
            Array.Copy(myKey, key, Math.Min(myKey.Length, key.Length));
            a.Key = key;
            var iv = new byte[a.BlockSize / 8];
            Array.Copy(myIv, iv, Math.Min(myIv.Length, iv.Length));
            a.IV = iv;
            return a;
        }
        public string EncryptStringENC(string text)
        {
            try
            {
                using (var a = Algorithm()) using (var t = a.CreateEncryptor())
                {
                    var b = Encoding.GetEncoding(Charset).GetBytes(text ?? "");
                    Ok(); return Encodings.Encode(t.TransformFinalBlock(b, 0, b.Length), EncodingMode);
                }
            }
            catch (Exception ex) { Fail(ex); return null; }
        }
        public string DecryptStringENC(string encoded)
        {
            try
            {
                using (var a = Algorithm()) using (var t = a.CreateDecryptor())
                {
                    var b = Encodings.Decode(encoded, EncodingMode);
                    Ok(); return Encoding.GetEncoding(Charset).GetString(t.TransformFinalBlock(b, 0, b.Length));
                }
            }
            catch (Exception ex) { Fail(ex); return null; }
        }
        public string HashStringENC(string text)
        {
            using (var h = System.Security.Cryptography.HashAlgorithm.Create(HashAlgorithm.ToUpperInvariant().Replace("-", "")))
                return Encodings.Encode(h.ComputeHash(Encoding.GetEncoding(Charset).GetBytes(text ?? "")), EncodingMode);
        }
        public bool SetSigningCert(Cert cert) { mySigningCert = cert?.Certificate; return mySigningCert != null ? Ok() : Fail("No certificate."); }
        /// <summary>A PKCS#7 signature that holds the signed text (base64 by EncodingMode).</summary>
        public string OpaqueSignStringENC(string text)
        {
            try
            {
                if (mySigningCert == null) { Fail("No signing certificate."); return null; }
                var content = new System.Security.Cryptography.Pkcs.ContentInfo(Encoding.GetEncoding(Charset).GetBytes(text ?? ""));
                var cms = new System.Security.Cryptography.Pkcs.SignedCms(content, false);
                cms.ComputeSignature(new System.Security.Cryptography.Pkcs.CmsSigner(mySigningCert));
                Ok(); return Encodings.Encode(cms.Encode(), EncodingMode);
            }
            catch (Exception ex) { Fail(ex); return null; }
        }
    }

    public partial class CertChain : ChilkatObject
    {
        internal readonly List<Cert> Certs = new List<Cert>();
        public int NumCerts { get { return Certs.Count; } }
        public Cert GetCert(int index) { return index >= 0 && index < Certs.Count ? Certs[index] : null; }
    }

    /// <summary>A PKCS#12 (PFX) package: the certificates it holds, read with its password.</summary>
    public partial class Pfx : ChilkatObject
    {
        readonly List<Cert> myCerts = new List<Cert>();
        public bool LoadPfxBytes(byte[] pfxData, string password)
        {
            myCerts.Clear();
            try
            {
                var col = new X509Certificate2Collection();
                col.Import(pfxData, password, X509KeyStorageFlags.Exportable);
                foreach (var c in col) myCerts.Add(new Cert { Certificate = c });
                return Ok();
            }
            catch (Exception ex) { return Fail(ex); }
        }
        public bool LoadPfxFile(string path, string password)
        {
            try { return LoadPfxBytes(File.ReadAllBytes(path), password); }
            catch (Exception ex) { return Fail(ex); }
        }
        public int NumCerts { get { return myCerts.Count; } }
        public Cert GetCert(int index) { return index >= 0 && index < myCerts.Count ? myCerts[index] : null; }
    }

    /// <summary>An X.509 certificate (from a PFX file).</summary>
    public partial class Cert : ChilkatObject
    {
        internal X509Certificate2 Certificate;
        public bool LoadPfxFile(string path, string password)
        {
            try { Certificate = new X509Certificate2(path, password, X509KeyStorageFlags.Exportable); return Ok(); }
            catch (Exception ex) { return Fail(ex); }
        }
        static string Cn(string dn) { foreach (var p in (dn ?? "").Split(',')) { var t = p.Trim(); if (t.StartsWith("CN=")) return t.Substring(3); } return ""; }
        public string SubjectCN { get { return Cn(Certificate?.Subject); } }
        public string SubjectDN { get { return Certificate?.Subject ?? ""; } }
        public string IssuerCN { get { return Cn(Certificate?.Issuer); } }
        public string IssuerDN { get { return Certificate?.Issuer ?? ""; } }
        public bool Expired { get { return Certificate != null && Certificate.NotAfter < DateTime.Now; } }
        public bool SelfSigned { get { return Certificate != null && Certificate.Subject == Certificate.Issuer; } }
        public bool ForClientAuthentication { get { return Certificate != null && Certificate.Extensions.OfType<X509EnhancedKeyUsageExtension>().Any(e => e.EnhancedKeyUsages.OfType<Oid>().Any(o => o.Value == "1.3.6.1.5.5.7.3.2")); } }
        public string SerialNumber { get { return Certificate?.SerialNumber ?? ""; } }
        public bool HasPrivateKey() { return Certificate != null && Certificate.HasPrivateKey; }
        public CkDateTime GetValidToDt() { return new CkDateTime { Value = Certificate?.NotAfter.ToUniversalTime() ?? DateTime.MinValue }; }
        public string ExportCertPem()
        {
            if (Certificate == null) return null;
            return "-----BEGIN CERTIFICATE-----\r\n" + Convert.ToBase64String(Certificate.RawData, Base64FormattingOptions.InsertLineBreaks) + "\r\n-----END CERTIFICATE-----\r\n";
        }
        public CertChain GetCertChain()
        {
            var c = new CertChain();
            if (Certificate == null) { Fail("No certificate."); return null; }
            using (var chain = new X509Chain())
            {
                chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
                chain.Build(Certificate);
                foreach (var e in chain.ChainElements) c.Certs.Add(new Cert { Certificate = e.Certificate });
            }
            Ok(); return c;
        }
    }
}
