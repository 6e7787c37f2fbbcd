/*
 * Holds the level data version constant and a helper that inflates a whole gzip byte array in
 * memory.
 */
using System.IO;
using System.IO.Compression;

public static class GameCommon
{
    //当前读取的关卡数据版本
    public static float LOAD_DATA_VERSION = 1.0f;

    //解压 gzip 数据
    public static byte[] UnGZip(byte[] gz)
    {
        using (MemoryStream input = new MemoryStream(gz))
        using (GZipStream zip = new GZipStream(input, CompressionMode.Decompress))
        using (MemoryStream output = new MemoryStream())
        {
            zip.CopyTo(output);
            return output.ToArray();
        }
    }
}
