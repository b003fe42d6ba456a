/*
 * Builds the frames the tool sends and parses the ones it receives. The parameterless constructor
 * fills in the fixed start and tail bytes for an outgoing frame. The byte-array constructor reads
 * a received frame field by field and sets ChecksumPassFg only when the frame is complete and its
 * ESC matches. GetDescription turns the SSC into a readable name for the log.
 */
using System.Collections.Generic;

namespace CNV_DMXRTool
{
    // One frame of the module's serial protocol: ASC, SSC, Address, Length, the Length data bytes,
    // ESC, Tail1, Tail2. ESC is the low byte of SSC + Address + Length + every data byte.
    public class ODM_Packet
    {
        public byte ASC;
        public byte SSC;
        public byte Address;
        public byte Length;
        public List<byte> Data = new List<byte>();
        public byte ESC;
        public byte Tail1;
        public byte Tail2;
        public bool ChecksumPassFg;

        //发送用的数据包，起始码和结束码固定
        public ODM_Packet()
        {
            ASC = 0xAA;
            Tail1 = 0x0D;
            Tail2 = 0x0A;
        }

        //由接收到的字节生成数据包，帧不完整或校验错误时ChecksumPassFg为false
        public ODM_Packet(byte[] frame) : this()
        {
            // With fewer than 4 bytes there is no header, so the object keeps the send defaults
            // and ChecksumPassFg stays false.
            if (frame == null || frame.Length < 4)
                return;
            ASC = frame[0];
            SSC = frame[1];
            Address = frame[2];
            Length = frame[3];
            // The second bound stops at the end of the frame, so a truncated frame leaves Data
            // shorter than Length instead of throwing.
            for (int i = 4; i < 4 + Length && i < frame.Length; i++)
                Data.Add(frame[i]);
            // A full frame needs Length + 7 bytes: 4 header bytes, the data, ESC and the two
            // tails.
            if (frame.Length < Length + 7)
                return;
            ESC = frame[Length + 4];
            Tail1 = frame[Length + 5];
            Tail2 = frame[Length + 6];

            // The sum is kept in an int and reduced modulo 256 afterwards, so carries never wrap
            // part way through.
            int sum = SSC + Address + Length;
            foreach (byte b in Data)
                sum += b;
            // Only ESC decides the flag, and the tail bytes are kept as received.
            ChecksumPassFg = ESC == (byte)(sum % 256);
        }

        //日志中数据包的说明
        public string GetDescription()
        {
            string name;
            // An unknown SSC falls through to the generic name, so every code gets a description.
            switch (SSC)
            {
                case 0x99: name = "读取数据指令"; break;
                case 0x97: name = "编写设置参数指令"; break;
                case 0x91: name = "编写DMX512地址指令"; break;
                case 0x9B: name = "读取固件状态指令"; break;
                default: name = "未知指令"; break;
            }
            return "ODM数据包: " + name + " (SSC — 0x" + SSC.ToString("X2") + ")";
        }
    }
}
