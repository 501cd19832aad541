using System.Windows.Forms;

namespace Falcon_Profiler
{
    /// <summary>
    /// Helpers of the bootloader upgrade: the driver check between steps, the unit's port in
    /// bootloader mode, its configuration and the switch between its two bootloaders.
    /// </summary>
    class BOOT_UPGRD_FW_task_Manager
    {
        communicator com_Protocol = new communicator();

        public void checkAndInsatllDriver(Panel waitPan, USBinstalledStatus status, BOOT_UPGRD_FW_task_Manager task)
        {
            checkAndInsatllDriver(waitPan, status, task, false);
        }

        /// <summary>
        /// Offers the USB driver install when a unit is attached without its driver. After a
        /// firmware upload the unit comes back as a new device, so the check waits for it first.
        /// </summary>
        public void checkAndInsatllDriver(Panel waitPan, USBinstalledStatus status, BOOT_UPGRD_FW_task_Manager task, bool afterUpgrade)
        {
            if (afterUpgrade) task.sleep(2000);
            if (loginHandler.driverInsatllRequrire()) loginHandler.insatllDrivers(waitPan);
        }

        /// <summary>
        /// True when the low-memory bootloader on the port holds a configuration that names a known
        /// model.
        /// </summary>
        public bool lowMemBL_hasConfigdata(int port)
        {
            serial se = new serial("COM" + port);
            try
            {
                string config = "";
                if (se.connect() && com_Protocol.readgenConfig(ref config, se))
                    return commonFunctions.getModelFromBootString(config) != IsatDock_Model_Types.None;
            }
            catch { }
            finally
            {
                se.disconnect();
            }
            return false;
        }

        /// <summary>
        /// Restarts the unit from the bootloader it runs into the other one.
        /// </summary>
        public void FW_reset()
        {
            int port = selectcommPort(true);
            if (port == -1) return;
            serial se = new serial("COM" + port);
            if (se.connect()) se.writeLine("FWUP RESET");
            se.disconnect();
        }

        public void sleep(int ms)
        {
            loginHandler.sleep(ms);
        }

        public int selectcommPort()
        {
            return selectcommPort(false);
        }

        /// <summary>
        /// The port of the unit's bootloader, or -1. With onlyBeamDevice only ports named Beam are
        /// asked.
        /// </summary>
        public int selectcommPort(bool onlyBeamDevice)
        {
            int port = -1;
            double bootVer = -1;
            if (com_Protocol.isInBootLoaderMode(onlyBeamDevice, ref port, ref bootVer) == BootLoaderMode.None) return -1;
            return port;
        }
    }
}
