// A stand-in for the Hotkey program's ControlCenter assembly and its WMI device, with only what TestAddRef uses.
namespace ControlCenter
{
    using System;
    using System.IO;

    public static class Global
    {
        public static Device myDevice;
        public static WmiHandle wmi;
        public static ModeBox modebox = new ModeBox();
    }

    public class Device
    {
        public bool SupportFanAuto2OC { get; }

        public void GetState()
        {
        }
    }

    public class WmiHandle
    {
        public bool StartWmi()
        {
            return true;
        }

        public void InitHotkey()
        {
        }

        public void SetWmi(int command, int data)
        {
            Console.WriteLine("SetWmi " + command + " " + data);
        }
    }

    public class ModeBox
    {
        private const string FileName = "ModeBox.txt";
        private ModeType mode;

        public enum ModeType
        {
            Mode_Quiet
        }

        public string FanSpeed;
        public string FanSpeed_Backup;

        public bool LoadModeBox()
        {
            string name = File.Exists(FileName) ? File.ReadAllText(FileName).Trim() : "";
            return Enum.IsDefined(typeof(ModeType), name) && Enum.TryParse(name, out mode);
        }

        public void SetDefault(ModeType mode)
        {
            this.mode = mode;
        }

        public void SaveMode(ModeType mode)
        {
            File.WriteAllText(FileName, mode.ToString());
        }
    }
}
