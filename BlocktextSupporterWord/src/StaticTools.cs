namespace BlocktextSupporterWord
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Text;
    using System.IO;
    using Word = Microsoft.Office.Interop.Word;
    using System.Security.Cryptography;
    using System.Text.RegularExpressions;
    using System.Drawing;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Xml;
    using System.Xml.Linq;

    /// <summary>
    /// Static class to provide functions to be used in different places.
    /// </summary>
    public static class StaticTools
    {
        public static string StringMaxChars(string str, int maxchars)
        {
            if (str.Length > maxchars)
                str = str.Substring(0, maxchars);
            return str;
        }

        /// <summary>
        /// Perform a deep object copy of the object.
        /// https://stackoverflow.com/questions/10373200/create-copy-of-a-c-sharp-dataset-fast/10374121#10374121
        /// </summary>
        /// <typeparam name="T">Object type</typeparam>
        /// <param name="obj">Object to clone</param>
        /// <returns>Clone of the object</returns>
        public static T DeepObjectCopy<T>(T obj)
        {
            T objResult = default(T);

            using (MemoryStream stream = new MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(stream, obj);
                stream.Position = 0;

                objResult = (T)bf.Deserialize(stream);
                stream.Close();
            }

            return objResult;
        }

        /// <summary>
        /// Create directory and save a file in it
        /// </summary>
        /// <param name="path">Path of the directory</param>
        /// <param name="filename">Filename</param>
        /// <param name="content">Content of the file</param>
        /// <returns>File saved (TRUE), otherwise return FALSE</returns>
        public static bool SaveFile(string path, string filename, string content, Encoding enc)
        {
            bool blnRes = false;
            try
            {
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
                string sFile = Path.Combine(path, filename);
                File.WriteAllText(sFile, content, enc);
                blnRes = true;
            }
            catch { blnRes = false; }
            return blnRes;
        }//public static bool SaveFile(string path, string filename, string content, Encoding enc)

        /// <summary>
        /// Load a file from disk
        /// </summary>
        /// <param name="sFilename">Full Filename</param>
        /// <returns>Content of the file, empty if the file was not found</returns>
        public static string ReadFile(string sFilename)
        {
            string sContent = "";
            if (File.Exists(sFilename))
            {
                try
                {
                    StreamReader sr = new StreamReader(sFilename, Encoding.Default);
                    sContent = sr.ReadToEnd();
                    sr.Close();
                }
                catch { }
            }//if (File.Exists(sFilename))
            return sContent;
        }//public static string ReadFile(string sFilename)

        /// <summary>
        /// Convert a Font to a string
        /// </summary>
        /// <param name="font">Font to convert</param>
        /// <returns>A font as a string</returns>
        public static string FontToString(Font font)
        {
            FontConverter fontConverter = new FontConverter();
            return fontConverter.ConvertToInvariantString(font);
        }//public static string FontToString(Font font)

        /// <summary>
        /// Convert a string to a Font
        /// </summary>
        /// <param name="font">String to convert</param>
        /// <returns>A string as a font</returns>
        public static Font StringToFont(string font)
        {
            FontConverter fontConverter = new FontConverter();
            return (Font)fontConverter.ConvertFromInvariantString(font);
        }//public static Font StringToFont(string font)

        /// <summary>
        /// Remove all non AlphaNumeric characters from the string and removes the spaces in it
        /// https://stackoverflow.com/questions/5440484/remove-all-non-alphabetic-characters-from-the-string-even-space
        /// </summary>
        /// <param name="str">String to check</param>
        /// <returns>String with removed characters for valid filenames</returns>
        public static string RemoveAllNonAlphanumericCharacters(string str)
        {
            Regex rgx = new Regex("[^a-zA-Z0-9 -]");
            return rgx.Replace(str, "").Replace(" ", "").Trim();
        }//public static string RemoveAllNonAlphanumericCharacters()

        public static byte[] StringToByte(string text)
        { return Encoding.UTF8.GetBytes(text); }

        public static string ByteToString(byte [] text)
        { return Encoding.UTF8.GetString(text); }

        private static byte[] key = { 1, 2, 3, 4, 5, 6, 7, 8 };
        private static byte[] iv = { 8, 7, 6, 5, 4, 3, 2, 1 };
        public static string Decrypt(this string text)
        {
            string decrypted;
            int Length;
            try
            {
                byte[] data = StringToBytes(text);
                DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
                MemoryStream MemStream = new MemoryStream();
                CryptoStream CryptStream = new CryptoStream(MemStream, DES.CreateDecryptor(key, iv), CryptoStreamMode.Write);
                CryptStream.Write(data, 0, data.Length);
                CryptStream.FlushFinalBlock();

                byte[] bytes = MemStream.GetBuffer();
                Length = Convert.ToInt32(MemStream.Length);

                MemStream.Close();
                CryptStream.Close();
                CryptStream.Dispose();

                decrypted = String.Empty;

                for (int i = 0; i < Length; i++)
                    decrypted = decrypted.Insert(decrypted.Length, Convert.ToChar(bytes[i]).ToString());
            }
            catch { decrypted = ""; }
            return decrypted;
        }

        //------------------ Encrypt Extention ------------------//
        public static string Encrypt(this string text)
        {
            byte[] data = StringToBytes(text);
            DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
            MemoryStream MemStream = new MemoryStream();
            CryptoStream CryptStream = new CryptoStream(MemStream, DES.CreateEncryptor(key, iv), CryptoStreamMode.Write);
            CryptStream.Write(data, 0, data.Length);
            CryptStream.FlushFinalBlock();

            byte[] bytes = MemStream.GetBuffer();
            int Length = Convert.ToInt32(MemStream.Length);

            MemStream.Close();
            CryptStream.Dispose();

            string encrypted = "";

            for (int i = 0; i < Length; i++)
                encrypted = encrypted.Insert(encrypted.Length, Convert.ToChar(bytes[i]).ToString());

            return encrypted;
        }

        //---------------- StringToBytes Extention ---------------//
        public static byte[] StringToBytes(this string text)
        {
            byte[] bytes = new byte[text.Length];
            for (int i = 0; i < text.Length; i++)
                bytes[i] = Convert.ToByte(text[i]);

            return bytes;
        }

        public static string Base64Encode(string plainText)
        {
            byte[] plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }

        public static string Base64Decode(string base64EncodedData)
        {
            try
            {
                byte[] base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
                return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
            }
            catch { return ""; }
        }

        public static string FormatXMLString(XmlNode node)
        {
            StringBuilder sb = new StringBuilder();
            XElement element = XElement.Load(node.CreateNavigator().ReadSubtree());

            // settings for XML Writer
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            settings.Indent = true;
            settings.NewLineOnAttributes = true;

            // create XML writer and pass it the StringBuilder as the output device
            using (XmlWriter writer = XmlWriter.Create(sb, settings))
            {
                element.Save(writer);
            }

            return sb.ToString();
        }
    }//public static class StaticTools
}
