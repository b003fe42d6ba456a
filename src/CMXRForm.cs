/*
 * Drives a DMX512 converter over a serial port from a WinForms window. It finds a USB serial port,
 * sends framed command packets or a full DMX512 dimming frame, and logs each exchange in the list
 * box. Each button handler fills the shared OdmSendPacket, computes its checksum and passes it to
 * DMX512_SendOdmCmd. That method sends a break, writes the frame, waits, reads the reply into a
 * new ODM_Packet, and returns its data only when the reply checksum passes. The errDisplay label's
 * back colour is the status light: ControlLight while a command runs, DarkGreen on success and
 * DarkRed on failure. The interface language is tracked only through languageBtn's caption, which
 * names the language the button switches to.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using Microsoft.Win32;
using System.Diagnostics;
using System.Threading;
using System.Globalization;

namespace CNV_DMXRTool
{
    public partial class CMXRForm : Form
    {

        /// <summary>
        /// Outgoing packet shared by every command handler. Each handler overwrites SSC, Address,
        /// Length, Data and ESC before sending. ASC, Tail1 and Tail2 are never set in this class,
        /// so they keep the values ODM_Packet gives them.
        /// </summary>
        ODM_Packet OdmSendPacket = new ODM_Packet();

        public CMXRForm()
        {
            // Must run before LanguageChangedFunc, which writes captions into the controls created
            // here.
            InitializeComponent();

            // Only the exact culture name "zh-CN" selects Chinese; "zh-TW", "zh-HK" and every
            // other culture get English.
            if (CultureInfo.CurrentUICulture.Name == "zh-CN")
            {
                // The argument is the language to switch to. It is matched against the exact
                // caption strings, and the Chinese one holds two spaces.
                LanguageChangedFunc("中  文");
            }
            else
            {
                LanguageChangedFunc("English");
            }
            // Number and date formatting is fixed to en-US, while the interface language is still
            // chosen from the UI culture. This comes after that choice because Mono's
            // Application.CurrentCulture sets the UI culture too.
            Application.CurrentCulture = new CultureInfo("en-US");
        }

        //加载窗体代码
        private void CMXRForm_Load(object sender, EventArgs e)
        {
            // Load does the same as clicking the Port label: reset the combo text, then rebuild
            // the port list and pick a port.
            portCombox.Text = "COM1";
            GetPortListFromReg();
        }

        //窗口快捷键
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // keyData carries modifier flags, so only the bare keys match here; Shift+D or Ctrl+R
            // fall through to the default branch.
            switch (keyData)
            {
                case Keys.D:
                    {
                        // Focus moves before PerformClick so that a NumericUpDown being edited
                        // loses focus first. Its Leave handler then runs and its text is committed
                        // before the click handler reads the value.
                        SendDimBtn.Focus();
                        SendDimBtn.PerformClick();
                        return true;
                    }
                case Keys.R:
                    {
                        RdAddrBtn.Focus();
                        RdAddrBtn.PerformClick();
                        return true;
                    }
                case Keys.W:
                    {
                        WrAddrBtn.Focus();
                        WrAddrBtn.PerformClick();
                        return true;
                    }
                // Writes the embedded manual into the temp directory on first use and opens it
                // through the shell.
                case Keys.F1:
                    {
                        //查看帮助
                        string pdfpath = Path.GetTempPath();//获取系统临时目录
                        string pdfName = "";
                        string fullName = "";
                        //语言的切换
                        if (languageBtn.Text == "中  文")
                        {
                            pdfName = "CNV_DMXR_Tool_Manual_Instruction_EN V3.0.PDF";
                            fullName = pdfpath + pdfName;
                            // An existing file of this name is reused as it is and not rewritten,
                            // so the bytes are written only the first time.
                            if (!File.Exists(fullName))
                            {
                                FileStream fs = new FileStream(fullName, FileMode.OpenOrCreate);
                                fs.Write(HelpFile.Manual_EN, 0, HelpFile.Manual_EN.Length);
                                fs.Close();
                            }
                        }
                        else
                        {
                            pdfName = "CNV_DMXR_Tool_Manual_Instruction_CN V3.0.PDF";
                            fullName = pdfpath + pdfName;
                            if (!File.Exists(fullName))
                            {
                                FileStream fs = new FileStream(fullName, FileMode.OpenOrCreate);
                                fs.Write(HelpFile.Manual_CN, 0, HelpFile.Manual_CN.Length);
                                fs.Close();
                            }
                        }
                        try
                        {
                            // Starting a document path opens it with the program the system
                            // associates with its extension. If none can open it, the catch shows
                            // an error.
                            Process.Start(fullName);
                        }
                        catch
                        {
                            // Same caption test as above: "中  文" on the button means English text
                            // is shown.
                            if (languageBtn.Text == "中  文")
                            {
                                MessageBox.Show("Failed to open help document, please make sure the PDF reader have been installed in your computer system .", "CNV-DMXR Tool Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                MessageBox.Show("无法打开帮助文档，请确保电脑系统中已安装PDF阅读器。", "CNV-DMXR 工具出错", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        return true;
                    }
                default:
                    // Every other key goes through normal WinForms processing.
                    return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        //处理语言的改变
        private void LanguageChangedFunc(string lang)
        {
            // Each branch sets every translated caption; listBox, label1 and pictureBox1 keep
            // their designer values. The Chinese captions have no "&" access-key prefix, so Alt
            // mnemonics exist only in English, while the bare-key shortcuts in ProcessCmdKey work
            // in both.
            if (lang == "中  文")
            {
                this.Text = "CNV-DMXR 工具 V3.0.0.2";
                languageBtn.Text = "English";
                PortLbe.Text = "端口";
                helpLbe.Text = "按F1键查看帮助";
                TitleLbe.Text = "CNV-DMXR 工具";
                DimCurveGrp.Text = "调光曲线设置";
                LinearRdoBtn.Text = "线性调光曲线";
                LogariRdoBtn.Text = "对数调光曲线";
                ReadCurveBtn.Text = "读取设置参数";
                WriteCurveBtn.Text = "编写设置参数";
                PwrOnGrp.Text = "上电等级设置";
                PwrOnCkbox.Text = "启用";
                LossDataGrp.Text = "数据丢失等级设置";
                LossDataCkBox.Text = "启用";
                AddrGrp.Text = "DMX512地址操作";
                RdAddrBtn.Text = "读取地址";
                WrAddrBtn.Text = "编写地址";
                DimTestGrp.Text = "调光数值测试";
                SendDimBtn.Text = "调光指令";
            }
            else if (lang == "English")
            {
                this.Text = "CNV-DMXR Tool V3.0.0.2";
                languageBtn.Text = "中  文";
                PortLbe.Text = "Port";
                TitleLbe.Text = "CNV-DMXR Tool";
                helpLbe.Text = "Press F1 for help";
                DimCurveGrp.Text = "Dimming Curve";
                LinearRdoBtn.Text = "Linear Curve";
                LogariRdoBtn.Text = "Logarithmic Curve";
                ReadCurveBtn.Text = "Read Settings";
                WriteCurveBtn.Text = "Write Settings";
                PwrOnGrp.Text = "Power On Level";
                PwrOnCkbox.Text = "Enable";
                LossDataGrp.Text = "Loss of Data Level";
                LossDataCkBox.Text = "Enable";
                AddrGrp.Text = "DMX512 Address";
                RdAddrBtn.Text = "&Read Address";
                WrAddrBtn.Text = "&Write Address";
                DimTestGrp.Text = "Dimming Value Test";
                SendDimBtn.Text = "&Dimming";
            }
        }

        //用于语言的切换
        private void languageBtn_Click(object sender, EventArgs e)
        {
            // The current caption names the target language, so each click toggles between the
            // two.
            LanguageChangedFunc(languageBtn.Text);
        }

        //用于获取可用的端口地址
        private void PortLbe_Click(object sender, EventArgs e)
        {
            // Clicking the Port label rescans, which is how a device plugged in after start-up is
            // picked up.
            portCombox.Text = "COM1";
            GetPortListFromReg();
        }

        //设置使用的COM端口
        public void Setcom(string comname, int Bdrate, int parity, int databits, int stopbits)
        {
            // An empty name or "NONE" leaves the port untouched; "NONE" is the marker
            // GetPortListFromReg stores when it finds no port.
            if ((comname == "") || (comname == "NONE"))
                return;
            try
            {
                // Only configures the port and never opens it; the send methods open it on demand.
                usePort.RtsEnable = true;
                usePort.PortName = comname;
                usePort.BaudRate = Bdrate;
                // Parity codes 1 to 5 map to None, Odd, Even, Mark and Space; any other code keeps
                // the previous parity. Every caller here passes 1.
                switch (parity)
                {
                    case 1:
                        usePort.Parity = Parity.None;
                        break;
                    case 2:
                        usePort.Parity = Parity.Odd;
                        break;
                    case 3:
                        usePort.Parity = Parity.Even;
                        break;
                    case 4:
                        usePort.Parity = Parity.Mark;
                        break;
                    case 5:
                        usePort.Parity = Parity.Space;
                        break;
                }
                usePort.DataBits = databits;
                // Stop-bit code 1 gives One, 2 gives Two and anything else None. Callers pass 2,
                // giving 250000 baud, 8 data bits, no parity and two stop bits, the DMX512 line
                // format.
                switch (stopbits)
                {
                    case 1:
                        usePort.StopBits = StopBits.One;
                        break;
                    case 2:
                        usePort.StopBits = StopBits.Two;
                        break;
                    default:
                        usePort.StopBits = StopBits.None;
                        break;
                }
            }
            catch (Exception)
            {
                // If any property assignment throws, the port is closed and the settings applied
                // up to that point stay.
                usePort.Close();
            }
        }

        //从注册表中获取可用的端口
        private void GetPortListFromReg()
        {
            // Any exception during the scan lands in the catch at the end, which closes the port
            // and turns the light red.
            try
            {
                List<string> portArray = new List<string>();
                RegistryKey root = Registry.LocalMachine;
                Console.WriteLine(@"SYSTEM\CurrentControlSet\Control\DeviceClasses\{86e0d1e0-8089-11d0-9ce4-08003e301f73}");
                // Each subkey under this class key names one device interface. When the key is
                // missing the method returns before touching the combo or the port, so both keep
                // their previous state.
                RegistryKey SERIALCOMM = root.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\DeviceClasses\{86e0d1e0-8089-11d0-9ce4-08003e301f73}");
                if (SERIALCOMM == null)
                {
                    return;
                }

                // Open the key and return the comma-seperated list.
                string[] subkeynames = SERIALCOMM.GetSubKeyNames();

                for (int i = 0; i < subkeynames.Length; i++)
                {
                    RegistryKey subkeyCOM = SERIALCOMM.OpenSubKey(subkeynames[i] + @"\Control");
                    if (subkeyCOM != null)
                    {
                        // Only interfaces whose Control key reports a ReferenceCount above zero
                        // are taken; a count of zero skips the subkey.
                        int ReferenceCount = (int)subkeyCOM.GetValue("ReferenceCount");
                        subkeyCOM.Close();
                        if (ReferenceCount > 0)
                        {
                            //  @"##?#FTDIBUS#VID_0403+PID_6001+AC01A72PA#0000#{86e0d1e0-8089-11d0-9ce4-08003e301f73}"

                            string[] spl = subkeynames[i].Split(new char[] { '#' });
                            // Splitting a name shaped like the example above on '#' yields "", ""
                            // and "?" first. That makes spl[3], spl[4] and spl[5] the three
                            // segments that form the device's path under Enum.
                            string subkey = @"SYSTEM\CurrentControlSet\Enum\" + spl[3] + @"\" + spl[4] + @"\" + spl[5];
                            RegistryKey REGSYSTEMENUM = root.OpenSubKey(subkey);
                            if (REGSYSTEMENUM != null)
                            {
                                string FriendlyName = (string)REGSYSTEMENUM.GetValue("FriendlyName");
                                REGSYSTEMENUM.Close();
                                // Only devices whose friendly name contains USB, in any case, are
                                // listed; one without a name or port settings is skipped.
                                if (FriendlyName != null && FriendlyName.ToUpper().Contains("USB"))
                                {
                                    RegistryKey subkeyDevParamCOM = root.OpenSubKey(subkey + @"\Device Parameters");
                                    if (subkeyDevParamCOM != null)
                                    {
                                        // The PortName value under Device Parameters is the COM
                                        // name offered in the combo.
                                        string comname = (string)subkeyDevParamCOM.GetValue("PortName");
                                        subkeyDevParamCOM.Close();
                                        portArray.Add(comname);
                                    }
                                }
                            }
                        }
                    }
                }
                SERIALCOMM.Close();
                // The list is sorted with StringComparerClass, so the combo order and every "first
                // port" fallback below follow that comparer.
                portArray.Sort(new StringComparerClass());

                //获取可用的端口
                if (portArray.Count > 0)
                {
                    portCombox.Items.Clear();
                    // Records whether usePort's current name appears in the fresh list; only the
                    // first match is selected.
                    bool portaccess = false;

                    for (int i = 0; i < portArray.Count; i++)
                    {
                        portCombox.Items.Add(portArray[i]);
                        if (!portaccess)
                        {
                            if (usePort.PortName == portArray[i])
                            {
                                // usePort.PortName already equals this entry, so the
                                // SelectedIndexChanged handler finds the names equal and does not
                                // reopen the port.
                                portCombox.SelectedIndex = i;
                                portaccess = true;
                            }
                        }
                    }
                    // The current name is not in the list, so each port is probed in list order by
                    // opening it, and the first that opens is selected. For example, with [COM3,
                    // COM5] where COM3 is busy, COM5 is selected and the light turns green. If
                    // every open fails, the name falls back to the first entry and the light turns
                    // red.
                    if (!portaccess)
                    {
                        for (int i = 0; i < portArray.Count; i++)
                        {
                            usePort.Close();
                            // PortName is assigned before SelectedIndex so that the
                            // SelectedIndexChanged handler sees matching names and leaves the port
                            // alone.
                            usePort.PortName = portArray[i];
                            try
                            {
                                usePort.Open();
                                portCombox.SelectedIndex = i;
                                errDisplay.BackColor = Color.DarkGreen;
                                break;
                            }
                            catch
                            {
                                // Only the failure of the last candidate triggers the fallback;
                                // earlier failures just move on to the next port.
                                if (i == portArray.Count - 1)
                                {
                                    usePort.PortName = portArray[0];
                                    errDisplay.BackColor = Color.DarkRed;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The current name is in the list, so it is reopened to test it. If that
                        // fails, the same in-order probe as above picks another port.
                        usePort.Close();
                        try
                        {
                            usePort.Open();
                            errDisplay.BackColor = Color.DarkGreen;
                        }
                        catch
                        {
                            for (int i = 0; i < portArray.Count; i++)
                            {
                                usePort.Close();
                                usePort.PortName = portArray[i];
                                try
                                {
                                    usePort.Open();
                                    portCombox.SelectedIndex = i;
                                    errDisplay.BackColor = Color.DarkGreen;
                                    break;
                                }
                                catch
                                {
                                    if (i == portArray.Count - 1)
                                    {
                                        usePort.PortName = portArray[0];
                                        errDisplay.BackColor = Color.DarkRed;
                                    }
                                }
                            }
                        }
                    }
                    // Probing may have left the port open, so it is closed here. Setcom then only
                    // applies the line settings to the selected name, and the port stays closed
                    // until a command is sent.
                    usePort.Close();
                    Setcom(portCombox.Text, 250000, 1, 8, 2); //打开串口是为了显示所有可用的串口，关闭串口是为了释放端口。
                }
                else
                {
                    // The registry gave no USB port, so every port name the system reports is used
                    // instead, minus COM1 and COM2.
                    portArray.Clear();
                    string[] comportarray = System.IO.Ports.SerialPort.GetPortNames();
                    portArray.AddRange(comportarray);

                    if (portArray.Contains("COM1"))
                    {
                        portArray.Remove("COM1");
                    }
                    if (portArray.Contains("COM2"))
                    {
                        portArray.Remove("COM2");
                    }

                    if (portArray.Count > 0)
                    {
                        portArray.Sort(new StringComparerClass());
                        portCombox.Items.Clear();
                        portCombox.Items.AddRange(portArray.ToArray());
                        // Setting SelectedIndex raises SelectedIndexChanged, which may open the
                        // port when its name differed. The Close two lines below releases it
                        // again.
                        portCombox.SelectedIndex = 0;
                        usePort.Close();
                        usePort.PortName = portArray[0];
                        Setcom(portCombox.Text, 250000, 1, 8, 2);
                    }
                    else
                    {
                        // "NONE" tells Setcom to do nothing and makes the send methods show the
                        // "no available port" warning.
                        usePort.PortName = "NONE";
                        usePort.Close();
                        errDisplay.BackColor = Color.DarkRed;
                    }
                }
            }
            catch
            {
                // Covers registry access errors, a missing registry value and port errors alike.
                // The combo keeps whatever items it held at the moment of failure.
                usePort.Close();
                errDisplay.BackColor = Color.DarkRed;
            }
        }

        //判断端口是否被改变
        private void portCombox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Acts only when the selection differs from the current name. SerialPort refuses a
            // PortName change while open, hence the Close first.
            if (usePort.PortName != portCombox.Text)
            {
                usePort.Close();
                usePort.PortName = portCombox.Text;
                if (usePort.IsOpen)
                {
                    errDisplay.BackColor = Color.DarkRed;
                    return;
                }
                try
                {
                    // Opening here tests the new port and leaves it open, so the next send uses it
                    // without reopening.
                    usePort.Open();
                    errDisplay.BackColor = Color.DarkGreen;
                }
                catch
                {
                    usePort.Close();
                    errDisplay.BackColor = Color.DarkRed;
                }
            }
        }

        //往列表框中写日志
        private void listBoxAdditems(ODM_Packet OdmPacket)
        {
            //打印交互信息
            string outStr = "\r\n" + DateTime.Now.ToString(@"HH:mm:ss") + "  ";
            // Each packet becomes several log rows: time and description, then address, length and
            // checksum result, then the data in rows of eight hex bytes.
            outStr += OdmPacket.GetDescription();
            listBox.Items.Add(outStr);
            outStr = "\r\n\t" + "地址字节 — 0x" + OdmPacket.Address.ToString("X2") + "; 数据长度 — 0x" + OdmPacket.Length.ToString("X2");

            if (OdmPacket.ChecksumPassFg)
            {
                outStr += "; 校验PASS.";
            }
            else
            {
                outStr += "; 校验FAIL.";
            }

            listBox.Items.Add(outStr);
            outStr = "\r\n\t" + "数据: ";
            // With more than seven data bytes the "数据:" label gets its own row so the byte rows
            // line up. A 5-byte reply prints label and bytes on one row; an 8-byte reply prints
            // the label row, then one row of eight.
            if (OdmPacket.Data.Count > 7)
            {
                listBox.Items.Add(outStr);
                outStr = "\r\n\t";
            }

            for (byte i = 0; i < OdmPacket.Data.Count; i++)
            {
                outStr += "0x" + OdmPacket.Data[i].ToString("X2") + ", ";
                // i % 8 == 7 flushes after the 8th, 16th and later bytes. The final Add writes the
                // remainder, which holds only the indent when the count is a multiple of eight.
                if (i % 8 == 7)
                {
                    listBox.Items.Add(outStr);
                    outStr = "\r\n\t";
                }
            }
            listBox.Items.Add(outStr);
        }

        //CMXR发送指令发送指令的函数
        public byte[] DMX512_SendOdmCmd(ODM_Packet OdmPacket, ref bool errflag)
        {

            // The port is opened on demand. A failure shows a warning only when no port was found
            // at all, and always turns the light red.
            if (!usePort.IsOpen)
            {
                try
                {
                    usePort.Open();
                }
                catch (Exception)
                {
                    if (usePort.PortName == "NONE")
                    {
                        if (languageBtn.Text == "中  文")
                        {
                            MessageBox.Show("Failed to find an available port for this Tool.", "CNV-DMXR Tool Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);      // 用于显示未找到合适端口
                        }
                        else
                        {
                            MessageBox.Show("无法找到适用于该工具的端口。", "CNV-DMXR 工具警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);      // 用于显示未找到合适端口
                        }
                    }
                    errDisplay.BackColor = Color.DarkRed;               //后台串口忙异常标记
                    return null;                                          //后台串口异常标记
                }
            }

            // Stale bytes are discarded so that the buffer read after the wait holds only this
            // exchange's reply.
            usePort.DiscardOutBuffer();
            usePort.DiscardInBuffer();
            // Raising and then dropping the break puts a break followed by a mark on the line
            // before the first byte, as DMX512 framing expects.
            usePort.BreakState = true;        //break5
            usePort.BreakState = false;       //mab 86us
            // Starts false and becomes true only when the reply's checksum passes, so a timeout
            // and a bad checksum look the same to callers.
            errflag = false;                  //如果获取数据流校验成功标记，为true

            //发送消息
            List<byte> dataArray = new List<byte>();
            // Frame order is ASC, SSC, Address, Length, the data bytes, ESC, Tail1, Tail2. The
            // bytes come from the OdmSendPacket field, which every caller in this class passes as
            // the argument.
            dataArray.Add(OdmSendPacket.ASC);
            dataArray.Add(OdmSendPacket.SSC);
            dataArray.Add(OdmSendPacket.Address);
            dataArray.Add(OdmSendPacket.Length);

            byte i;
            for (i = 0; i < OdmSendPacket.Data.Count; i++)
            {
                dataArray.Add(OdmSendPacket.Data[i]);
            }
            dataArray.Add(OdmSendPacket.ESC);
            dataArray.Add(OdmSendPacket.Tail1);
            dataArray.Add(OdmSendPacket.Tail2);
            // The outgoing packet is logged before the write, so it appears in the log even if the
            // write fails.
            listBoxAdditems(OdmSendPacket);
            try
            {
                usePort.Write(dataArray.ToArray(), 0, dataArray.Count);
                // The reply has no length handshake: whatever bytes have arrived after this fixed
                // 300 ms wait are read and parsed as the whole reply.
                Thread.Sleep(300);                                      //作用，留出足够时间接收数据。

                //读取串口返回值
                int recLength = usePort.BytesToRead;
                // When nothing arrived, recLength is 0 and an empty array is handed to ODM_Packet.
                byte[] receiveDataArr = new byte[recLength];
                usePort.Read(receiveDataArr, 0, recLength);   //数据从串口读取至数组中，从第0下标开始读取。

                // The port is released after each exchange, and the next send reopens it through
                // the check at the top.
                usePort.Close();                            //用于关闭串口

                ODM_Packet objreceivePacket = new ODM_Packet(receiveDataArr);     //将接收后的数组转换为ODM_Packet的格式的对象

                listBoxAdditems(objreceivePacket);

                // Only the data section of the reply is returned; header, checksum and tail bytes
                // are dropped. A reply that fails its checksum returns null with errflag still
                // false.
                if (objreceivePacket.ChecksumPassFg)
                {
                    errflag = true;                                 //获取数据流校验成功标记为true
                    return objreceivePacket.Data.ToArray();                       //返回数据
                }

                return null;                                                      //无返回值置为null

            }
            catch
            {
                return null;                                                      //无返回值置为null
            }
        }

        //用于发送DMX512的调光指令
        public void DMX512_SendDimCmd(int addr, byte value, ref bool errflg)
        {
            // Same open-on-demand logic as DMX512_SendOdmCmd, but the outcome is reported only
            // through errflg.
            if (!usePort.IsOpen)
            {
                try                                                     //异常处理模块
                {
                    usePort.Open();
                }
                catch (Exception)
                {
                    if (usePort.PortName == "NONE")                                  //检测是否发生端口错误
                    {
                        if (languageBtn.Text == "中  文")
                        {
                            MessageBox.Show("Failed to find an available port for this Tool.", "CNV-DMXR Tool Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            MessageBox.Show("无法找到适用于该工具的端口。", "CNV-DMXR 工具警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    errDisplay.BackColor = Color.DarkRed;                        //后台串口忙异常标记
                    errflg = false;
                    return;
                }
            }

            // Same buffer clearing and break/mark sequence as the command frame, before the start
            // code.
            usePort.DiscardOutBuffer();                 //清除接受和发送的缓存,用于串口缓存清除
            usePort.DiscardInBuffer();
            usePort.BreakState = true;                  //break5
            usePort.BreakState = false;                 //mab 86us

            //发送数据数组
            List<byte> dataArray = new List<byte>();
            //起始码
            dataArray.Add(0x00);
            int i;
            //除起始码外的其他DMX512通道数据
            if (addr > 1)
            {
                // The frame is the start code followed by 512 channel bytes, and address n puts
                // the value at index n. For addr 3 and value 200 the frame is [0x00, 0, 0, 200,
                // then 509 zeros], 513 bytes. For addr 1 the value sits right after the start
                // code.
                for (i = 0; i < (addr - 1); i++)
                {
                    dataArray.Add(0);
                }
            }

            //为指定的通道添加调光数据
            dataArray.Add(value);

            // Adds 512 - addr zeros, so (addr - 1) + 1 + (512 - addr) = 512 channel bytes for any
            // address from 1 to 512.
            for (i = addr; i < 512; i++)
            {
                dataArray.Add(0);                   //产生0数组，用于起始码后面的512个通道，用于向CMXR芯片发送信号
            }

            string outStr = "\r\n" + DateTime.Now.ToString(@"HH:mm:ss") + "   DMX512调光数据:";
            listBox.Items.Add(outStr);
            // Count minus one leaves out the start code, so the log reports 512 channels for every
            // address in range.
            outStr = "\r\n\t" + "起始码: 0x00;\t" + "各通道调光数据(共 " + (dataArray.Count - 1).ToString() + " 路通道):";
            listBox.Items.Add(outStr);

            outStr = "\r\n\t";
            for (i = 1; i < dataArray.Count; i++)
            {
                outStr += "0x" + dataArray[i].ToString(@"X2") + ", ";
                // i starts at 1 to skip the start code, and (i - 1) % 8 == 7 flushes after
                // channels 8, 16 and onward. That gives 64 rows of eight for 512 channels, then a
                // final row holding only the indent.
                if (((i - 1) % 8) == 7)
                {
                    listBox.Items.Add(outStr);
                    outStr = "\r\n\t";
                }
            }
            listBox.Items.Add(outStr);
            try
            {
                usePort.Write(dataArray.ToArray(), 0, dataArray.Count);
                // No reply is read. Success means only that Write returned without an exception;
                // after a 200 ms pause the port is closed.
                Thread.Sleep(200);

                errflg = true;
                usePort.Close();
            }
            catch
            {
                errDisplay.BackColor = Color.DarkRed;
                errflg = false;
                listBox.Items.Add("程序发送调光指令有异常！");               //异常管理器
            }

        }

        /// <summary>
        /// Reads the device's 5-byte settings block with one query and copies its curve flag,
        /// enable flags and levels into the controls.
        /// </summary>
        private void ReadCurveBtn_Click(object sender, EventArgs e)
        {
            bool errSnd = false;
            bool chkSum = false;
            // The button is disabled and the light greyed. Update repaints the light at once
            // because the handler blocks the UI thread, including the Thread.Sleep inside the
            // send, until it returns.
            ReadCurveBtn.Enabled = false;
            errDisplay.BackColor = SystemColors.ControlLight;
            errDisplay.Update();

            //读取调光曲线设置值
            OdmSendPacket.SSC = 0x99;
            OdmSendPacket.Address = 0x30;
            OdmSendPacket.Length = 1;
            OdmSendPacket.Data.Clear();
            OdmSendPacket.Data.Add(0x05);

            // Checksum is SSC + Address + Length + each data byte, mod 256, stored as ESC. Here
            // 0x99 + 0x30 + 0x01 + 0x05 = 207 = 0xCF.
            int sum = OdmSendPacket.SSC;
            sum += OdmSendPacket.Address;
            sum += OdmSendPacket.Length;

            for (byte i = 0; i < OdmSendPacket.Data.Count; i++)
            {
                sum += OdmSendPacket.Data[i];
            }
            sum %= 256;
            OdmSendPacket.ESC = (byte)sum;
            // Marks the outgoing packet as passing, so its log row reads PASS.
            OdmSendPacket.ChecksumPassFg = true;
            byte[] RecDataArr = DMX512_SendOdmCmd(OdmSendPacket, ref errSnd);

            if (RecDataArr != null)
            {
                // The data must be exactly 5 bytes; any other length leaves the controls unchanged
                // and the light red.
                if (RecDataArr.Length == 5)
                {
                    // Byte 0 holds bit 0 for the curve, bit 1 for power-on enable and bit 3 for
                    // loss-of-data enable. Byte 1 is the power-on level and byte 4 the
                    // loss-of-data level; bytes 2 and 3 are not shown. For example, flags 0x0B
                    // (binary 1011) select logarithmic with both levels enabled.
                    byte Log_Linear = (byte)(RecDataArr[0] & 0x01);//  最低位0为Linear，1为Logarithmic
                    if (Log_Linear == 1)
                    {
                        LogariRdoBtn.Checked = true;
                    }
                    else
                    {
                        LinearRdoBtn.Checked = true;
                    }
                    PwrOnCkbox.Checked = (RecDataArr[0] & 0x02) == 2;
                    LossDataCkBox.Checked = (RecDataArr[0] & 0x08) == 8;
                    // Levels are copied only when their feature is enabled; otherwise the box
                    // keeps its old value. Checking the box above has already enabled the box
                    // through CheckedChanged.
                    if (PwrOnCkbox.Checked)
                    {
                        PwrOnLevelValue.Value = RecDataArr[1];
                    }
                    if (LossDataCkBox.Checked)
                    {
                        LossDataLevelValue.Value = RecDataArr[4];
                    }
                    chkSum = true;
                }
                else
                {
                    chkSum = false;
                }
            }

            // Green needs both a passing reply checksum and the expected 5-byte length.
            if (chkSum && errSnd)
            {
                errDisplay.BackColor = Color.DarkGreen;
            }
            else
            {
                errDisplay.BackColor = Color.DarkRed;
            }

            ReadCurveBtn.Enabled = true;
            ReadCurveBtn.Focus();
        }

        /// <summary>
        /// Writes settings as read-modify-write. It optionally probes for level support, reads the
        /// current block, and changes only the bits and levels the form controls. The block is
        /// written back only when something differs.
        /// </summary>
        private void WriteCurveBtn_Click(object sender, EventArgs e)
        {
            bool errSnd_1 = false;
            bool errSnd_2 = false;
            bool noLevelSupport = false;
            bool chkSum = false;

            WriteCurveBtn.Enabled = false;
            errDisplay.BackColor = SystemColors.ControlLight;
            errDisplay.Update();

            #region 读取上电等级和丢光等级状态位
            // The probe runs only when at least one level feature is checked.
            if (PwrOnCkbox.Checked || LossDataCkBox.Checked)
            {
                OdmSendPacket.SSC = 0x9B;
                OdmSendPacket.Address = 0x06;
                OdmSendPacket.Length = 0x01;
                OdmSendPacket.Data.Clear();
                OdmSendPacket.Data.Add(0x08);

                // Checksum here is 0x9B + 0x06 + 0x01 + 0x08 = 170 = 0xAA.
                int sum = OdmSendPacket.SSC;
                sum += OdmSendPacket.Address;
                sum += OdmSendPacket.Length;

                for (byte i = 0; i < OdmSendPacket.Data.Count; i++)
                {
                    sum += OdmSendPacket.Data[i];
                }
                sum %= 256;
                OdmSendPacket.ESC = (byte)sum;
                OdmSendPacket.ChecksumPassFg = true;
                byte[] RecDataArr = DMX512_SendOdmCmd(OdmSendPacket, ref errSnd_1);

                if (RecDataArr != null)
                {
                    // Only this exact 8-byte reply sets noLevelSupport: bytes 0 to 4 and byte 6
                    // zero, byte 5 equal to 0x0a and byte 7 equal to 0 or 1. Any other reply, or
                    // none, leaves it false.
                    if ((RecDataArr.Length == 8) && (RecDataArr[7] < 0x02) && (RecDataArr[5] == 0x0a) && (RecDataArr[0] == 0x00) &&
                        (RecDataArr[1] == 0x00) && (RecDataArr[2] == 0x00) && (RecDataArr[3] == 0x00) && (RecDataArr[4] == 0x00) && (RecDataArr[6] == 0x00))
                    {
                        noLevelSupport = true;
                    }
                }

                // The warning does not stop the write; the curve is still written and the level
                // bits are cleared below.
                if (noLevelSupport)
                {
                    if (languageBtn.Text == "中  文")
                    {
                        MessageBox.Show("Update the firmware to support Power On Level and Loss of Data Level functions.", "CNV-DMXR Tool Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show("需要更新固件，才能支持上电等级设置和数据丢失等级设置等功能。", "CNV-DMXR 工具警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            #endregion

            #region  发送编写调光曲线与使能等级设置
            //编写调光曲线设置值
            OdmSendPacket.SSC = 0x99;
            OdmSendPacket.Address = 0x30;
            OdmSendPacket.Length = 1;
            OdmSendPacket.Data.Clear();
            OdmSendPacket.Data.Add(0x05);

            int sum_1 = OdmSendPacket.SSC;
            sum_1 += OdmSendPacket.Address;
            sum_1 += OdmSendPacket.Length;

            for (byte i = 0; i < OdmSendPacket.Data.Count; i++)
            {
                sum_1 += OdmSendPacket.Data[i];
            }
            sum_1 %= 256;
            OdmSendPacket.ESC = (byte)sum_1;
            OdmSendPacket.ChecksumPassFg = true;
            // The current block is read with the same query as ReadCurveBtn_Click. Bytes 2 and 3
            // and any untouched flag bits are written back exactly as read.
            byte[] RecDataArr_1 = DMX512_SendOdmCmd(OdmSendPacket, ref errSnd_1);

            if (RecDataArr_1 != null)
            {
                if (RecDataArr_1.Length == 5)
                {
                    // The original values are kept to decide below whether a write is needed at
                    // all.
                    byte readFlags = RecDataArr_1[0];
                    byte readPwrOnLevel = RecDataArr_1[1];
                    byte readLossDataLevel = RecDataArr_1[4];
                    if (LogariRdoBtn.Checked)
                    {
                        // Bit 0 is set for logarithmic and cleared with mask 0xFE for linear.
                        RecDataArr_1[0] = (byte)(readFlags | 0x01);
                    }
                    else
                    {
                        RecDataArr_1[0] = (byte)(readFlags & 0xFE);
                    }

                    if (PwrOnCkbox.Checked)
                    {
                        if (noLevelSupport)
                        {
                            // Mask 0xFD clears bit 1 and mask 0xF7 clears bit 3. A level byte is
                            // left as read whenever its feature is off or unsupported.
                            RecDataArr_1[0] = (byte)(RecDataArr_1[0] & 0xFD);
                        }
                        else
                        {
                            RecDataArr_1[0] = (byte)(RecDataArr_1[0] | 0x02);
                            // The level box is limited to whole numbers from 0 to 255, so its text
                            // parses straight into a byte.
                            RecDataArr_1[1] = byte.Parse(PwrOnLevelValue.Value.ToString());
                        }
                    }
                    else
                    {
                        RecDataArr_1[0] = (byte)(RecDataArr_1[0] & 0xFD);
                    }

                    if (LossDataCkBox.Checked)
                    {
                        if (noLevelSupport)
                        {
                            RecDataArr_1[0] = (byte)(RecDataArr_1[0] & 0xF7);
                        }
                        else
                        {
                            RecDataArr_1[0] = (byte)(RecDataArr_1[0] | 0x08);
                            RecDataArr_1[4] = byte.Parse(LossDataLevelValue.Value.ToString());
                        }
                    }
                    else
                    {
                        RecDataArr_1[0] = (byte)(RecDataArr_1[0] & 0xF7);
                    }

                    // Example: read flags 0x00 with both levels 0; Logarithmic is checked,
                    // power-on is checked at 128 and loss-of-data is unchecked. That gives 0x00 |
                    // 0x01 | 0x02 = 0x03, byte 1 = 128, and 0x03 & 0xF7 = 0x03. Flags and byte 1
                    // differ from what was read, so the block is written.
                    if ((readFlags != RecDataArr_1[0]) || (readPwrOnLevel != RecDataArr_1[1]) || (readLossDataLevel != RecDataArr_1[4]))
                    {
                        // The write command carries all five bytes of the modified block as its
                        // data.
                        OdmSendPacket.SSC = 0x97;
                        OdmSendPacket.Address = 0x30;
                        OdmSendPacket.Length = 5;
                        OdmSendPacket.Data.Clear();
                        OdmSendPacket.Data.AddRange(RecDataArr_1);

                        sum_1 = OdmSendPacket.SSC;
                        sum_1 += OdmSendPacket.Address;
                        sum_1 += OdmSendPacket.Length;

                        for (byte i = 0; i < OdmSendPacket.Data.Count; i++)
                        {
                            sum_1 += OdmSendPacket.Data[i];
                        }

                        sum_1 %= 256;

                        OdmSendPacket.ESC = (byte)sum_1;

                        OdmSendPacket.ChecksumPassFg = true;

                        byte[] recDataArr = DMX512_SendOdmCmd(OdmSendPacket, ref errSnd_2);

                        if (recDataArr != null)
                        {
                            // The device must acknowledge with the single byte 0x55; any other
                            // reply leaves chkSum false.
                            if ((recDataArr.Length == 1) && (recDataArr[0] == 0x55))
                            {
                                chkSum = true;
                            }
                        }

                    }
                    else
                    {
                        // Nothing differs, so no write is sent and the operation counts as a
                        // success.
                        errSnd_2 = true;
                        chkSum = true;
                    }
                }
            }
            #endregion

            #region 显示判定
            // If the first read failed or returned a length other than 5, both flags stay false
            // and the light turns red.
            if (errSnd_2 && chkSum)
            {
                errDisplay.BackColor = Color.DarkGreen;
            }
            else
            {
                errDisplay.BackColor = Color.DarkRed;
            }
            #endregion

            WriteCurveBtn.Enabled = true;
            WriteCurveBtn.Focus();
        }

        //读取地址
        private void RdAddrBtn_Click(object sender, EventArgs e)
        {
            bool errSnd = false;
            bool chkSum = false;
            RdAddrBtn.Enabled = false;
            errDisplay.BackColor = SystemColors.ControlLight;
            errDisplay.Update();

            OdmSendPacket.SSC = 0x99;
            OdmSendPacket.Address = 0x2E;
            OdmSendPacket.Length = 1;
            OdmSendPacket.Data.Clear();
            OdmSendPacket.Data.Add(0x02);

            // Checksum here is 0x99 + 0x2E + 0x01 + 0x02 = 202 = 0xCA.
            int sum = OdmSendPacket.SSC;
            sum += OdmSendPacket.Address;
            sum += OdmSendPacket.Length;

            for (byte i = 0; i < OdmSendPacket.Data.Count; i++)
            {
                sum += OdmSendPacket.Data[i];
            }
            sum %= 256;
            OdmSendPacket.ESC = (byte)sum;
            OdmSendPacket.ChecksumPassFg = true;
            byte[] RecDataArr = DMX512_SendOdmCmd(OdmSendPacket, ref errSnd);

            if (RecDataArr != null)
            {
                if (RecDataArr.Length == 2)
                {
                    // The two bytes are high then low: 0x01, 0x2C gives 300 and the label "0x12C".
                    // Setting Value raises AddrValue_ValueChanged, so a reply of 513 wraps to 1
                    // before the label is written.
                    AddrValue.Value = RecDataArr[0] * 256 + RecDataArr[1];

                    labelAddr.Text = String.Format("0x{0:X3}", (int)AddrValue.Value);

                    chkSum = true;
                }
                else
                {
                    chkSum = false;
                }
            }

            if (errSnd && chkSum)
            {
                errDisplay.BackColor = Color.DarkGreen;
            }
            else
            {
                errDisplay.BackColor = Color.DarkRed;
            }
            RdAddrBtn.Enabled = true;
            RdAddrBtn.Focus();
        }

        //编写DMX512地址
        private void WrAddrBtn_Click(object sender, EventArgs e)
        {

            bool errSnd = false;
            bool chkSum = false;

            // Text is empty when the user has deleted every digit, even though Value still holds
            // the last number, so the text is what gets checked.
            if (AddrValue.Text == "")
            {
                if (languageBtn.Text == "中  文")
                {
                    MessageBox.Show("Invalid input data for DMX512 address.", "CNV-DMXR Tool Warning",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);                  //告警
                }
                else
                {
                    MessageBox.Show("DMX512地址无效输入。", "CNV-DMXR 工具警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);//告警
                }
                errDisplay.BackColor = Color.DarkRed;
                return;
            }

            errDisplay.BackColor = SystemColors.ControlLight;
            WrAddrBtn.Enabled = false;
            errDisplay.Update();
            OdmSendPacket.SSC = 0x91;
            OdmSendPacket.Address = 0x00;
            OdmSendPacket.Length = 2;
            OdmSendPacket.Data.Clear();
            // The address is sent high byte first: 300 gives 0x01, 0x2C. The checksum is then 0x91
            // + 0x00 + 0x02 + 0x01 + 0x2C = 192 = 0xC0.
            OdmSendPacket.Data.Add(Convert.ToByte((int)AddrValue.Value / 256));
            OdmSendPacket.Data.Add(Convert.ToByte((int)AddrValue.Value % 256));
            int sum = OdmSendPacket.SSC;
            sum += OdmSendPacket.Address;
            sum += OdmSendPacket.Length;

            for (byte i = 0; i < OdmSendPacket.Data.Count; i++)
            {
                sum += OdmSendPacket.Data[i];
            }
            sum %= 256;
            OdmSendPacket.ESC = (byte)sum;
            OdmSendPacket.ChecksumPassFg = true;
            byte[] RecDataArr = DMX512_SendOdmCmd(OdmSendPacket, ref errSnd);

            if (RecDataArr != null)
            {
                if (RecDataArr.Length == 1)
                {
                    // 0x55 is the only acknowledgement accepted; any other single byte, or any
                    // other length, gives red.
                    if (RecDataArr[0] == 0x55)
                    {
                        chkSum = true;
                    }
                    else
                    {
                        chkSum = false;
                    }
                }
            }

            if (errSnd && chkSum)
            {
                errDisplay.BackColor = Color.DarkGreen;
            }
            else
            {
                errDisplay.BackColor = Color.DarkRed;
            }
            WrAddrBtn.Enabled = true;
            WrAddrBtn.Focus();
        }

        //数据向上增加
        private void AddrValue_ValueChanged(object sender, EventArgs e)
        {
            // The designer range is 0 to 513, one step past each end of 1 to 512, so the arrows
            // wrap. Up from 512 reaches 513 and becomes 1; down from 1 reaches 0 and becomes 512.
            if (AddrValue.Value > 512)
            {
                AddrValue.Value = 1;
            }
            if (AddrValue.Value < 1)
            {
                AddrValue.Value = 512;
            }
            labelAddr.Text = String.Format("0x{0:X3}", (int)AddrValue.Value);
        }

        //键盘点击向上增加
        private void AddrValue_KeyUp(object sender, KeyEventArgs e)
        {
            // Repeats the wrap and label update after keyboard edits, which arrive through KeyUp.
            if (AddrValue.Value > 512)
            {
                AddrValue.Value = 1;
            }
            if (AddrValue.Value < 1)
            {
                AddrValue.Value = 512;
            }
            labelAddr.Text = String.Format("0x{0:X3}", (int)AddrValue.Value);
        }

        //调光值响应函数,set the bar
        private void DimValue_ValueChanged(object sender, EventArgs e)
        {
            // DimValue and DimValueBar mirror each other. The round trip stops because setting a
            // NumericUpDown to its current value raises no ValueChanged.
            if (DimValue.Value > 255)
            {
                DimValue.Value = 255;
                DimValueBar.Value = 255;
                return;
            }

            DimValueBar.Value = (int)DimValue.Value;
        }

        /// <summary>
        /// Keeps the bar in step after keyboard edits in the number box.
        /// </summary>
        private void DimValue_KeyUp(object sender, KeyEventArgs e)
        {
            if (DimValue.Value > 255)
            {
                DimValue.Value = 255;
                DimValueBar.Value = 255;
                return;
            }

            DimValueBar.Value = (int)DimValue.Value;
        }

        private void DimValueBar_EditValueChanged(object sender, EventArgs e)
        {
            // The bar's maximum of 255 matches DimValue's range, so this assignment stays in
            // bounds.
            DimValue.Value = DimValueBar.Value;
        }

        private void SendDimBtn_Click(object sender, EventArgs e)
        {
            // Empty text means the box was cleared by the user; the stored Value is not used until
            // the text is filled again.
            if (AddrValue.Text == "")
            {
                if (languageBtn.Text == "中  文")
                {
                    MessageBox.Show("Invalid input data for Dimming address.", "CNV-DMXR Tool Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show("调光地址无效输入。", "CNV-DMXR 工具警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                errDisplay.BackColor = Color.DarkRed;
                return;
            }

            if (DimValue.Text == "")
            {
                if (languageBtn.Text == "中  文")
                {
                    MessageBox.Show("Invalid input data for Dimming value.", "CNV-DMXR Tool Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show("调光数值无效输入。", "CNV-DMXR 工具警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                errDisplay.BackColor = Color.DarkRed;
                return;
            }

            bool errflg = false;
            errDisplay.BackColor = SystemColors.ControlLight;
            SendDimBtn.Enabled = false;
            errDisplay.Update();
            // AddrValue wraps into 1–512 and the designer limits DimValue to 0–255, so both
            // conversions stay in range.
            DMX512_SendDimCmd(Convert.ToInt32(AddrValue.Value), Convert.ToByte(DimValue.Value), ref errflg);
            // errflg is true only when the whole DMX frame was written without an exception.
            if (errflg)
            {
                errDisplay.BackColor = Color.DarkGreen;
            }
            else
            {
                errDisplay.BackColor = Color.DarkRed;
            }
            SendDimBtn.Enabled = true;
            SendDimBtn.Focus();
        }

        //错误指示灯输出信息清除
        private void errDisplay_Click(object sender, EventArgs e)
        {
            // Clicking the status light clears the whole log.
            listBox.Items.Clear();
        }

        //上电等级被选中时才能修改等级数值
        private void PwrOnCkbox_CheckedChanged(object sender, EventArgs e)
        {
            // A level can be edited only while its feature is enabled, matching
            // WriteCurveBtn_Click, which sends a level only when its box is checked.
            if (PwrOnCkbox.Checked)
            {
                PwrOnLevelValue.Enabled = true;
            }
            else
            {
                PwrOnLevelValue.Enabled = false;
            }
        }

        //数据丢失等级被选中时才能修改等级数值
        private void LossDataCkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (LossDataCkBox.Checked)
            {
                LossDataLevelValue.Enabled = true;
            }
            else
            {
                LossDataLevelValue.Enabled = false;
            }
        }

        //限制上电等级数值范围
        private void PwrOnLevelValue_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the power-on level within one byte, the range WriteCurveBtn_Click parses it
            // into.
            if (PwrOnLevelValue.Value > 255)
            {
                PwrOnLevelValue.Value = 255;
            }
            if (PwrOnLevelValue.Value < 0)
            {
                PwrOnLevelValue.Value = 0;
            }
        }

        //限制数据丢失等级数值范围
        private void LossDataLevelValue_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the loss-of-data level within one byte, the range WriteCurveBtn_Click parses
            // it into.
            if (LossDataLevelValue.Value > 255)
            {
                LossDataLevelValue.Value = 255;
            }
            if (LossDataLevelValue.Value < 0)
            {
                LossDataLevelValue.Value = 0;
            }
        }

        //输入框为空时恢复数值
        protected void NumericUpDown_Leave(Object sender, EventArgs e)
        {
            // Shared Leave handler for all four number boxes; the cast relies on the sender being
            // a NumericUpDown.
            NumericUpDown obj = (NumericUpDown)sender;
            // A cleared box still holds its last committed Value. Writing it back restores the
            // display, so the empty-text checks in the click handlers no longer fire once focus
            // has left.
            if (obj.Text == "")
                obj.Text = obj.Value.ToString();
        }

        //只允许输入数字和退格
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 8 is backspace. Every other non-digit is dropped, including '-' and '.',
            // so only whole non-negative numbers can be typed into the four number boxes.
            if ((e.KeyChar != 8) && (!char.IsDigit(e.KeyChar)))
                e.Handled = true;
            else
                e.Handled = false;
        }
    }
}
