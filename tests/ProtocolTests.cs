/*
 * Checks the frame parser on complete, corrupt, short and empty input, and checks the natural
 * order of port names.
 */
using System.Collections.Generic;
using CNV_DMXRTool;
using Xunit;

public class ProtocolTests
{
    [Fact]
    public void PacketReadsACompleteFrame()
    {
        // ESC here is 0x99 + 0x2E + 0x02 + 0x01 + 0x2C = 246 = 0xF6.
        var packet = new ODM_Packet(new byte[] { 0xAA, 0x99, 0x2E, 0x02, 0x01, 0x2C, 0xF6, 0x0D, 0x0A });
        Assert.True(packet.ChecksumPassFg);
        Assert.Equal(0x99, packet.SSC);
        Assert.Equal(0x2E, packet.Address);
        Assert.Equal(new byte[] { 0x01, 0x2C }, packet.Data.ToArray());
        Assert.Contains("0x99", packet.GetDescription());
    }

    [Fact]
    public void PacketFailsABadChecksumAndAShortReply()
    {
        // Changing only ESC to 0xF7 fails the checksum.
        Assert.False(new ODM_Packet(new byte[] { 0xAA, 0x99, 0x2E, 0x02, 0x01, 0x2C, 0xF7, 0x0D, 0x0A }).ChecksumPassFg);
        // With the tails missing, the frame is 7 bytes where Length + 7 = 9 are needed.
        Assert.False(new ODM_Packet(new byte[] { 0xAA, 0x99, 0x2E, 0x02, 0x01, 0x2C, 0xF6 }).ChecksumPassFg);
        Assert.False(new ODM_Packet(new byte[0]).ChecksumPassFg);
    }

    [Fact]
    public void PortNamesSortInNaturalOrder()
    {
        var ports = new List<string> { "COM10", "COM3", "COM1", "COM21", "COM2" };
        ports.Sort(new StringComparerClass());
        Assert.Equal(new[] { "COM1", "COM2", "COM3", "COM10", "COM21" }, ports);
    }
}
