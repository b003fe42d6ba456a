// Stand-in for what Windows leaves in the registry when a USB serial adapter is plugged in: the
// device-interface entry under DeviceClasses and the device's FriendlyName and PortName under Enum,
// which CMXRForm.GetPortListFromReg reads. Under Mono, Registry.LocalMachine is the folder that
// MONO_REGISTRY_PATH names.
using Microsoft.Win32;

namespace DmxrModule
{
    public static class AdapterRegistry
    {
        const string SerialPortClass = "{86e0d1e0-8089-11d0-9ce4-08003e301f73}";

        public static void Plug(string port, string friendlyName = "USB Serial Port", int referenceCount = 1)
        {
            string device = "VID_0403+PID_6001+DMXR" + port;
            string entry = @"SYSTEM\CurrentControlSet\Control\DeviceClasses\" + SerialPortClass + @"\##?#FTDIBUS#" + device + "#0000#" + SerialPortClass;
            using (RegistryKey control = Registry.LocalMachine.CreateSubKey(entry + @"\Control"))
                control.SetValue("ReferenceCount", referenceCount);
            using (RegistryKey enumKey = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Enum\FTDIBUS\" + device + @"\0000"))
            {
                enumKey.SetValue("FriendlyName", friendlyName + " (" + port + ")");
                using (RegistryKey parameters = enumKey.CreateSubKey("Device Parameters"))
                    parameters.SetValue("PortName", port);
            }
        }
    }
}
