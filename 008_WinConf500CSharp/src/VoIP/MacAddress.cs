/*
 * Holds a 6-byte hardware address and converts it to and from the colon-separated hex text form.
 * ToString emits two uppercase hex digits per byte joined by colons, and Parse reads that
 * 17-character layout back into a new instance.
 */
using System;

namespace WinConf500_CSharp.VoIP
{
    public class MacAddress
    {
        public byte[] Address;
        public MacAddress(byte[] address)
        {
            Address = address;
        }
        /// <summary>
        /// Convert MacAdrress to hex string
        /// </summary>
        /// <returns>String with format "00:30:4F:48:B4:6A"</returns>
        public override string ToString()
        {
            string s = "";
            // Any array whose length is not exactly 6 yields an empty string rather than an
            // exception.
            if (Address.Length != 6)
            {
                return s;
            }
            // Convert.ToString with base 16 gives lowercase hex without leading zeros, e.g. 0x0A
            // becomes "a", so it is padded to "0a" and later uppercased to "0A".
            s = Convert.ToString(Address[0], 16);
            if (s.Length == 1)
            {
                s = '0' + s;
            }
            for (int i = 1; i < Address.Length; i++)
            {
                string s1 = Convert.ToString(Address[i], 16);
                if (s1.Length == 1)
                {
                    s1 = '0' + s1;
                }
                s += ":" + s1;
            }
            // Replacing each character with its uppercase form turns every hex letter in the
            // result to uppercase.
            foreach (char c in s)
            {
                s = s.Replace(c, char.ToUpper(c));
            }
            return s;
        }
        /// <summary>
        /// Преобразует MacAdr из строкового представления "00:30:4F:48:B4:6A"
        /// в MacAddress
        /// </summary>
        public static MacAddress Parse(string MacAdr)
        {
            byte[] adr = new byte[6];
            // The text must be 6 * 3 - 1 = 17 characters, two hex digits per byte plus five
            // separators.
            if (MacAdr.Length != adr.Length * 3 - 1)
            {
                throw new ArgumentException("Некорректная входная строка");
            }
            for (int i = 0; i < adr.Length; i++)
            {
                // Pairs are read at offsets 0, 3, 6, 9, 12 and 15; the characters between them are
                // never examined, so any separator is accepted, while a non-hex pair makes
                // Convert.ToByte throw.
                adr[i] = Convert.ToByte(MacAdr.Substring(i * 3, 2), 16);
            }
            return new MacAddress(adr);
        }

    }
}
