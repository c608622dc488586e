using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace Dorledex.Handel.InstallCenter.Classes
{
    public static class WindowsUtils
    {
        const int DECODE_MAX_INDEX = 29;
        const int DECODE_MAX_SEARCH = 15;

        //DigitalProductIdVersion
        public enum DigitalProductIdVersion : int
        {
            UpToWindows7 = 0,
            Windows8AndUp = 1,
        }

        /// <summary>
        /// Returns a random GUID when DigitalProductId is absent, so the derived machine ID then
        /// differs every time.
        /// </summary>
        public static string GetWindowsProductKeyFromRegistry()
        {
            // Chooses the 64-bit view on 64-bit Windows so a 32-bit process reads the native key.
            var localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32);

            var subKey = localKey.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion");
            var value = subKey?.GetValue("DigitalProductId");
            subKey?.Close();
            localKey.Close();

            if (value == null)
            {
                return Guid.NewGuid().ToString();
            }

            byte[] digitalProductId = (byte[])value;

            // Version 6.2 and higher selects the newer decoding.
            bool isWin8OrUp = (Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor >= 2) || (Environment.OSVersion.Version.Major > 6);

            return GetWindowsProductKeyFromDigitalProductId(digitalProductId, isWin8OrUp ? DigitalProductIdVersion.Windows8AndUp : DigitalProductIdVersion.UpToWindows7);
        }

        private static string GetWindowsProductKeyFromDigitalProductId(byte[] digitalProductId, DigitalProductIdVersion digitalProductIdVersion)
        {
            if (digitalProductIdVersion == DigitalProductIdVersion.Windows8AndUp)
            {
                return DecodeProductKeyWin8AndUp(digitalProductId);
            }

            return DecodeProductKey(digitalProductId);
        }

        private static string DecodeProductKey(byte[] digitalProductId)
        {
            var digits = new char[]
            {
                'B', 'C', 'D', 'F', 'G', 'H', 'J', 'K', 'M', 'P', 'Q', 'R', 'T', 'V', 'W', 'X', 'Y', '2', '3', '4', '6', '7', '8', '9'
            };

            var decodeProductKey = new char[DECODE_MAX_INDEX];

            ArrayList bytes = new ArrayList();

            // Copies 16 bytes (52 to 67) though only the first 15 are used as the base-256 number.
            for (int i = 52; i <= 67; i++)
            {
                bytes.Add(digitalProductId[i]);
            }

            for (int i = DECODE_MAX_INDEX - 1; i >= 0; i--)
            {
                // Every sixth slot (indexes 5, 11, 17, 23) becomes a dash, giving five groups of
                // five in 29 chars.
                if ((i + 1) % 6 == 0)
                {
                    decodeProductKey[i] = '-';
                    continue;
                }

                int remainder = 0;
                // Long division of the 15-byte number by 24; the final remainder picks the
                // character for this slot.
                for (int j = DECODE_MAX_SEARCH - 1; j >= 0; j--)
                {
                    int dividend = remainder << 8 | (byte)bytes[j];
                    bytes[j] = (byte)(dividend / 24);
                    remainder = dividend % 24;
                    decodeProductKey[i] = digits[remainder];
                }
            }

            return new string(decodeProductKey);
        }

        private static string DecodeProductKeyWin8AndUp(byte[] digitalProductId)
        {
            string productKey = string.Empty;

            byte productKeyType = (byte)((digitalProductId[66] / 6) & 1);
            // Mutates the caller's array in place; the decode below also overwrites bytes 52 to
            // 66.
            digitalProductId[66] = (byte)((digitalProductId[66] & 0xF7) | ((productKeyType & 2) * 4));

            int decodedPivot = 0;
            for (int i = 24; i >= 0; i--)
            {
                int sum = 0;

                for (int j = 14; j >= 0; j--)
                {
                    sum *= 256;
                    sum = digitalProductId[j + 52] + sum;
                    digitalProductId[j + 52] = (byte)(sum / 24);
                    sum %= 24;
                    decodedPivot = sum;
                }

                // Each outer pass yields one base-24 digit, prepended, giving 25 characters.
                productKey = "BCDFGHJKMPQRTVWXY2346789"[sum] + productKey;
            }

            // The last remainder positions the inserted "N"; the leading character is dropped so
            // the length stays 25.
            string firstPart = productKey.Substring(1, decodedPivot);
            string lastPart = productKey.Substring(decodedPivot + 1, productKey.Length - (decodedPivot + 1));

            productKey = firstPart + "N" + lastPart;

            // Inserting at 5, 11, 17, 23 yields 5x5 groups, e.g. XXXXX-XXXXX-XXXXX-XXXXX-XXXXX.
            for (int i = 5; i < productKey.Length; i += 6)
            {
                productKey = productKey.Insert(i, "-");
            }

            return productKey;
        }

        /// <summary>
        /// ASCII encoding turns non-ASCII chars into '?'. The 32 uppercase hex digits are split
        /// into four 8-char groups, e.g. "0123ABCD-....-....-....".
        /// </summary>
        public static string CreateMD5(string input)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] inputBytes = Encoding.ASCII.GetBytes(input);
                byte[] hashBytes = md5.ComputeHash(inputBytes);

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hashBytes.Length; i++)
                {
                    sb.Append(hashBytes[i].ToString("X2"));
                }

                string result = "";

                foreach (string str in StringToArray(sb.ToString(), 8))
                    result = result + str + "-";

                return result.TrimEnd('-');
            }
        }

        /// <summary>
        /// The last chunk may be shorter than MaxLength; an empty input gives an empty array.
        /// </summary>
        static string[] StringToArray(string Value, int MaxLength)
        {
            List<string> lstChunks = new List<string>();
            string[] Chunks = new string[0];

            for (int i = 0; i < Value.Length; i += MaxLength)
            {
                lstChunks.Add(Value.Substring(i, Math.Min(MaxLength, Value.Length - i)));
            }

            if (lstChunks.Count > 0)
            {
                Chunks = new string[lstChunks.Count];
                for (int i = 0; i < Chunks.Length; i++)
                    Chunks[i] = lstChunks[i];
            }

            return Chunks;
        }
    }
}
