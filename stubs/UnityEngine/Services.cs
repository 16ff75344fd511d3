// Unity engine stand-in, continued: prefs kept in a plain file, the log, the device's screen and
// browser, a renderer that draws nothing, and a sign-in and leaderboard service kept in memory.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    /// <summary>
    /// Kept in the file that PLAYERPREFS_FILE names, by default playerprefs.txt in the user's local
    /// application data folder; one key and value a line, tab-separated.
    /// </summary>
    public static class PlayerPrefs
    {
        static string FilePath
        {
            get
            {
                return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "playerprefs.txt");
            }
        }

        static Dictionary<string, string> Read()
        {
            var values = new Dictionary<string, string>();
            if (File.Exists(FilePath))
            {
                foreach (var line in File.ReadAllLines(FilePath))
                {
                    var parts = line.Split('\t');
                    values[parts[0]] = parts[1];
                }
            }
            return values;
        }

        static void Write(string key, string value)
        {
            var values = Read();
            values[key] = value;
            var lines = new List<string>();
            foreach (var pair in values)
            {
                lines.Add(pair.Key + "\t" + pair.Value);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            // Every Set writes the file at once in this stub, unlike Unity, which keeps changes in
            // memory until Save or quit.
            File.WriteAllLines(FilePath, lines);
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Read().TryGetValue(key, out var value) ? int.Parse(value) : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Write(key, value.ToString());
        }

        public static string GetString(string key, string defaultValue)
        {
            return Read().TryGetValue(key, out var value) ? value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Write(key, value);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        /// <summary>
        /// There is no browser here: the URL is printed.
        /// </summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("Open URL: " + url);
        }

        public static string temporaryCachePath
        {
            get { return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "unity-cache")).FullName; }
        }
    }

    public static class Screen
    {
        /// <summary>
        /// The size is fixed in this stub; Unity reports the actual screen's size.
        /// </summary>
        public const int width = 720;
        public const int height = 1280;
    }

    public enum TextureFormat
    {
        RGB24
    }

    /// <summary>
    /// Renderer stand-in: nothing is drawn, so the pixels stay blank (black).
    /// </summary>
    public class Texture2D : Object
    {
        int width, height;

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            this.width = width;
            this.height = height;
        }

        /// <summary>
        /// Nothing is read in this stub, unlike Unity, which copies pixels from the screen.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
        }

        public void Apply()
        {
        }

        public byte[] EncodeToPNG()
        {
            var pixels = new MemoryStream();
            using (var zlib = new ZLibStream(pixels, CompressionLevel.Fastest, true))
            {
                var row = new byte[1 + width * 3];
                for (int y = 0; y < height; y++)
                {
                    zlib.Write(row);
                }
            }
            var header = new byte[13];
            BinaryPrimitives.WriteInt32BigEndian(header, width);
            BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(4), height);
            header[8] = 8;
            header[9] = 2;
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            Chunk(png, "IHDR", header);
            Chunk(png, "IDAT", pixels.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void Chunk(MemoryStream png, string type, byte[] data)
        {
            var length = new byte[4];
            BinaryPrimitives.WriteInt32BigEndian(length, data.Length);
            png.Write(length);
            var body = new MemoryStream();
            body.Write(Encoding.ASCII.GetBytes(type));
            body.Write(data);
            png.Write(body.ToArray());
            uint crc = 0xFFFFFFFF;
            foreach (var b in body.ToArray())
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                {
                    crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
                }
            }
            BinaryPrimitives.WriteUInt32BigEndian(length, ~crc);
            png.Write(length);
        }
    }

    public struct Rect
    {
        public Rect(float x, float y, float width, float height)
        {
        }
    }

    /// <summary>
    /// Sign-in and leaderboard stand-in: the local user signs in at once, and each board keeps its
    /// best reported score in memory.
    /// </summary>
    public static class Social
    {
        public static LocalUser localUser = new LocalUser();
        static Dictionary<string, long> boards = new Dictionary<string, long>();

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            if (localUser.authenticated)
            {
                if (!boards.ContainsKey(board) || score > boards[board])
                {
                    boards[board] = score;
                }
            }
            callback(localUser.authenticated);
        }

        public static void ShowLeaderboardUI()
        {
            Console.WriteLine("Leaderboards:");
            foreach (var pair in boards)
            {
                Console.WriteLine("  " + pair.Key + ": " + pair.Value);
            }
        }

        internal static void Clear()
        {
            localUser = new LocalUser();
            boards.Clear();
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public class LocalUser
    {
        public bool authenticated;

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            callback(true);
        }
    }
}
