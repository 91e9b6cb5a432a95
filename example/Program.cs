/*
 * Calls each library method once in a fixed order and prints its return value beside the call, or
 * a fixed note where the method returns void.
 */
using System;

namespace Evritra.EnergyManagement.Example
{
    /// <summary>
    /// Uses EnergyManagementLibrary as a caller would and prints what each call returns.
    /// </summary>
    class Program
    {
        static void Main()
        {
            Console.WriteLine("CheckLibraryReady: " + EnergyManagementLibrary.CheckLibraryReady(1000));
            Console.WriteLine("SetCurrentScheme(1): " + EnergyManagementLibrary.SetCurrentScheme(1));
            Console.WriteLine("SetWireless(CLOSE): " + EnergyManagementLibrary.SetWireless(EnergyManagementLibrary.EM_CMD.CLOSE));
            // Runs right after SetWireless(CLOSE), which the tests show leaving the held state at
            // 0, so this toggle is expected to turn wireless back on.
            EnergyManagementLibrary.ToggleWirelessState();
            Console.WriteLine("ToggleWirelessState: returns nothing");
            Console.WriteLine("SetSleep(600, ac): " + EnergyManagementLibrary.SetSleep(600, true));
            EnergyManagementLibrary.AdjustSound(true, 50);
            Console.WriteLine("AdjustSound(showOSD, 50): returns nothing");
            EnergyManagementLibrary.AdjustSoundByOneStep(true);
            Console.WriteLine("AdjustSoundByOneStep(up): returns nothing");
        }
    }
}
