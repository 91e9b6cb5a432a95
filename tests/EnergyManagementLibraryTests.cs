/*
 * Checks EnergyManagementLibrary against the native DLL by calling each method and then reading,
 * through Held, the value the DLL keeps under a name. That kept state lasts for the whole process,
 * so later asserts see what earlier calls left behind. Several tests therefore set a known
 * starting value before they check anything. Switches feeds one theory that runs every on/off
 * setter with its name and optional toggle.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;
using static Evritra.EnergyManagement.EnergyManagementLibrary;

namespace Evritra.EnergyManagement.Tests
{
    /// <summary>
    /// One class, since the stand-in holds one state for the whole process and xunit runs the tests
    /// of a class one after another.
    /// </summary>
    public class EnergyManagementLibraryTests
    {
        // The stand-in's export for the tests alone: the value that it holds under a name.
        [DllImport("EvritraSDKEmSubSystem.dll", EntryPoint = "GetStandInValue")]
        static extern long Held(string name);

        /// <summary>
        /// Each row pairs a setter with the name Held reads for it and its toggle; a null toggle
        /// marks a switch that has no toggle method, so the theory skips that step.
        /// </summary>
        public static TheoryData<Func<EM_CMD, bool>, string, Action> Switches => new()
        {
            { SetATM, "ATM", ToggleATMState },
            { SetBattStorageMode, "BattStorageMode", null },
            { SetODDPowerOff, "ODDPowerOff", ToggleODDPowerOffState },
            { SetHDDPowerOff, "HDDPowerOff", ToggleHDDPowerOffState },
            { SetDisplayOnOff, "Display", ToggleDisplayState },
            { SetWireless, "Wireless", ToggleWirelessState },
            { Set3GCard, "3GCard", Toggle3GCardState },
            { SetBluetooth, "Bluetooth", ToggleBluetoothState },
            { SetCPU, "CPU", null },
            { SetKeyboardBacklight, "KeyboardBacklight", null },
            { SetDisplayBrightness, "DisplayBrightness", null },
            { SetRefreshRate, "RefreshRate", null },
        };

        [Fact]
        public void CheckLibraryReadyReportsReady()
        {
            Assert.Equal(LibraryStatus.Ready, CheckLibraryReady(1000));
        }

        [Theory]
        [MemberData(nameof(Switches))]
        public void SwitchOpensClosesAndToggles(Func<EM_CMD, bool> set, string name, Action toggle)
        {
            Assert.True(set(EM_CMD.OPEN));
            Assert.Equal(1, Held(name));
            Assert.True(set(EM_CMD.CLOSE));
            Assert.Equal(0, Held(name));
            // The held value is 0 here after CLOSE, so a toggle that flips the state must leave 1.
            if (toggle != null)
            {
                toggle();
                Assert.Equal(1, Held(name));
            }
        }

        [Fact]
        public void SchemeIsPickedSwitchedAndWrapped()
        {
            Assert.Equal(0, SetCurrentScheme(2));
            Assert.Equal(2, Held("Scheme"));
            // From scheme 2, one switch gives 0 and the next gives 1, so the test expects
            // switching to wrap after 2; with 3 refused below, it treats the schemes as running 0
            // through 2.
            SwitchScheme();
            Assert.Equal(0, Held("Scheme"));
            SwitchScheme();
            Assert.Equal(1, Held("Scheme"));
            Assert.NotEqual(0, SetCurrentScheme(3));
            Assert.Equal(1, Held("Scheme"));
        }

        [Fact]
        public void TimersKeepACAndBatteryApart()
        {
            // AC and battery keep separate values for each timer, so setting the battery value
            // after the AC one must not overwrite it.
            Assert.True(SetSleep(600, true));
            Assert.True(SetSleep(300, false));
            Assert.True(SetHibernate(3600, true));
            Assert.True(SetHibernate(1800, false));
            Assert.Equal(600, Held("SleepAC"));
            Assert.Equal(300, Held("SleepBattery"));
            Assert.Equal(3600, Held("HibernateAC"));
            Assert.Equal(1800, Held("HibernateBattery"));
        }

        [Fact]
        public void SoundAndBrightnessAreSetAndStepped()
        {
            AdjustSound(true, 50);
            AdjustBrightness(false, 40);
            Assert.Equal(50, Held("Volume"));
            Assert.Equal(40, Held("Brightness"));
            AdjustSoundByOneStep(true);
            AdjustBrightnessByOneStep(false);
            // Only the direction of one step is checked, not its size; stepping back the other way
            // must return exactly to 50 and 40.
            Assert.True(Held("Volume") > 50);
            Assert.True(Held("Brightness") < 40);
            AdjustSoundByOneStep(false);
            AdjustBrightnessByOneStep(true);
            Assert.Equal(50, Held("Volume"));
            Assert.Equal(40, Held("Brightness"));
        }

        [Fact]
        public void BatteryOptimizedModeFanAndSmartNoiseAreSet()
        {
            Assert.True(SetBattOptMode(1));
            Assert.Equal(1, Held("BattOptMode"));
            SetHighSpeedOfFan(true);
            Assert.Equal(1, Held("HighSpeedOfFan"));
            Assert.True(SwitchSmartNoise(SMARTNOISE.DUST));
            Assert.Equal(3, Held("SmartNoise"));
        }

        [Fact]
        public void UnknownCommandIsRefusedAndChangesNothing()
        {
            Assert.True(SetBluetooth(EM_CMD.OPEN));
            // Bluetooth is opened first so that the refusal can be seen: the cast command must
            // return false and leave the held value at 1 rather than 0.
            Assert.False(SetBluetooth((EM_CMD)2));
            Assert.Equal(1, Held("Bluetooth"));
        }
    }
}
