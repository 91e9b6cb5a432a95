using System.Runtime.InteropServices;

namespace Evritra.EnergyManagement
{
    /// <summary>
    /// This class holds only P/Invoke declarations into EvritraSDKEmSubSystem.dll. Every call
    /// needs that DLL to be loadable at run time, or a DllNotFoundException is thrown on first use.
    /// </summary>
    public class EnergyManagementLibrary
    {
        /// <summary>
        /// Most Set* calls take this enum instead of a bool, so the native side sees an int, 0 or
        /// 1.
        /// </summary>
        public enum EM_CMD
        {
            /// <summary>
            /// The values are fixed because the enum crosses into native code as its underlying
            /// int. The component receives 0 for close and 1 for open.
            /// </summary>
            CLOSE = 0,
            OPEN = 1,
        }
        /// <summary>
        /// CheckLibraryReady returns this enum from the native int it receives, so each member must
        /// keep the number the component uses.
        /// </summary>
        public enum LibraryStatus
        {
            Ready                           = 0 ,
            Error                           = 1 ,
            /// <summary>
            /// NotReady is 2, not the next value after Ready. Keep these numbers explicit rather
            /// than relying on declaration order.
            /// </summary>
            NotReady                        = 2
        }
            // "Normal"           : 0
            // "On mute"          : 1
            // (for models after Legion Times)
            // "Performance"      : 2
            // "On dust removal"  : 3
        public enum SMARTNOISE
        {
            /// <summary>
            /// These members take the implicit values 0 to 3 that the native side expects, in the
            /// order listed above. Inserting or reordering members shifts every later value, so
            /// append only.
            /// </summary>
            NORMAL,
            MUTE,
            PERFORMANCE,
            DUST
        }

        //////////////////////// APIs for UI.   ////////////////////////

        // power profiles
        //0 balance; 1 green; 2 custom
        [DllImport("EvritraSDKEmSubSystem.dll", EntryPoint = "SetCurrentScheme")]
        public static extern long SetCurrentScheme(int schemeIndex);

        // Intelligent Thermal Management.
        [DllImport("EvritraSDKEmSubSystem.dll", EntryPoint = "SetATM")]
        public static extern bool SetATM(EM_CMD cmd);

        // Battery Optimized Mode (100%).
        [DllImport("EvritraSDKEmSubSystem.dll", EntryPoint = "SetBattOptMode")]
        public static extern bool SetBattOptMode(int modeFlag);

        // Storage Battery Mode (75%, 70%, 60%, 50%).
        [DllImport("EvritraSDKEmSubSystem.dll", EntryPoint = "SetBattStorageMode")]
        public static extern bool SetBattStorageMode(EM_CMD cmd);

        // Exit ODD power off mode.
        [DllImport("EvritraSDKEmSubSystem.dll", EntryPoint = "SetODDPowerOff")]
        public static extern bool SetODDPowerOff(EM_CMD cmd);

        // Apply HDD Power off configuration
        [DllImport("EvritraSDKEmSubSystem.dll", EntryPoint = "SetHDDPowerOff")]
        public static extern bool SetHDDPowerOff(EM_CMD cmd);

        //  Display Power on & off.
        [DllImport("EvritraSDKEmSubSystem.dll", EntryPoint = "SetDisplayOnOff")]
        public static extern bool SetDisplayOnOff(EM_CMD cmd);

        // Wireless switch ON&OFF.
        [DllImport("EvritraSDKEmSubSystem.dll", EntryPoint = "SetWireless")]
        public static extern bool SetWireless(EM_CMD cmd);

        //  3G card ON & OFF.
        [DllImport("EvritraSDKEmSubSystem.dll", EntryPoint = "Set3GCard")]
        public static extern bool Set3GCard(EM_CMD cmd);

        // Bluetooth ON & OFF.
        [DllImport("EvritraSDKEmSubSystem.dll", EntryPoint = "SetBluetooth")]
        public static extern bool SetBluetooth(EM_CMD cmd);

        // Apply timer configuration.
        [DllImport("EvritraSDKEmSubSystem.dll", EntryPoint = "SetSleep")]
        public static extern bool SetSleep(uint sec, bool ac);

        // Apply timer configuration.
        [DllImport("EvritraSDKEmSubSystem.dll", EntryPoint = "SetHibernate")]
        public static extern bool SetHibernate(uint sec, bool ac);

        // APIs for internal hotkey use.
        [DllImport("EvritraSDKEmSubSystem.dll", EntryPoint = "AdjustSound")]
        public static extern void AdjustSound(bool showOSD, int volume);

        /// <summary>
        /// Unlike the Set* calls, the Adjust*, Switch* and Toggle* entry points return void. A
        /// caller gets no success result from them.
        /// </summary>
        [DllImport("EvritraSDKEmSubSystem.dll", EntryPoint = "AdjustSoundByOneStep")]
        public static extern void AdjustSoundByOneStep(bool isUp);

        [DllImport("EvritraSDKEmSubSystem.dll", EntryPoint = "AdjustBrightness")]
        public static extern void AdjustBrightness(bool showOSD, int brightness);

        /// <summary>
        /// The bool is marshalled with the default Win32 BOOL layout, like every other bool
        /// parameter and return in this class.
        /// </summary>
        [DllImport("EvritraSDKEmSubSystem.dll", EntryPoint = "AdjustBrightnessByOneStep")]
        public static extern void AdjustBrightnessByOneStep(bool IsUp);

        /// <summary>
        /// This entry point takes no scheme index. SetCurrentScheme is the call that picks a
        /// specific scheme.
        /// </summary>
        [DllImport("EvritraSDKEmSubSystem.dll", EntryPoint = "SwitchScheme")]
        public static extern void SwitchScheme();

        /// <summary>
        /// A toggle flips whatever state the component currently holds. Two calls in a row cancel
        /// each other out, and the resulting state is not reported back.
        /// </summary>
        [DllImport("EvritraSDKEmSubSystem.dll", EntryPoint = "ToggleATMState")]
        public static extern void ToggleATMState();

        [DllImport("EvritraSDKEmSubSystem.dll", EntryPoint = "ToggleODDPowerOffState")]
        public static extern void ToggleODDPowerOffState();

        [DllImport("EvritraSDKEmSubSystem.dll", EntryPoint = "ToggleHDDPowerOffState")]
        public static extern void ToggleHDDPowerOffState();

        [DllImport("EvritraSDKEmSubSystem.dll", EntryPoint = "ToggleDisplayState")]
        public static extern void ToggleDisplayState();

        [DllImport("EvritraSDKEmSubSystem.dll", EntryPoint = "ToggleWirelessState")]
        public static extern void ToggleWirelessState();

        [DllImport("EvritraSDKEmSubSystem.dll", EntryPoint = "Toggle3GCardState")]
        public static extern void Toggle3GCardState();

        [DllImport("EvritraSDKEmSubSystem.dll", EntryPoint = "ToggleBluetoothState")]
        public static extern void ToggleBluetoothState();

        // Check The LibEnergyManagement's components are already running.
        // timeout in ms.
        [DllImport("EvritraSDKEmSubSystem.dll", EntryPoint = "CheckLibraryReady")]
        public static extern LibraryStatus CheckLibraryReady(int timeoutMs);

        //手动控制风扇
        [DllImport("EvritraSDKEmSubSystem.dll", EntryPoint = "SetHighSpeedOfFan")]
        public static extern void SetHighSpeedOfFan(bool speedFlg);

        //CPU过热通知开关
        [DllImport("EvritraSDKEmSubSystem.dll", EntryPoint = "SetCPU")]
        public static extern bool SetCPU(EM_CMD cmd);

        //（for models after Legion Times）
        [DllImport("EvritraSDKEmSubSystem.dll", EntryPoint = "SwitchSmartNoise")]
        public static extern bool SwitchSmartNoise(SMARTNOISE cmd);

        //键盘背光开关
        [DllImport("EvritraSDKEmSubSystem.dll", EntryPoint = "SetKeyboardBacklight")]
        public static extern bool SetKeyboardBacklight(EM_CMD cmd);

        //手动 屏幕亮度切换 开关 调节
        [DllImport("EvritraSDKEmSubSystem.dll", EntryPoint = "SetDisplayBrightness")]
        public static extern bool SetDisplayBrightness(EM_CMD cmd);

        //手动 屏幕刷新率切换 开关 调节
        [DllImport("EvritraSDKEmSubSystem.dll", EntryPoint = "SetRefreshRate")]
        public static extern bool SetRefreshRate(EM_CMD cmd);
    }
}
