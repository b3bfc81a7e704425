/*
 * Device power states, ordered from full on (0) down to off (4).
 */
using System.Windows.Forms;


namespace WIFITool
{
    public enum DevicePowerState 
    {
    	/// <summary>
    	/// Values -1 and 5 lie just outside the 0–4 range of real states.
    	/// </summary>
    	PwrDeviceUnspecified = -1,
    	FullOn               =  0,
    	LowPower             =  1,
    	Standby              =  2,
        Sleep                =  3,
    	Off                  =  4,
    	PwrDeviceMaximum     =  5,
    } 
}
