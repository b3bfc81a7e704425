using System;
using System.Runtime.InteropServices;

namespace WincePda.ISO14443B
{
    /// <summary>
    /// ISO14443B标签操作API类
    /// </summary>
    public class RFID14443B_API
    {
        /// <summary>
        /// Calls the unmanaged function RF_ISO14443A_init().
        /// </summary>
        /// <returns>True on success; false on failure.</returns>
        /// <example>
        /// <code>
        /// if (RF_ISO14443B_init())
        /// MessageBox.Show("Success");
        /// else
        /// MessageBox.Show("Error");
        /// </code>
        /// </example>
        [DllImport("DeviceAPI.dll", EntryPoint = "RF_ISO14443A_init")]
        public static extern bool RF_ISO14443B_init();

        /// <summary>
        /// Calls the unmanaged function RF_ISO14443A_free()
        /// </summary>
        /// <example>
        /// <code>
        /// RF_ISO14443B_free();
        /// </code>
        /// </example>
        [DllImport("DeviceAPI.dll", EntryPoint = "RF_ISO14443A_free")]
        public static extern void RF_ISO14443B_free();

        /// <summary>
        /// Calls the unmanaged function RF_ModeSwitch().
        /// </summary>
        /// <param name="iMode">
        /// Type of mode switch to 14443A or 14443B
        /// </param>
        /// <returns>True on success; false on failure.</returns>
        /// <example>
        /// <code>
        ///   int iMode;
        ///   iMode = 0;  // mode A
        ///   iMode = 1;  // mode B
        ///   RF_ModeSwitch( iMode );
        /// </code>
        /// </example>
        [DllImport("DeviceAPI.dll")]
        public static extern int RF_ModeSwitch(int iMode);

        /// <summary>
        /// Calls the unmanaged function RF_ISO14443B_cpu_reset().
        /// </summary>
        /// <param name="pszData">Data is received from the reader. </param>
        /// <returns>True on success; false on failure.</returns>
        /// <example>
        /// <code>
        ///   byte[] readData = new byte[100];
        ///   int error_code = RF_ISO14443B_cpu_reset(readData);
        ///   MessageBox.Show(Convert.ToString(error_code));
        /// </code>
        /// </example>
        [DllImport("DeviceAPI.dll")]
        public static extern int RF_ISO14443B_cpu_reset(byte[] pszData);

        /// <summary>
        /// Calls the unmanaged function RF_ISO14443B_cpu_command().
        /// </summary>
        /// <param name="Pszcos">Data blocks that you want to write,C=length(data,4)+2(check words). </param>
        /// <param name="CosLength">Length of the data block to be written </param>
        /// <param name="pszData">Data is received from the reader.it is equal to C+2.</param>
        /// <returns>True on success; false on failure.</returns>
        /// <example>
        /// <code>
        ///   byte[] COSCommand = new byte[15] {0x00,0x0d,0x00,0x84,0x08,0x01,0x02,0x03,0x04,0x05,0x06,0x07,0x08,0x20,0x3f};
        ///   byte[] readData2 = new byte[100];
        ///   int error_code3 = RF_ISO14443B_cpu_command(COSCommand, COSCommand.Length, readData2);
        ///   MessageBox.Show(Convert.ToString(error_code3));
        /// </code>
        /// </example>
        [DllImport("DeviceAPI.dll")]
        public static extern int RF_ISO14443B_cpu_command(byte[] Pszcos, int CosLength, byte[] pszData);

        /// <summary>
        /// Calls the unmanaged function RF_ISO14443B_AT88SC6416_set_user_zone().
        /// </summary>
        /// <param name="Data">data. </param>
        /// <param name="pszData">Data is received from the reader. </param>
        /// <returns>True on success; false on failure.</returns>
        /// <example>
        /// <code>
        ///   byte[] readData2 = new byte[100];
        ///   int error_code3 = RF_ISO14443B_AT88SC6416_set_user_zone(0, readData2);
        ///   MessageBox.Show(Convert.ToString(error_code3));
        /// </code>
        /// </example>
        [DllImport("DeviceAPI.dll")]
        public static extern int RF_ISO14443B_AT88SC6416_set_user_zone(uint Data, byte[] pszData);

        /// <summary>
        /// Calls the unmanaged function RF_ISO14443B_AT88SC6416_read_user_zone().
        /// </summary>
        /// <param name="addr_H">address high bit.</param>
        /// <param name="addr_L">address low bit.</param>
        /// <param name="number">number of the bytes want to read from the tag</param>
        /// <param name="pszData">data you want to read, it should be least two times of the number.</param>
        /// <returns>True on success; false on failure.</returns>
        /// <example>
        /// <code>
        ///   byte[] readData2 = new byte[100];
        ///   int error_code3 = RF_ISO14443B_AT88SC6416_read_user_zone(0, 0, 10, readData2);
        ///   MessageBox.Show(Convert.ToString(error_code3));
        /// </code>
        /// </example>
        [DllImport("DeviceAPI.dll")]
        public static extern int RF_ISO14443B_AT88SC6416_read_user_zone(uint addr_H, uint addr_L, uint number, byte[] pszData);

        /// <summary>
        /// Calls the unmanaged function RF_ISO14443B_AT88SC6416_write_user_zone().
        /// </summary>
        /// <param name="addr_H">address high bit</param>
        /// <param name="addr_L">address low bit</param>
        /// <param name="number">number of the bytes you want to write.</param>
        /// <param name="pszData">data you want to write.</param>
        /// <returns>True on success; false on failure.</returns>
        /// <example>
        /// <code>
        ///   byte[] COSCommand = new byte[52] {0x00,0x31,0x00,0xa4,0x08,0x01,0x02,0x03,0x04,0xfc,0xfb,0xfa,0xf9,0x11,0x12,0x13,0x14,
        ///                                     0x15,0x16,0x17,0x18,0x19,0x1a,0x1b,0x1c,0x1d,0x1e,0x1f,0x20,0x21,0x22,0x23,0x24,
        ///                                     0x25,0x26,0x27,0x28,0x29,0x2a,0x2b,0x2c,0x2d,0x2e,0x2f,0x30,0x0b,0xc4,0x6b,0xf0,
        ///                                     0x53,0x03,0x49};
        ///   int error_code3 = RF_ISO14443B_AT88SC6416_write_user_zone(0x00, 0x30, 10, COSCommand);
        ///   MessageBox.Show(Convert.ToString(error_code3));
        /// </code>
        /// </example>
        [DllImport("DeviceAPI.dll")]
        public static extern int RF_ISO14443B_AT88SC6416_write_user_zone(uint addr_H, uint addr_L, uint number, byte[] pszData);

        /// <summary>
        /// Calls the unmanaged function RF_ISO14443B_AT88SC6416_check_password().
        /// </summary>
        /// <param name="password_index">index of the password.</param>
        /// <param name="password">password data.</param>
        /// <param name="pszData">Data is received from the reader.</param>
        /// <returns>True on success; false on failure.</returns>
        /// <example>
        /// <code>
        ///   byte[] password = new byte[8] {0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00};
        ///   byte[] readData2 = new byte[100];
        ///   int error_code3 = RF_ISO14443B_AT88SC6416_check_password(0, password, readData2);
        ///   MessageBox.Show(Convert.ToString(error_code3));
        /// </code>
        /// </example>
        [DllImport("DeviceAPI.dll")]
        public static extern int RF_ISO14443B_AT88SC6416_check_password(uint password_index, byte[] password, byte[] pszData);

        /// <summary>
        /// Calls the unmanaged function RF_ISO14443B_AT88SC6416_read_sys_zone().
        /// </summary>
        /// <param name="addr">address you want to read.</param>
        /// <param name="number">bytes number you want to read.</param>
        /// <param name="pszData">Data is received from the reader.</param>
        /// <returns>True on success; false on failure.</returns>
        /// <example>
        /// <code>
        ///   byte[] readData2 = new byte[100];
        ///   int error_code3 = RF_ISO14443B_AT88SC6416_read_sys_zone(0, 1, readData2);
        ///   MessageBox.Show(Convert.ToString(error_code3));
        /// </code>
        /// </example>
        [DllImport("DeviceAPI.dll")]
        public static extern int RF_ISO14443B_AT88SC6416_read_sys_zone(uint addr, uint number, byte[] pszData);

        /// <summary>
        /// Calls the unmanaged function RF_ISO14443B_AT88SC6416_write_sys_zone().
        /// </summary>
        /// <param name="addr">address you want to write.</param>
        /// <param name="number">bytes number you want to write.</param>
        /// <param name="pszData">Data is received from the reader.</param>
        /// <returns>True on success; false on failure.</returns>
        /// <example>
        /// <code>
        ///   byte[] COSCommand = new byte[8] {0x00,0x05,0x00,0xa6,0x02,0x0b,0xf0,0x53};
        ///   int error_code3 = RF_ISO14443B_AT88SC6416_write_sys_zone(7, 1, COSCommand);
        ///   MessageBox.Show(Convert.ToString(error_code3));
        /// </code>
        /// </example>
        [DllImport("DeviceAPI.dll")]
        public static extern int RF_ISO14443B_AT88SC6416_write_sys_zone(uint addr, uint number, byte[] pszData);

        /// <summary>
        /// Calls the unmanaged function RF_ISO14443B_AT88SC6416_Verify_Crypto().
        /// </summary>
        /// <param name="key_index">index of secret key.</param>
        /// <param name="pQData">challenge data.</param>
        /// <param name="pCHData">QData,first call the API of RF_ISO14443B_AT88SC6416_read_sys_zone,address is 4.</param>
        /// <param name="pszData">received from the reader.</param>
        /// <returns>True on success; false on failure.</returns>
        [DllImport("DeviceAPI.dll")]
        public static extern int RF_ISO14443B_AT88SC6416_Verify_Crypto(uint key_index, byte[] pQData, byte[] pCHData, byte[] pszData);

        /// <summary>
        /// Calls the unmanaged function RF_ISO14443B_AT88SC6416_Send_Checksum().
        /// </summary>
        /// <param name="pMAC">pMAC,first call the function RF_ISO14443B_AT88SC6416_Verify_Crypto.</param>
        /// <param name="pszData">Data is received from the reader.</param>
        /// <returns>True on success; false on failure.</returns>
        [DllImport("DeviceAPI.dll")]
        public static extern int RF_ISO14443B_AT88SC6416_Send_Checksum(byte[] pMAC, byte[] pszData);

        /// <summary>
        /// Calls the unmanaged function RF_ISO14443B_AT88SC6416_debug().
        /// </summary>
        /// <param name="data_lenth">data length</param>
        /// <param name="pdata_send">data to send</param>
        /// <param name="pszData">data received from reader</param>
        /// <returns>True on success; false on failure.</returns>
        /// <example>
        /// <code>
        /// byte[] buffer = new byte[6] {0x30,0x00,0x21,0x2c,0xb0,0xbb};
        /// byte[] readData = new byte[16];
        /// int outData = RF_ISO14443B_AT88SC6416_debug(6, buffer ,readData);
        /// </code>
        /// </example>
        [DllImport("DeviceAPI.dll")]
        public static extern int RF_ISO14443B_AT88SC6416_debug(uint data_lenth, byte[] pdata_send, byte[] pszData);
    }

}
