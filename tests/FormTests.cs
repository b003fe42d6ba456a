/*
 * Checks the behaviour of CMXRForm that needs no serial line. The tests cover the starting
 * language taken from the UI culture, the language toggle, the wrapping address box and its hex
 * label, the link between the dimming box and its slider, the checkboxes that enable the level
 * boxes, a cleared box getting its value back, and the manual that F1 writes out. Tests run one at
 * a time across the assembly because they change thread culture, the current folder and the
 * registry.
 */
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CNV_DMXRTool;
using Xunit;
using static FormDriver;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FormTests
{
    [Fact]
    public void OpensInTheLanguageOfTheUICulture()
    {
        // The culture is saved and restored in finally so that later tests on this thread open in
        // their usual language.
        var culture = Thread.CurrentThread.CurrentUICulture;
        try
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            using (var form = Open())
            {
                Assert.Equal("CNV-DMXR Tool V3.0.0.2", form.Text);
                // The language button shows the name of the other language, so an English form
                // offers Chinese.
                Assert.Equal("中  文", Get<Button>(form, "languageBtn").Text);
                Assert.Equal("Read Settings", Get<Button>(form, "ReadCurveBtn").Text);
            }
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
            using (var form = Open())
                Assert.Equal("CNV-DMXR 工具 V3.0.0.2", form.Text);
        }
        finally
        {
            Thread.CurrentThread.CurrentUICulture = culture;
        }
    }

    [Fact]
    public void LanguageButtonSwitchesToChineseAndBack()
    {
        using (var form = Open())
        {
            var button = Get<Button>(form, "languageBtn");
            button.PerformClick();
            Assert.Equal("English", button.Text);
            Assert.Equal("端口", Get<Label>(form, "PortLbe").Text);
            Assert.Equal("调光指令", Get<Button>(form, "SendDimBtn").Text);
            button.PerformClick();
            Assert.Equal("中  文", button.Text);
            Assert.Equal("Port", Get<Label>(form, "PortLbe").Text);
            // The ampersand makes D the button's access key.
            Assert.Equal("&Dimming", Get<Button>(form, "SendDimBtn").Text);
        }
    }

    [Fact]
    public void AddressBoxWrapsAndShowsHex()
    {
        using (var form = Open())
        {
            var addr = Get<NumericUpDown>(form, "AddrValue");
            addr.Value = 300;
            // 300 in hex is 0x12C.
            Assert.Equal("0x12C", Get<Label>(form, "labelAddr").Text);
            addr.Value = 512;
            // Up from 512 wraps to 1 and down from 1 wraps to 512, the DMX512 channel range.
            addr.UpButton();
            Assert.Equal(1, addr.Value);
            addr.DownButton();
            Assert.Equal(512, addr.Value);
            Assert.Equal("0x200", Get<Label>(form, "labelAddr").Text);
        }
    }

    [Fact]
    public void DimmingBoxAndSliderFollowEachOther()
    {
        using (var form = Open())
        {
            var box = Get<NumericUpDown>(form, "DimValue");
            var bar = Get<TrackBar>(form, "DimValueBar");
            // Setting either control updates the other.
            box.Value = 100;
            Assert.Equal(100, bar.Value);
            bar.Value = 30;
            Assert.Equal(30, box.Value);
        }
    }

    [Fact]
    public void LevelBoxIsEnabledOnlyWhileItsEnableBoxIsTicked()
    {
        using (var form = Open())
        {
            foreach (var pair in new[] { new[] { "PwrOnCkbox", "PwrOnLevelValue" }, new[] { "LossDataCkBox", "LossDataLevelValue" } })
            {
                var check = Get<CheckBox>(form, pair[0]);
                var level = Get<NumericUpDown>(form, pair[1]);
                // Both level boxes start disabled.
                Assert.False(level.Enabled);
                check.Checked = true;
                Assert.True(level.Enabled);
                check.Checked = false;
                Assert.False(level.Enabled);
            }
        }
    }

    [Fact]
    public void ClearedNumberBoxGetsItsValueBackOnLeave()
    {
        using (var form = Open())
        {
            var box = Get<NumericUpDown>(form, "DimValue");
            box.Focus();
            // Clear empties only the inner text box and leaves Value at 255.
            Clear(box);
            Assert.Equal("", box.Text);
            Get<Button>(form, "SendDimBtn").Focus();
            // DoEvents lets the focus change and the leave handling run before the text is
            // checked.
            Application.DoEvents();
            Assert.Equal("255", box.Text);
        }
    }

    [Fact]
    public void F1WritesTheManualOfTheShownLanguage()
    {
        // HelpFile is not public, so the type and its Manual_EN and Manual_CN properties are
        // reached by reflection.
        var helpFile = typeof(CMXRForm).Assembly.GetType("CNV_DMXRTool.HelpFile");
        using (var form = Open())
        {
            foreach (var lang in new[] { "EN", "CN" })
            {
                string path = Path.Combine(Path.GetTempPath(), "CNV_DMXR_Tool_Manual_Instruction_" + lang + " V3.0.PDF");
                // Deleting the file first ensures the comparison sees bytes written by this key
                // press, not a file left over from an earlier run.
                File.Delete(path);
                // Any message box that F1 opens is closed, so the modal box cannot block the test.
                ClosingMessageBoxes(() => Press(form, Keys.F1));
                var manual = (byte[])helpFile.GetProperty("Manual_" + lang, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                Assert.Equal(manual, File.ReadAllBytes(path));
                // Switching language after the EN pass makes the second pass check the Chinese
                // manual.
                Get<Button>(form, "languageBtn").PerformClick();
            }
        }
    }
}
