/*
 * Bit flags, combinable with |, choose which tables BusinessWMS.ClearData deletes from.
 */
using System;

namespace ParkingSystemUI.Enums
{
    [Flags]
    public enum CommonEnum
    {
        None = 0x0000,
        InStock = 0x0001,
        OutStock = 0x0002,
        PdStock = 0x0004
    }
}
