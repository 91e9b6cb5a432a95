/*
 * Stand-in for EvritraSDKEmSubSystem.dll, the vendor's energy-management component, which drives the
 * notebook's hardware and is not available here. It holds the state of the machine it stands for in
 * memory, changes it as each call asks and prints one line for each change. Built by
 * EvritraSDKEmSubSystem.targets beside it.
 */
#include <stdio.h>
#include <string.h>

// The step that the *ByOneStep calls move a level by.
#define STEP 10

enum
{
    SCHEME, ATM, BATT_STORAGE_MODE, ODD_POWER_OFF, HDD_POWER_OFF, DISPLAY, WIRELESS, CARD_3G, BLUETOOTH,
    CPU, KEYBOARD_BACKLIGHT, DISPLAY_BRIGHTNESS, REFRESH_RATE, BATT_OPT_MODE, SLEEP_AC, SLEEP_BATTERY,
    HIBERNATE_AC, HIBERNATE_BATTERY, VOLUME, BRIGHTNESS, HIGH_SPEED_OF_FAN, SMART_NOISE, VALUE_COUNT
};

// In the order of the enum above.
static const char *names[VALUE_COUNT] =
{
    "Scheme", "ATM", "BattStorageMode", "ODDPowerOff", "HDDPowerOff", "Display", "Wireless", "3GCard",
    "Bluetooth", "CPU", "KeyboardBacklight", "DisplayBrightness", "RefreshRate", "BattOptMode", "SleepAC",
    "SleepBattery", "HibernateAC", "HibernateBattery", "Volume", "Brightness", "HighSpeedOfFan", "SmartNoise"
};

static long values[VALUE_COUNT];

static void Store(int key, long value, int showOSD)
{
    values[key] = value;
    printf("[stand-in] %s is now %ld%s\n", names[key], value, showOSD ? ", shown on the OSD" : "");
    fflush(stdout);
}

// Stores a value from 0 to max and returns 1; any other value returns 0 and changes nothing.
static int StoreWithin(int key, int value, int max)
{
    if (value < 0 || value > max)
        return 0;
    Store(key, value, 0);
    return 1;
}

// Stores a level kept within 0-100.
static void StoreLevel(int key, long level, int showOSD)
{
    Store(key, level < 0 ? 0 : level > 100 ? 100 : level, showOSD);
}

// 0 balance; 1 green; 2 custom
long SetCurrentScheme(int schemeIndex)
{
    return StoreWithin(SCHEME, schemeIndex, 2) ? 0 : 1;
}

int SetATM(int cmd)
{
    return StoreWithin(ATM, cmd, 1);
}

int SetBattOptMode(int modeFlag)
{
    return StoreWithin(BATT_OPT_MODE, modeFlag, 1);
}

int SetBattStorageMode(int cmd)
{
    return StoreWithin(BATT_STORAGE_MODE, cmd, 1);
}

int SetODDPowerOff(int cmd)
{
    return StoreWithin(ODD_POWER_OFF, cmd, 1);
}

int SetHDDPowerOff(int cmd)
{
    return StoreWithin(HDD_POWER_OFF, cmd, 1);
}

int SetDisplayOnOff(int cmd)
{
    return StoreWithin(DISPLAY, cmd, 1);
}

int SetWireless(int cmd)
{
    return StoreWithin(WIRELESS, cmd, 1);
}

int Set3GCard(int cmd)
{
    return StoreWithin(CARD_3G, cmd, 1);
}

int SetBluetooth(int cmd)
{
    return StoreWithin(BLUETOOTH, cmd, 1);
}

int SetSleep(unsigned int sec, int ac)
{
    Store(ac ? SLEEP_AC : SLEEP_BATTERY, sec, 0);
    return 1;
}

int SetHibernate(unsigned int sec, int ac)
{
    Store(ac ? HIBERNATE_AC : HIBERNATE_BATTERY, sec, 0);
    return 1;
}

void AdjustSound(int showOSD, int volume)
{
    StoreLevel(VOLUME, volume, showOSD);
}

void AdjustSoundByOneStep(int isUp)
{
    StoreLevel(VOLUME, values[VOLUME] + (isUp ? STEP : -STEP), 0);
}

void AdjustBrightness(int showOSD, int brightness)
{
    StoreLevel(BRIGHTNESS, brightness, showOSD);
}

void AdjustBrightnessByOneStep(int isUp)
{
    StoreLevel(BRIGHTNESS, values[BRIGHTNESS] + (isUp ? STEP : -STEP), 0);
}

void SwitchScheme(void)
{
    Store(SCHEME, (values[SCHEME] + 1) % 3, 0);
}

void ToggleATMState(void)
{
    Store(ATM, !values[ATM], 0);
}

void ToggleODDPowerOffState(void)
{
    Store(ODD_POWER_OFF, !values[ODD_POWER_OFF], 0);
}

void ToggleHDDPowerOffState(void)
{
    Store(HDD_POWER_OFF, !values[HDD_POWER_OFF], 0);
}

void ToggleDisplayState(void)
{
    Store(DISPLAY, !values[DISPLAY], 0);
}

void ToggleWirelessState(void)
{
    Store(WIRELESS, !values[WIRELESS], 0);
}

void Toggle3GCardState(void)
{
    Store(CARD_3G, !values[CARD_3G], 0);
}

void ToggleBluetoothState(void)
{
    Store(BLUETOOTH, !values[BLUETOOTH], 0);
}

// Ready (0): once this stand-in is loaded, its components are running.
int CheckLibraryReady(int timeoutMs)
{
    return 0;
}

void SetHighSpeedOfFan(int speedFlg)
{
    Store(HIGH_SPEED_OF_FAN, speedFlg, 0);
}

int SetCPU(int cmd)
{
    return StoreWithin(CPU, cmd, 1);
}

// 0 normal, 1 mute, 2 performance, 3 dust removal.
int SwitchSmartNoise(int cmd)
{
    return StoreWithin(SMART_NOISE, cmd, 3);
}

int SetKeyboardBacklight(int cmd)
{
    return StoreWithin(KEYBOARD_BACKLIGHT, cmd, 1);
}

int SetDisplayBrightness(int cmd)
{
    return StoreWithin(DISPLAY_BRIGHTNESS, cmd, 1);
}

int SetRefreshRate(int cmd)
{
    return StoreWithin(REFRESH_RATE, cmd, 1);
}

// For the tests alone: the value held under a name, or -1 for a name that it does not hold.
long GetStandInValue(const char *name)
{
    for (int key = 0; key < VALUE_COUNT; key++)
        if (strcmp(names[key], name) == 0)
            return values[key];
    return -1;
}
