/*
 * Holds one hard drive's index, temperature and identity strings, and Clone gives a copy whose
 * properties can be changed without touching the original.
 */
using System;

namespace VIGILClient.ServerHealth;

public class HardDriveInfo
{
    public int Index { get; set; }

    public int Temperature { get; set; }

    public string Model { get; set; }

    public string Serial { get; set; }

    public string Firmware { get; set; }

    public HardDriveInfo Clone()
    {
        return new HardDriveInfo
        {
            Index = Index,
            Temperature = Temperature,
            Model = Model,
            Serial = Serial,
            Firmware = Firmware
        };
    }
}
