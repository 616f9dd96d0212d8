/*
 * Extracts a zip archive into a directory and reports progress through a DeCompressProcess. It
 * reports failure through the error out parameter instead of throwing. It first sums every entry's
 * uncompressed length into outSize, then streams each entry through one 81920-byte buffer, adding
 * each chunk to inSize. Any exception, including an entry that resolves outside the target, stops
 * extraction where it is and leaves the files already written in place. The exception is logged,
 * and its message is returned.
 */
using System;
using System.IO;
using System.IO.Compression;

public static class ZipHelper
{
    //解压 zip 到 outDir（覆盖已有文件）；process.outSize 为解压后总字节数，inSize 为已写出字节数
    public static void UnZip(string zipFile, string outDir, DeCompressProcess process, out string error)
    {
        // An empty error after the call means every entry was extracted.
        error = string.Empty;
        try
        {
            using (ZipArchive archive = ZipFile.OpenRead(zipFile))
            {
                long total = 0;
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    total += entry.Length;
                }
                process.inSize = 0;
                process.outSize = total;

                byte[] buffer = new byte[81920];
                // The trailing separator keeps a sibling folder from passing the prefix test. With
                // outDir "/data/out", root is "/data/out/", and an entry "../outX/a" resolves to
                // "/data/outX/a", which fails StartsWith.
                string root = Path.TrimEndingDirectorySeparator(Path.GetFullPath(outDir)) + Path.DirectorySeparatorChar;
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    string path = Path.GetFullPath(Path.Combine(outDir, entry.FullName));
                    if (!path.StartsWith(root, StringComparison.Ordinal))
                    {
                        //条目不能写到 outDir 之外
                        throw new IOException("zip entry outside " + outDir + " : " + entry.FullName);
                    }
                    // An entry with an empty Name is a directory entry, so only the folder is
                    // created.
                    if (entry.Name.Length == 0)
                    {
                        Directory.CreateDirectory(path);
                        continue;
                    }
                    // Parent folders are created here because an archive need not list its
                    // directory entries before their files.
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    using (Stream input = entry.Open())
                    using (FileStream output = File.Create(path))
                    {
                        int read;
                        while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            output.Write(buffer, 0, read);
                            // inSize counts uncompressed bytes, so it reaches outSize once every
                            // entry has been written.
                            process.inSize += read;
                        }
                    }
                }
            }
        }
        catch (Exception e)
        {
            error = e.Message;
            Debuger.LogError("UnZip " + zipFile + " error : " + e);
        }
    }
}
