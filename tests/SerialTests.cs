/*
 * Runs the form against ReceiverModule over a pseudo-terminal pair. Line starts socat with one end
 * linked as COMn in the current folder, registers that port as a USB serial adapter, and runs the
 * module on a background thread at the other end. Each test opens the form, drives it by key or
 * button, then checks the module's registers or level and the colour of the status light. Each
 * test class instance deletes the SYSTEM registry tree, so the next test starts with no adapters.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DmxrModule;
using Microsoft.Win32;
using Xunit;
using static FormDriver;

// A pty pair from socat, linked as COMn in the current folder, with the stand-in module on its far end.
sealed class Line : IDisposable
{
    readonly Process socat;
    readonly FileStream input, output;
    readonly Thread thread;
    public readonly ReceiverModule Module;
    public readonly StringWriter Log = new StringWriter();

    public Line(string port, bool withModule = true, bool oldFirmware = false)
    {
        // Stale links from an earlier run are removed so the wait below cannot see an old link.
        File.Delete(port);
        File.Delete(port + ".module");
        socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + port + " pty,raw,echo=0,link=" + port + ".module") { UseShellExecute = false });
        // Waits up to 50 × 100 ms, that is 5 seconds, for socat to create the link.
        for (int i = 0; i < 50 && !File.Exists(port + ".module"); i++)
            Thread.Sleep(100);
        // The form builds its port list from these registry entries, not from the pty itself.
        AdapterRegistry.Plug(port);
        // Without a module the line exists but nothing answers, which lets a test see a timeout.
        if (!withModule)
            return;
        input = new FileStream(port + ".module", FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        output = new FileStream(port + ".module", FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
        // The log is synchronized because the module thread writes to it while the test thread
        // reads it.
        Module = new ReceiverModule(input, output, oldFirmware, TextWriter.Synchronized(Log));
        // As a background thread, a module blocked in a read cannot keep the process alive.
        thread = new Thread(Module.Run) { IsBackground = true };
        thread.Start();
    }

    public void Dispose()
    {
        // socat is killed before Join because Run only returns when its reads end or throw an
        // IOException.
        socat.Kill();
        socat.WaitForExit();
        thread?.Join();
        input?.Dispose();
        output?.Dispose();
    }
}

public class SerialTests : IDisposable
{
    static SerialTests()
    {
        // Each process gets its own folder, so the COMn links of parallel runs cannot collide.
        Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "lines" + Process.GetCurrentProcess().Id)).FullName);
    }

    public void Dispose()
    {
        // The false argument means a test that added no keys does not throw here.
        Registry.LocalMachine.DeleteSubKeyTree("SYSTEM", false);
    }

    static Color Light(Form form)
    {
        // The status light is DarkGreen after success and DarkRed after a failure.
        return Get<Label>(form, "errDisplay").BackColor;
    }

    [Fact]
    public void PortListHoldsTheUsbPortsInNaturalOrder()
    {
        using (new Line("COM10"))
        using (new Line("COM3"))
        {
            // COM4 carries a name that is not "USB Serial Port" and COM5 has ReferenceCount 0, and
            // the expected list leaves both out.
            AdapterRegistry.Plug("COM4", "Communications Port");
            AdapterRegistry.Plug("COM5", referenceCount: 0);
            using (var form = Open())
            {
                var ports = Get<ComboBox>(form, "portCombox");
                Assert.Equal(new object[] { "COM3", "COM10" }, ports.Items.Cast<object>());
                // The first port in sorted order is selected at start.
                Assert.Equal("COM3", ports.Text);
                AdapterRegistry.Plug("COM7");
                // Clicking the port label rereads the registry, and COM7 appears even though no
                // pty backs it.
                Click(Get<Label>(form, "PortLbe"));
                Assert.Equal(new object[] { "COM3", "COM7", "COM10" }, ports.Items.Cast<object>());
                Assert.Equal(Color.DarkGreen, Light(form));
            }
        }
    }

    [Fact]
    public void ChoosingAPortThatCannotOpenTurnsTheLightRed()
    {
        using (new Line("COM3"))
        {
            AdapterRegistry.Plug("COM7");
            using (var form = Open())
            {
                var ports = Get<ComboBox>(form, "portCombox");
                // COM7 is registered but has no link, so opening it fails, and choosing COM3 again
                // turns the light back to green.
                ports.SelectedItem = "COM7";
                Assert.Equal(Color.DarkRed, Light(form));
                ports.SelectedItem = "COM3";
                Assert.Equal(Color.DarkGreen, Light(form));
            }
        }
    }

    [Fact]
    public void ReadSettingsShowsTheModulesSettings()
    {
        using (var line = new Line("COM3"))
        using (var form = Open())
        {
            // Per the assertions, 0x30 holds the curve and enable flags, 0x31 the power-on level
            // and 0x34 the loss-of-data level.
            new byte[] { 0x0B, 0x40, 0x00, 0x00, 0x20 }.CopyTo(line.Module.Registers, 0x30);
            Get<Button>(form, "ReadCurveBtn").PerformClick();
            Assert.True(Get<RadioButton>(form, "LogariRdoBtn").Checked);
            Assert.True(Get<CheckBox>(form, "PwrOnCkbox").Checked);
            Assert.True(Get<CheckBox>(form, "LossDataCkBox").Checked);
            Assert.Equal(0x40, Get<NumericUpDown>(form, "PwrOnLevelValue").Value);
            Assert.Equal(0x20, Get<NumericUpDown>(form, "LossDataLevelValue").Value);
            Assert.Equal(Color.DarkGreen, Light(form));
        }
    }

    [Fact]
    public void WriteSettingsChangesOnlyWhatTheFormSets()
    {
        using (var line = new Line("COM3"))
        using (var form = Open())
        {
            // The expected 0xFC → 0xF7 keeps the high four bits, and bytes 0x32 to 0x34 stay the
            // same, so only the fields the form sets are written.
            new byte[] { 0xFC, 0x11, 0x22, 0x33, 0x44 }.CopyTo(line.Module.Registers, 0x30);
            Get<RadioButton>(form, "LogariRdoBtn").Checked = true;
            Get<CheckBox>(form, "PwrOnCkbox").Checked = true;
            Get<NumericUpDown>(form, "PwrOnLevelValue").Value = 200;
            Get<Button>(form, "WriteCurveBtn").PerformClick();
            Assert.Equal(new byte[] { 0xF7, 200, 0x22, 0x33, 0x44 }, line.Module.Registers.Skip(0x30).Take(5));
            Assert.Equal(Color.DarkGreen, Light(form));
        }
    }

    [Fact]
    public void WriteSettingsOnOldFirmwareWarnsAndClearsTheLevelBits()
    {
        using (var line = new Line("COM3", oldFirmware: true))
        using (var form = Open())
        {
            // With old firmware, a warning appears and 0x30 ends up as 0x00 even though both
            // enable boxes are ticked.
            new byte[] { 0x0A, 0x11, 0x22, 0x33, 0x44 }.CopyTo(line.Module.Registers, 0x30);
            Get<CheckBox>(form, "PwrOnCkbox").Checked = true;
            Get<CheckBox>(form, "LossDataCkBox").Checked = true;
            var boxes = ClosingMessageBoxes(() => Get<Button>(form, "WriteCurveBtn").PerformClick());
            Assert.Equal(new[] { "CNV-DMXR Tool Warning" }, boxes);
            Assert.Equal(new byte[] { 0x00, 0x11, 0x22, 0x33, 0x44 }, line.Module.Registers.Skip(0x30).Take(5));
        }
    }

    [Fact]
    public void WriteAddressThenReadAddressBringsItBack()
    {
        using (var line = new Line("COM3"))
        using (var form = Open())
        {
            var addr = Get<NumericUpDown>(form, "AddrValue");
            addr.Value = 300;
            // W writes 300 as 0x01, 0x2C, high byte first, into registers 0x2E and 0x2F.
            Press(form, Keys.W);
            Assert.Equal(new byte[] { 0x01, 0x2C }, line.Module.Registers.Skip(0x2E).Take(2));
            // The box is changed to 5 first, so only a read from the module can bring back 300.
            addr.Value = 5;
            Press(form, Keys.R);
            Assert.Equal(300, addr.Value);
            Assert.Equal(Color.DarkGreen, Light(form));
        }
    }

    [Fact]
    public void DimmingSetsTheModulesLevelOnItsChannel()
    {
        using (var line = new Line("COM3"))
        using (var form = Open())
        {
            // The module's address is set to 300 to match the form, so it takes its level from
            // channel 300 of the DMX512 frame.
            line.Module.Registers[0x2E] = 0x01;
            line.Module.Registers[0x2F] = 0x2C;
            Get<NumericUpDown>(form, "AddrValue").Value = 300;
            Get<NumericUpDown>(form, "DimValue").Value = 77;
            Press(form, Keys.D);
            // The module thread sets Level only once the 512 channels arrive, so the test polls
            // for up to 2 seconds.
            for (int i = 0; i < 20 && line.Module.Level < 0; i++)
                Thread.Sleep(100);
            Assert.Equal(77, line.Module.Level);
        }
    }

    [Fact]
    public void AModuleThatDoesNotAnswerTurnsTheLightRed()
    {
        using (new Line("COM3", withModule: false))
        using (var form = Open())
        {
            // The read gets no answer, so the light turns red.
            Get<Button>(form, "ReadCurveBtn").PerformClick();
            Assert.Equal(Color.DarkRed, Light(form));
        }
    }

    [Fact]
    public void EmptyAddressBoxWarnsAndSendsNothing()
    {
        using (var line = new Line("COM3"))
        using (var form = Open())
        {
            // With the address box empty, both W and D warn, and the empty module log shows that
            // no byte reached the line.
            Clear(Get<NumericUpDown>(form, "AddrValue"));
            var boxes = ClosingMessageBoxes(() => Press(form, Keys.W));
            boxes.AddRange(ClosingMessageBoxes(() => Press(form, Keys.D)));
            Assert.Equal(new[] { "CNV-DMXR Tool Warning", "CNV-DMXR Tool Warning" }, boxes);
            Assert.Equal("", line.Log.ToString());
            Assert.Equal(Color.DarkRed, Light(form));
        }
    }

    [Fact]
    public void ClickingTheLightClearsTheLog()
    {
        using (new Line("COM3"))
        using (var form = Open())
        {
            // R logs the exchange in the list box, and clicking the light empties it.
            Press(form, Keys.R);
            var log = Get<ListBox>(form, "listBox");
            Assert.NotEmpty(log.Items);
            Click(Get<Label>(form, "errDisplay"));
            Assert.Empty(log.Items);
        }
    }
}
