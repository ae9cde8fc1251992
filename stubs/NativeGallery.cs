// Stand-in for NativeGallery (the phone's gallery, a device plug-in): a gallery folder on this machine.
// Saves a texture as a PNG file of its size, picks the newest picture, and loads a picture's size.
using System;
using System.IO;
using System.IO.Compression;
using UnityEngine;

public static class NativeGallery
{
    public enum Permission
    {
        Denied = 0,
        Granted = 1,
        ShouldAsk = 2
    }

    public delegate void MediaPickCallback(string path);

    // The host sets the folder; by default a "Gallery" folder in the working directory.
    public static string folder = "Gallery";

    /// <summary>
    /// Unlike the plug-in, which opens the phone's picker and reports the user's choice, no one is
    /// asked here. Title and mime are not read, and the newest PNG under folder is passed on, or
    /// null when there is none, as the plug-in passes null on a cancel. Granted is returned every
    /// time.
    /// </summary>
    public static Permission GetImageFromGallery(MediaPickCallback callback, string title = "", string mime = "image/*")
    {
        string newest = null;
        if (Directory.Exists(folder))
        {
            foreach (string file in Directory.GetFiles(folder, "*.png", SearchOption.AllDirectories))
            {
                if (newest == null || File.GetLastWriteTimeUtc(file) >= File.GetLastWriteTimeUtc(newest))
                {
                    newest = file;
                }
            }
        }
        callback(newest);
        return Permission.Granted;
    }

    // A texture of the picture's size, read from its PNG header.
    public static Texture2D LoadImageAtPath(string imagePath)
    {
        byte[] header = new byte[24];
        using (FileStream stream = File.OpenRead(imagePath))
        {
            stream.ReadExactly(header, 0, header.Length);
        }
        return new Texture2D(BigEndian(header, 16), BigEndian(header, 20)) { name = Path.GetFileName(imagePath) };
    }

    public static Permission SaveImageToGallery(Texture2D texture, string album, string fileName)
    {
        string directory = Path.Combine(folder, album);
        Directory.CreateDirectory(directory);
        File.WriteAllBytes(Path.Combine(directory, fileName), Png(texture.width, texture.height));
        Debug.Log("Saved to gallery: " + Path.Combine(album, fileName));
        return Permission.Granted;
    }

    private static int BigEndian(byte[] data, int at)
    {
        return (data[at] << 24) | (data[at + 1] << 16) | (data[at + 2] << 8) | data[at + 3];
    }

    // A black RGB picture of the given size.
    private static byte[] Png(int width, int height)
    {
        var raw = new MemoryStream();
        using (var zlib = new ZLibStream(raw, CompressionLevel.Fastest, true))
        {
            byte[] row = new byte[1 + width * 3];
            for (int y = 0; y < height; y++)
            {
                zlib.Write(row, 0, row.Length);
            }
        }
        var png = new MemoryStream();
        png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
        var ihdr = new MemoryStream();
        WriteBigEndian(ihdr, width);
        WriteBigEndian(ihdr, height);
        ihdr.Write(new byte[] { 8, 2, 0, 0, 0 }, 0, 5);
        Chunk(png, "IHDR", ihdr.ToArray());
        Chunk(png, "IDAT", raw.ToArray());
        Chunk(png, "IEND", new byte[0]);
        return png.ToArray();
    }

    private static void Chunk(Stream png, string type, byte[] data)
    {
        WriteBigEndian(png, data.Length);
        byte[] body = new byte[4 + data.Length];
        for (int i = 0; i < 4; i++)
        {
            body[i] = (byte)type[i];
        }
        Array.Copy(data, 0, body, 4, data.Length);
        png.Write(body, 0, body.Length);
        WriteBigEndian(png, (int)Crc(body));
    }

    private static void WriteBigEndian(Stream stream, int value)
    {
        stream.Write(new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value }, 0, 4);
    }

    private static uint Crc(byte[] data)
    {
        uint crc = 0xFFFFFFFF;
        foreach (byte b in data)
        {
            crc ^= b;
            for (int k = 0; k < 8; k++)
            {
                crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
        }
        return ~crc;
    }
}
