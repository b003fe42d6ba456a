// Stand-in for the DMX512 receiver module behind a USB serial adapter: it answers, on its end of a
// pty, the ODM frames that CMXRForm sends, and takes its level from the DMX512 frames. Its registers
// and level last for the run.
using System;
using System.Collections.Generic;
using System.IO;
using CNV_DMXRTool;

namespace DmxrModule
{
    public class ReceiverModule
    {
        // 0x2E-0x2F: the DMX512 address, high byte first. 0x30-0x34: the settings block.
        public readonly byte[] Registers = new byte[256];
        // 0x06-0x0D: the firmware state that the form asks for before it writes a level.
        public readonly byte[] Firmware = new byte[16];
        public int Level = -1;

        readonly Stream input;
        readonly Stream output;
        readonly TextWriter log;
        readonly byte asc = new ODM_Packet().ASC;

        // Reading and writing take a stream each: Mono's FileStream writes back what it has just read
        // when one stream does both on a pty.
        public ReceiverModule(Stream input, Stream output, bool oldFirmware, TextWriter log)
        {
            this.input = input;
            this.output = output;
            this.log = log;
            Registers[0x2F] = 1;
            Registers[0x31] = 0xFF;
            byte[] state = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x0A, 0x00, (byte)(oldFirmware ? 0x01 : 0x02) };
            state.CopyTo(Firmware, 0x06);
        }

        public int Address
        {
            get { return Registers[0x2E] * 256 + Registers[0x2F]; }
        }

        public void Run()
        {
            try
            {
                for (int b = input.ReadByte(); b >= 0; b = input.ReadByte())
                {
                    if (b == 0x00)
                        Dimming();
                    else if (b == asc)
                        Request();
                    else
                        log.WriteLine("stray byte 0x{0:X2}", b);
                }
            }
            catch (IOException)
            {
            }
        }

        void Dimming()
        {
            byte[] channels = Read(512);
            Level = channels[Address - 1];
            log.WriteLine("<- DMX512 frame: level {0} on channel {1}", Level, Address);
        }

        void Request()
        {
            var frame = new List<byte> { asc };
            frame.AddRange(Read(3));
            frame.AddRange(Read(frame[3] + 3));
            log.WriteLine("<- " + BitConverter.ToString(frame.ToArray()));
            var request = new ODM_Packet(frame.ToArray());
            List<byte> answer = null;
            if (!request.ChecksumPassFg)
                log.WriteLine("   bad checksum");
            else if (request.SSC == 0x99)
                answer = ReadFrom(Registers, request);
            else if (request.SSC == 0x9B)
                answer = ReadFrom(Firmware, request);
            else if (request.SSC == 0x97 && request.Address + request.Length <= Registers.Length)
            {
                request.Data.CopyTo(Registers, request.Address);
                answer = new List<byte> { 0x55 };
            }
            else if (request.SSC == 0x91 && request.Length == 2)
            {
                request.Data.CopyTo(Registers, 0x2E);
                answer = new List<byte> { 0x55 };
            }
            if (answer == null)
            {
                log.WriteLine("   no answer");
                return;
            }
            var reply = new ODM_Packet { SSC = request.SSC, Address = request.Address, Length = (byte)answer.Count };
            var bytes = new List<byte> { reply.ASC, reply.SSC, reply.Address, reply.Length };
            bytes.AddRange(answer);
            int sum = 0;
            for (int i = 1; i < bytes.Count; i++)
                sum += bytes[i];
            bytes.AddRange(new[] { (byte)sum, reply.Tail1, reply.Tail2 });
            output.Write(bytes.ToArray(), 0, bytes.Count);
            output.Flush();
            log.WriteLine("-> " + BitConverter.ToString(bytes.ToArray()));
        }

        static List<byte> ReadFrom(byte[] memory, ODM_Packet request)
        {
            if (request.Length != 1 || request.Address + request.Data[0] > memory.Length)
                return null;
            return new List<byte>(new ArraySegment<byte>(memory, request.Address, request.Data[0]));
        }

        byte[] Read(int count)
        {
            var bytes = new byte[count];
            for (int i = 0; i < count; i++)
            {
                int b = input.ReadByte();
                if (b < 0)
                    throw new IOException("line closed");
                bytes[i] = (byte)b;
            }
            return bytes;
        }
    }
}
