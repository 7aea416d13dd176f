/*
 * Builds the byte frame for one outgoing request. ToBytes writes '<', a one-byte flag, three
 * 4-byte integers (Len, headCode and a zero serial) through WriteInt, then the UTF-8 content and
 * '>'. It stores the frame in bytes and its size in totalLength. Callers set headCode and
 * messageContent before calling ToBytes, which rebuilds the frame on every call.
 */
using System;
using System.Text;
using System.IO;
using UnityEngine;
public class ClientRequest
{
    public string messageContent=string.Empty;//content内容
    protected int Len; //总长度

    public int headCode;//头代码

    protected int messageContenetLength;//message内容长度
    byte Flag = 1;//一字节 标志
    protected byte[] bytes;

    public int totalLength;//请求总的长度
    public int ShowLoadUI;

    /// <summary>
    /// int
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] WriteInt(int value)
    {
        // BitConverter gives host byte order; reversing it on a little-endian host yields
        // big-endian, so 1 becomes 00 00 00 01.
        byte[] returnValue = BitConverter.GetBytes(value);
        Array.Reverse(returnValue);
        return returnValue;
    }
    public byte[] WriteShort(short value)
    {
        byte[] returnValue = BitConverter.GetBytes(value);
        Array.Reverse(returnValue);
        return returnValue;
    }

    /// <summary>
    /// string
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] WriteString(string value)
    {
        byte[] returnValue = System.Text.Encoding.UTF8.GetBytes(value);
        return returnValue;
    }
    public byte[] ToBytes()
    {
        using (MemoryStream stream = new MemoryStream())
        {
            BinaryWriter writer = new BinaryWriter(stream, System.Text.Encoding.Default);

            //计算长度
            messageContenetLength = System.Text.Encoding.UTF8.GetBytes(this.messageContent).Length;

            // Len is the content's UTF-8 byte count plus 8; the '<', flag, Len field and '>' are
            // not counted. For content "ab" Len is 10, while the whole frame is 1+1+4+4+4+2+1 = 17
            // bytes, which totalLength records.
            Len = 8 + messageContenetLength;

            //写入消息开头字符  
            writer.Write(WriteString("<"));

            // BinaryWriter writes a byte as exactly one byte, and byte arrays as raw bytes with no
            // length prefix.
            writer.Write(Flag);//一字节 标志		
            writer.Write(WriteInt(this.Len));//四字节	总长度
            writer.Write(WriteInt(this.headCode));//四字节 头代码
            int serial = 0;//不使用流水号
            writer.Write(WriteInt(serial));//四字节 流水号

            // Empty content writes nothing here, so the serial is followed directly by '>'.
            if (messageContenetLength > 0)
            {
                writer.Write(WriteString(this.messageContent));
            }
            //写入消息结尾字符  
            writer.Write(WriteString(">"));
            bytes = stream.ToArray();
            writer.Close();
        }
        totalLength = bytes.Length;
        return bytes;
    }
}
