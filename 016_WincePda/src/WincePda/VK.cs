/*
 * Key codes for an on-screen keyboard, each member's value being the code for that key.
 */
namespace WincePda
{
    public enum VK
    {
        /// <summary>
        /// Digits map to 0x30–0x39, the ASCII codes of '0'–'9'.
        /// </summary>
        Vk_0 = 0x30,
        Vk_1 = 0x31,
        Vk_2 = 0x32,
        Vk_3 = 0x33,
        Vk_4 = 0x34,
        Vk_5 = 0x35,
        Vk_6 = 0x36,
        Vk_7 = 0x37,
        Vk_8 = 0x38,
        Vk_9 = 0x39,
        /// <summary>
        /// Letters carry uppercase ASCII codes (Vk_a = 0x41 = 'A') despite lowercase names, so the
        /// code itself holds no case.
        /// </summary>
        Vk_a = 0x41,
        Vk_b = 0x42,
        Vk_c = 0x43,
        Vk_d = 0x44,
        Vk_e = 0x45,
        Vk_f = 0x46,
        Vk_g = 0x47,
        Vk_h = 0x48,
        Vk_i = 0x49,
        Vk_j = 0x4A,
        Vk_k = 0x4B,
        Vk_l = 0x4C,
        Vk_m = 0x4D,
        Vk_n = 0x4E,
        Vk_o = 0x4F,
        Vk_p = 0x50,
        Vk_q = 0x51,
        Vk_r = 0x52,
        Vk_s = 0x53,
        Vk_t = 0x54,
        Vk_u = 0x55,
        Vk_v = 0x56,
        Vk_w = 0x57,
        Vk_x = 0x58,
        Vk_y = 0x59,
        Vk_z = 0x5A,
        Vk_Win = 0x5B,
        /// <summary>
        /// Values from here on are not in numeric order.
        /// </summary>
        Vk_Back = 0x08,
        Vk_Point = 0xBE,
        Vk_Shift = 0x10,
        Vk_CapsLock = 0X14,
        Vk_Print = 0x2A,
        Vk_Space = 0x20,
        Vk_F8 = 0x77,
        Vk_F9 = 0x78,
        Vk_F10 = 0x79,
        Vk_Scan = 0xee
    }
}
