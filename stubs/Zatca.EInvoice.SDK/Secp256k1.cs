// Stand-in for the ZATCA e-invoice SDK's ECDSA (Zatca.EInvoice.SDK): the authority's certificates use
// ECDSA on the secp256k1 curve, which .NET Framework's own ECDsa classes do not offer (and Mono not at
// all), so the curve arithmetic is done here with System.Numerics.BigInteger (SEC 2 curve constants),
// and keys and signatures are read and written in DER as .NET's classes would.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Numerics;
using System.Security.Cryptography;

namespace Zatca.EInvoice.SDK
{
    internal static class Secp256k1
    {
        static readonly BigInteger P = Hex("FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFEFFFFFC2F");
        public static readonly BigInteger N = Hex("FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFEBAAEDCE6AF48A03BBFD25E8CD0364141");
        static readonly BigInteger Gx = Hex("79BE667EF9DCBBAC55A06295CE870B07029BFCDB2DCE28D959F2815B16F81798");
        static readonly BigInteger Gy = Hex("483ADA7726A3C4655DA4FBFC0E1108A8FD17B448A68554199C47D08FFB10D4B8");

        static BigInteger Hex(string hex) => BigInteger.Parse("0" + hex, NumberStyles.HexNumber);

        static BigInteger Mod(BigInteger a, BigInteger m)
        {
            BigInteger r = a % m;
            return r.Sign < 0 ? r + m : r;
        }

        static BigInteger Inverse(BigInteger a, BigInteger m) => BigInteger.ModPow(Mod(a, m), m - 2, m);

        // Affine point; null is the point at infinity.
        internal class Point
        {
            public BigInteger X, Y;
            public Point(BigInteger x, BigInteger y) { X = x; Y = y; }
        }

        static Point Add(Point a, Point b)
        {
            if (a == null) return b;
            if (b == null) return a;
            BigInteger lambda;
            if (a.X == b.X)
            {
                if (Mod(a.Y + b.Y, P).IsZero) return null;
                lambda = Mod(3 * a.X * a.X * Inverse(2 * a.Y, P), P);
            }
            else
            {
                lambda = Mod((b.Y - a.Y) * Inverse(b.X - a.X, P), P);
            }
            BigInteger x = Mod(lambda * lambda - a.X - b.X, P);
            BigInteger y = Mod(lambda * (a.X - x) - a.Y, P);
            return new Point(x, y);
        }

        public static Point Multiply(BigInteger k, Point point = null)
        {
            point = point ?? new Point(Gx, Gy);
            Point result = null;
            Point addend = point;
            while (k > 0)
            {
                if (!k.IsEven) result = Add(result, addend);
                addend = Add(addend, addend);
                k >>= 1;
            }
            return result;
        }

        /// <summary>ECDSA signature (r, s) of the SHA-256 of the message, DER-encoded.</summary>
        public static byte[] Sign(byte[] message, BigInteger privateKey)
        {
            byte[] digest;
            using (var sha = SHA256.Create()) digest = sha.ComputeHash(message);
            BigInteger e = FromUnsigned(digest);

            using (var rng = RandomNumberGenerator.Create())
            {
                while (true)
                {
                    var kBytes = new byte[32];
                    rng.GetBytes(kBytes);
                    BigInteger k = Mod(FromUnsigned(kBytes), N);
                    if (k.IsZero) continue;
                    Point r1 = Multiply(k);
                    BigInteger r = Mod(r1.X, N);
                    if (r.IsZero) continue;
                    BigInteger s = Mod(Inverse(k, N) * (e + r * privateKey), N);
                    if (s.IsZero) continue;
                    if (s > N / 2) s = N - s;
                    return Der.Sequence(Der.Integer(r), Der.Integer(s));
                }
            }
        }

        /// <summary>Checks a DER-encoded ECDSA signature of the SHA-256 of the message.</summary>
        public static bool Verify(byte[] message, byte[] derSignature, Point publicKey)
        {
            List<Der.Node> parts = Der.Read(Der.Read(derSignature)[0].Content);
            BigInteger r = FromUnsigned(parts[0].Content), s = FromUnsigned(parts[1].Content);
            if (r <= 0 || r >= N || s <= 0 || s >= N) return false;
            byte[] digest;
            using (var sha = SHA256.Create()) digest = sha.ComputeHash(message);
            BigInteger e = FromUnsigned(digest);
            BigInteger w = Inverse(s, N);
            Point point = Add(Multiply(Mod(e * w, N)), Multiply(Mod(r * w, N), publicKey));
            return point != null && Mod(point.X, N) == r;
        }

        /// <summary>The public key as DER SubjectPublicKeyInfo (id-ecPublicKey, secp256k1, uncompressed point).</summary>
        public static byte[] PublicKeyInfo(Point q)
        {
            byte[] point = new byte[] { 0x04 }.Concat(ToFixed(q.X)).Concat(ToFixed(q.Y)).ToArray();
            return Der.Sequence(
                Der.Sequence(Der.Oid("1.2.840.10045.2.1"), Der.Oid("1.3.132.0.10")),
                Der.BitString(point));
        }

        /// <summary>
        /// The private key from PEM or Base64 DER text, SEC 1 ("EC PRIVATE KEY") or PKCS #8, or from the
        /// 32 key bytes in Base64.
        /// </summary>
        public static BigInteger ReadPrivateKey(string content)
        {
            byte[] der = Der.FromPemOrBase64(content);
            if (der.Length == 32) return FromUnsigned(der);
            byte[] key = FindPrivateKeyOctets(Der.Read(der));
            if (key == null) throw new CryptographicException("The private key could not be read.");
            return FromUnsigned(key);
        }

        static byte[] FindPrivateKeyOctets(List<Der.Node> nodes)
        {
            foreach (Der.Node node in nodes)
            {
                if (node.Tag == 0x30)
                {
                    List<Der.Node> children = Der.Read(node.Content);
                    // SEC 1: SEQUENCE { INTEGER 1, OCTET STRING key, ... }
                    if (children.Count >= 2 && children[0].Tag == 0x02 && children[0].Content.Length == 1 && children[0].Content[0] == 1 && children[1].Tag == 0x04)
                        return children[1].Content;
                    byte[] found = FindPrivateKeyOctets(children);
                    if (found != null) return found;
                }
                else if (node.Tag == 0x04 && node.Content.Length > 0 && node.Content[0] == 0x30)
                {
                    // PKCS #8 wraps the SEC 1 structure in an OCTET STRING.
                    byte[] found = FindPrivateKeyOctets(Der.Read(node.Content));
                    if (found != null) return found;
                }
            }
            return null;
        }

        public static BigInteger FromUnsigned(byte[] bigEndian)
        {
            return new BigInteger(bigEndian.Reverse().Concat(new byte[] { 0 }).ToArray());
        }

        public static byte[] ToFixed(BigInteger value)
        {
            byte[] little = value.ToByteArray();
            var result = new byte[32];
            for (int i = 0; i < 32 && i < little.Length; i++)
                result[31 - i] = little[i];
            return result;
        }
    }

    /// <summary>Just enough DER to read keys and certificates and to write keys and signatures.</summary>
    internal static class Der
    {
        internal class Node
        {
            public byte Tag;
            public byte[] Content;
            public byte[] Encoded;
        }

        public static List<Node> Read(byte[] data)
        {
            var nodes = new List<Node>();
            int i = 0;
            while (i < data.Length)
            {
                int start = i;
                byte tag = data[i++];
                int length = data[i++];
                if ((length & 0x80) != 0)
                {
                    int count = length & 0x7F;
                    length = 0;
                    for (int j = 0; j < count; j++) length = (length << 8) | data[i++];
                }
                var content = new byte[length];
                Array.Copy(data, i, content, 0, length);
                i += length;
                var encoded = new byte[i - start];
                Array.Copy(data, start, encoded, 0, encoded.Length);
                nodes.Add(new Node { Tag = tag, Content = content, Encoded = encoded });
            }
            return nodes;
        }

        static byte[] Encode(byte tag, byte[] content)
        {
            var bytes = new List<byte> { tag };
            int length = content.Length;
            if (length < 0x80) bytes.Add((byte)length);
            else if (length < 0x100) { bytes.Add(0x81); bytes.Add((byte)length); }
            else { bytes.Add(0x82); bytes.Add((byte)(length >> 8)); bytes.Add((byte)length); }
            bytes.AddRange(content);
            return bytes.ToArray();
        }

        public static byte[] Sequence(params byte[][] items) => Encode(0x30, items.SelectMany(x => x).ToArray());

        public static byte[] Integer(BigInteger value)
        {
            byte[] big = value.ToByteArray().Reverse().ToArray();
            return Encode(0x02, big);
        }

        public static byte[] BitString(byte[] bits) => Encode(0x03, new byte[] { 0 }.Concat(bits).ToArray());

        public static byte[] Oid(string dotted)
        {
            int[] parts = dotted.Split('.').Select(int.Parse).ToArray();
            var bytes = new List<byte> { (byte)(parts[0] * 40 + parts[1]) };
            for (int i = 2; i < parts.Length; i++)
            {
                int value = parts[i];
                var stack = new Stack<byte>();
                stack.Push((byte)(value & 0x7F));
                while ((value >>= 7) > 0) stack.Push((byte)(0x80 | (value & 0x7F)));
                bytes.AddRange(stack);
            }
            return Encode(0x06, bytes.ToArray());
        }

        /// <summary>DER bytes from PEM text, Base64 text, or Base64 of Base64 text (as the authority hands certificates out).</summary>
        public static byte[] FromPemOrBase64(string content)
        {
            if (string.IsNullOrWhiteSpace(content)) throw new CryptographicException("No key or certificate content was given.");
            string text = string.Join("", content.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("-----")));
            byte[] bytes = Convert.FromBase64String(text);
            if (bytes.Length > 0 && bytes[0] != 0x30)
            {
                string inner = System.Text.Encoding.ASCII.GetString(bytes);
                try { return FromPemOrBase64(inner); } catch (FormatException) { }
            }
            return bytes;
        }
    }
}
