/*
 * Stores a per-device key in settings.device_id under Cfg.PathInfoFolderUnique as one line of
 * uppercase hex without separators. GetOrGenerateDeviceKey returns the saved key, or saves the 16
 * bytes of a new Guid when the file is missing, empty or unreadable. Reading also accepts a Guid
 * written with dashes.
 */
using System;
using System.IO;
using System.Linq;
using Google.Protobuf;
using Object = System.Object;

namespace ZalmeNo.Internal
{
    public static class KeyUtils
    {
        private static string DeviceKeyFilePath => System.IO.Path.Combine(Cfg.PathInfoFolderUnique, "settings.device_id");

        public static byte[] GetOrGenerateDeviceKey()
        {
            var tokenBytes = GetDeviceKey();
            if (tokenBytes == null)
            {
                tokenBytes = Guid.NewGuid().ToByteArray();
                SetDeviceKey(tokenBytes);
            }
            return tokenBytes;
        }
        
        public static byte[] GetDeviceKey()
        {
            if (!File.Exists(DeviceKeyFilePath))
                return null;
            using (var reader = new StreamReader(DeviceKeyFilePath))
            {
                byte[] result = null;
                try
                {
                    var token = reader.ReadLine();
                    if (string.IsNullOrEmpty(token))
                        return null;
                    // A dash marks the Guid form, which Guid.Parse turns into its 16 bytes. The
                    // file itself is left as it is.
                    if (token.Contains("-"))
                    {
                        result = Guid.Parse(token).ToByteArray();
                        Log.Debug("Convert token to new format from " + DeviceKeyFilePath);
                        Log.Debug("LOAD TOKEN");
                        return result;
                    }
                    result = StringToByteArray(token);
                    Log.Debug("LOAD TOKEN from " + DeviceKeyFilePath);
                    return result;
                }
                catch(Exception e)
                {
                    // Bad hex or a bad Guid lands here and yields null, so GetOrGenerateDeviceKey
                    // then writes a new key over the file.
                    Log.Error("Fail to read token:" + e.Message + "\n" + e.StackTrace);
                    return null;
                }
            }
        }

        public static byte[] SetDeviceKey(byte[] key)
        {
            // A null key deletes the file instead of writing to it.
            if (key == null)
            {
                if (File.Exists(DeviceKeyFilePath))
                    File.Delete(DeviceKeyFilePath);
                return key;
            }
            using (var writer = new StreamWriter(DeviceKeyFilePath, false))
            {
                Log.Debug("Save token to " + DeviceKeyFilePath);
                writer.Write(BitConverter.ToString(key).Replace("-", ""));
            }
            return key;
        }

        public static void RemoveDeviceKey()
        {
            if (File.Exists(DeviceKeyFilePath))
            {
                Log.Warn("REMOVE DEVICE KEY");
                File.Delete(DeviceKeyFilePath);
            }
        }
        
        /// <summary>
        /// Takes each pair of characters at even offsets as a base-16 byte, so 0AFF gives 0x0A,
        /// 0xFF. An odd length makes the last Substring throw.
        /// </summary>
        public static byte[] StringToByteArray(string hex)
        {
            return Enumerable.Range(0, hex.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                             .ToArray();
        }
        
        /// <summary>
        /// Produces the same uppercase, separator-free hex that SetDeviceKey writes.
        /// </summary>
        public static string ToKeyString(this ByteString bytes)
        {
            return BitConverter.ToString(bytes.ToByteArray()).Replace("-", "");
        }
    }
}
