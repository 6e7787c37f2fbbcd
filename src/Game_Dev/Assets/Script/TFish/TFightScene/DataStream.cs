/*
 * Reads 4-byte ints and floats and 2-byte-length-prefixed UTF-8 strings one after another from a
 * byte array, in either byte order. A single position advances with each read, and a read that
 * would run past the end throws IndexOutOfRangeException instead.
 */
using System;
using System.Text;

/// <summary>
/// 关卡数据(.lmd 解压后)的读取流
/// 整数和浮点数 4 字节(bigEndian 为 true 时高位在前), 字符串为 2 字节的长度(字节数) + UTF-8 内容
/// </summary>
public class DataStream
{
    private byte[] m_data;
    private int m_position;
    private bool m_bigEndian;

    public DataStream(byte[] data, bool bigEndian)
    {
        m_data = data;
        m_position = 0;
        m_bigEndian = bigEndian;
    }

    private byte[] ReadBytes(int count)
    {
        if (m_position + count > m_data.Length)
        {
            throw new IndexOutOfRangeException("关卡数据读取越界: " + m_position + "+" + count + " > " + m_data.Length);
        }
        byte[] bytes = new byte[count];
        Array.Copy(m_data, m_position, bytes, 0, count);
        m_position += count;
        // The bytes are reversed when the data's order differs from the machine's, for example
        // big-endian data on a little-endian CPU, so BitConverter reads them natively.
        if (m_bigEndian == BitConverter.IsLittleEndian)
        {
            Array.Reverse(bytes);
        }
        return bytes;
    }

    public int ReadSInt32()
    {
        return BitConverter.ToInt32(ReadBytes(4), 0);
    }

    public float ReadFloat()
    {
        return BitConverter.ToSingle(ReadBytes(4), 0);
    }

    public string ReadString16()
    {
        // Only the length prefix goes through ReadBytes; the string content is decoded straight
        // from m_data because UTF-8 bytes must not be reversed.
        int length = BitConverter.ToUInt16(ReadBytes(2), 0);
        if (m_position + length > m_data.Length)
        {
            throw new IndexOutOfRangeException("关卡数据读取越界: " + m_position + "+" + length + " > " + m_data.Length);
        }
        string value = Encoding.UTF8.GetString(m_data, m_position, length);
        m_position += length;
        return value;
    }
}
