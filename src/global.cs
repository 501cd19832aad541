/*
 * Values shared by every screen: the unit's reply terminator, the model last read from the unit
 * and the table of models this program can upgrade, with their bundled firmware files.
 */
using System.Collections.Generic;

namespace Falcon_Profiler
{
    public enum IsatDock_Model_Types
    {
        None, Lite, Drive, Pro, Marine, Remote, Oceana800, Terra800, Oceana400, Terra400
    }

    public enum BootLoaderMode
    {
        None, BootLoader, HighMemory_BootLoader
    }

    public enum Step
    {
        Step0, Step1, Step2, Step3, Step4, Step5, Step6, Step7
    }

    public enum USBinstalledStatus
    {
        AIC, Inmarsat
    }

    public enum Measurement
    {
        general, minutes, seconds, milisecond_5th, milisecond_100th
    }

    /// <summary>
    /// Bit positions in the E4 trigger mask. Bit 27 is the LTO flag, which the wizard reads apart.
    /// </summary>
    public enum EventTrigger
    {
        Beep = 0, AccOn = 1, AccOff = 2, PosRpt = 3, SleepTime = 4, RmtPolling = 5, IOLoop = 6,
        MessageAccuracy = 7, Movement = 8, EmeMsg = 18, Ack = 19, CancelEme = 20, BtnPress = 23,
        AVnotifications = 24
    }

    public class unitDetailsDataBase
    {
        public IsatDock_Model_Types Model;
        public short ModelHexNum;
        public string ModelName;
        public string FirmwareVersion;
        public string FirmwareLocation;
        public string KeyConfiguration;

        public unitDetailsDataBase(IsatDock_Model_Types model, short modelHexNum, string modelName, string firmwareVersion, string firmwareLocation, string keyConfiguration)
        {
            Model = model;
            ModelHexNum = modelHexNum;
            ModelName = modelName;
            FirmwareVersion = firmwareVersion;
            FirmwareLocation = firmwareLocation;
            KeyConfiguration = keyConfiguration;
        }
    }

    static class global
    {
        /// <summary>
        /// Ends every successful reply of the unit in normal mode.
        /// </summary>
        public const string Result_OK = "OK\r\n";

        public static IsatDock_Model_Types IsatDockModel = IsatDock_Model_Types.None;

        public static List<unitDetailsDataBase> UnitDetails = new List<unitDetailsDataBase>()
        {
            new unitDetailsDataBase(IsatDock_Model_Types.Lite, 0x1A, "IsatDock LITE", "5.2.31", "IsatDock_LITE.hex", "0"),
            new unitDetailsDataBase(IsatDock_Model_Types.Drive, 0x1B, "IsatDock DRIVE", "5.2.31", "IsatDock_DRIVE.hex", "1"),
            new unitDetailsDataBase(IsatDock_Model_Types.Pro, 0x1C, "IsatDock PRO", "5.2.31", "IsatDock_PRO.hex", "2"),
            new unitDetailsDataBase(IsatDock_Model_Types.Marine, 0x1D, "IsatDock MARINE", "5.2.31", "IsatDock_MARINE.hex", "3"),
            new unitDetailsDataBase(IsatDock_Model_Types.Oceana800, 0x30, "Oceana 800", "3.1.4", "Oceana_800.hex", "4"),
            new unitDetailsDataBase(IsatDock_Model_Types.Terra800, 0x31, "Terra 800", "3.1.4", "Terra_800.hex", "5"),
            new unitDetailsDataBase(IsatDock_Model_Types.Oceana400, 0x32, "Oceana 400", "2.0.7", "Oceana_400.hex", "6"),
            new unitDetailsDataBase(IsatDock_Model_Types.Terra400, 0x33, "Terra 400", "2.0.7", "Terra_400.hex", "7")
        };

        /// <summary>
        /// Index of the model's entry in UnitDetails, or -1 when it has none.
        /// </summary>
        public static int getunitDetailsDBindex(IsatDock_Model_Types model)
        {
            return UnitDetails.FindIndex(d => d.Model == model);
        }
    }
}
