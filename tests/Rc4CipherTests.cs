/*
 * Checks Rc4Cipher against a known arcfour test vector, and checks that encrypting the ciphertext
 * again with the same key restores the plaintext.
 */
using System.Text;
using FirmwareTool;
using Xunit;

namespace snw1.Tests
{
    public class Rc4CipherTests
    {
        /// <summary>
        /// A fresh context is initialised on every call, so each run starts from the key's initial
        /// state.
        /// </summary>
        static byte[] encrypt(string key, byte[] src)
        {
            byte[] keyBytes = Encoding.ASCII.GetBytes(key);
            ArcfourContext ctx = new ArcfourContext();
            Rc4Cipher cipher = new Rc4Cipher();
            cipher.arcfour_init(ref ctx, ref keyBytes, keyBytes.Length);
            return cipher.arcfour_encrypt(ref ctx, ref src, src.Length);
        }

        [Fact]
        public void EncryptsTestVectorAndDecryptsWithSameKey()
        {
            byte[] plain = Encoding.ASCII.GetBytes("Plaintext");
            byte[] cipherText = encrypt("Key", plain);

            Assert.Equal(new byte[] { 0xBB, 0xF3, 0x16, 0xE8, 0xD9, 0x40, 0xAF, 0x0A, 0xD3 }, cipherText);
            Assert.Equal(plain, encrypt("Key", cipherText));
        }
    }
}
