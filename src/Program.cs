/*
 * Wires up a resolver that loads missing assemblies from a fixed install folder, then starts the
 * device and its hotkey/mode state and sends one fan-speed value. Main registers the resolver
 * before calling Test, so the ControlCenter types Test uses can be found when they first load.
 */
namespace TestAddRef
{
    using ControlCenter;
    using System;
    using System.IO;
    using System.Linq;
    using System.Reflection;

    internal class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            // Takes the assembly's simple name (the text before the first comma) and loads the
            // first file whose name contains that name plus a dot; returning null lets resolution
            // fail normally.
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                string folderPath = @"C:\Program Files (x86)\Hotkey\";
                DirectoryInfo root = new DirectoryInfo(folderPath);
                FileInfo[] files = root.GetFiles();
                var dll = files
                    .FirstOrDefault(fi => fi.Name.Contains(
                        e.Name.Substring(0, e.Name.IndexOf(",")) + "."));
                if (dll != null) return Assembly.LoadFrom(dll.FullName);
                return null;
            };
            Test();
            Console.Read();
        }
        private static void Test()
        {
            Global.myDevice = new Device();
            Global.wmi = new WmiHandle();
            if (Global.wmi.StartWmi())
            {
                Global.wmi.InitHotkey();

                // A failed load falls back to quiet mode, both applied and saved.
                if (!Global.modebox.LoadModeBox())
                {
                    Global.modebox.SetDefault(ModeBox.ModeType.Mode_Quiet);
                    Global.modebox.SaveMode(ModeBox.ModeType.Mode_Quiet);
                }

                Global.myDevice.GetState();
            }

            // Stores the requested value as text first, then remaps it for the device: 0 becomes 2
            // when auto-to-OC is supported, and 4 becomes 3.
            Action<int> setFan = data =>
            {
                Global.modebox.FanSpeed = Convert.ToString(data);
                Global.modebox.FanSpeed_Backup = Convert.ToString(data);

                if (Global.myDevice.SupportFanAuto2OC && data == 0)
                {
                    data = 2;
                }

                if (data == 4)
                {
                    data = 3;
                }

                // Sets bit 24 on the value: setFan(1) stays 1, then becomes 16777217.
                data |= 16777216;
                Global.wmi.SetWmi(121, data);
            };
            setFan(1);
        }
    }
}
