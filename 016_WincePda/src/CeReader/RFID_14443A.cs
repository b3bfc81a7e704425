/*
 * Wraps the native functions of DeviceAPI.dll for an ISO 14443A RF module as static methods for
 * MIFARE Classic (S50/S70), Ultralight and DESFire cards. Most public methods make one native call
 * and turn its status into a bool, where 0 means success. The helpers do the parsing the native
 * calls leave to the caller: they read length-prefixed reply buffers, map a MIFARE sector and
 * block to an absolute block number, split DESFire file settings into a fileProperty, and turn hex
 * strings into fixed-size byte blocks. The class has no fields, so any session state between
 * calls, such as an authenticated sector or a selected application, is held by the module and the
 * card. InitModule comes first and freeMode releases the module.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace CeReader
{
   public class RFID_14443A
    {
        /// <summary>
        /// VerifySector casts the numeric value of a member to int and passes it as the mode
        /// argument of the native authentication call, so these numbers must stay as they are.
        /// </summary>
        public enum KeyType
        {
            TypeA = 0,
            TypeB = 1,
            TypeDes = 2
        } 

        const int ISO14443A = 0x00; //传送协议号

        #region  API接口

        //初始化端口
        [DllImport("DeviceAPI.dll")]
        static extern Boolean RF_ISO14443A_init();

        //释放模块
        [DllImport("DeviceAPI.dll")]
        static extern Boolean RF_ISO14443A_free();

        //寻卡
        [DllImport("DeviceAPI.dll")]
        public extern static int RF_ISO14443A_request_Ex(int iMode, byte[] pszData);

        //Desfire验证密码
        [DllImport("DeviceAPI.dll")]
        static extern Boolean RF_ISO14443A_DesfireAuth(int appNo, int pswNo, byte[] pswData);

        //读取卡中的数据块
        [DllImport("DeviceAPI.dll")]
        static extern int RF_ISO14443A_read(int iBlock, byte[] pszData);

        //向卡中写入数据
        [DllImport("DeviceAPI.dll")]
        static extern int RF_ISO14443A_write(int iBlock, byte[] pszData, int iLenData);

        //Value block初始化
        [DllImport("DeviceAPI.dll")]
        static extern int RF_ISO14443A_initval(int iBlock, int iValue);

        //Value block加值
        [DllImport("DeviceAPI.dll")]
        static extern int RF_ISO14443A_increment(int iBlockValue, int iBlockResult, int iValue);

        //Value block减值
        [DllImport("DeviceAPI.dll")]
        static extern int RF_ISO14443A_decrement(int iBlockValue, int iBlockResult, int iValue);

        //Value block读值，没有备份
        [DllImport("DeviceAPI.dll")]
        static extern int RF_ISO14443A_readval(int iBlock, byte[] pszValue);

        //开关天线
        [DllImport("DeviceAPI.dll")]
        static extern int RF_ModeSwitch(int iMode);    // 对应的iMode = 0,相当与关天线 iMode=1,相当与开天线

        //halt
        [DllImport("DeviceAPI.dll")]
        static extern int RF_ISO14443A_halt();

        //获取ATR和PCS命令——DESFire Card
        [DllImport("DeviceAPI.dll", EntryPoint = "RF_ISO14443A_DESFIRE_RatPss")]
        static extern int RF_ISO14443A_DESFIRE_RATPSS();

        //选择应用目录
        [DllImport("DeviceAPI.dll", EntryPoint = "RF_ISO14443A_DESFIRE_SelApp")]
        static extern int RF_ISO14443A_DESFIRE_SELAPP(byte[] appNo);

        //基于des卡密码的验证
        [DllImport("DeviceAPI.dll", EntryPoint = "RF_ISO14443A_DESFIRE_Auth")]
        static extern int RF_ISO14443A_DESFIRE_AUTH(int keyNo, byte[] pwdData, int pwdLen);

        //基于des卡修改密码
        [DllImport("DeviceAPI.dll")]
        static extern int RF_ISO14443A_DESFIRE_ChangeKey(int keyNo, byte[] pwdData, int pwdLen);

        //ultralight卡写固定4字节
        [DllImport("DeviceAPI.dll")]
        static extern int RF_ISO14443A_ul_write(int iBlock, byte[] pszData, int iLenData);

        /// <summary>
        /// Fills a length-prefixed buffer: byte 0 holds the text length and the ASCII text starts
        /// at byte 1, as GetHardware_version and Hardware_version read it.
        /// </summary>
        [DllImport("DeviceAPI.dll")]
        public extern static int HardwareVersion_Ex(byte[] pszData);

        //防碰撞ultralight——获取ultralight卡的卡号
        [DllImport("DeviceAPI.dll")]
        public extern static int RF_ISO14443A_ul_anticoll(byte[] pszData);

        //获取应用目录——desfire
        [DllImport("DeviceAPI.dll", EntryPoint = "RF_ISO14443A_DESFIRE_GetApps")]
        public extern static int RF_ISO14443A_DESFIRE_GETAPPS(byte[] appNums, byte[] appBuf);

        //删除应用目录
        [DllImport("DeviceAPI.dll", EntryPoint = "RF_ISO14443A_DESFIRE_DelApp")]
        public extern static int RF_ISO14443A_DESFIRE_DELAPP(byte[] appNums);

        //添加应用目录
        [DllImport("DeviceAPI.dll", EntryPoint = "RF_ISO14443A_DESFIRE_AddApp")]
        public extern static int RF_ISO14443A_DESFIRE_ADDAPP(byte[] appIds, byte commSetting, byte fileNums);

        //获取卡版本信息
        [DllImport("DeviceAPI.dll")]
        public extern static int RF_ISO14443A_DESFIRE_GetPiccInfo(byte[] visonBuf);

        //获取文件文件信息
        [DllImport("DeviceAPI.dll")]
        public extern static int RF_ISO14443A_DESFIRE_GetFileIds(byte[] fileNums, byte[] fileIds);

        //添加标准文件
        [DllImport("DeviceAPI.dll")]
        public extern static int RF_ISO14443A_DESFIRE_AddStdFile(byte FileNo, byte CommSet, byte[] AccessRight, UInt32 FileSize);

        //删除文件
        [DllImport("DeviceAPI.dll")]
        public extern static int RF_ISO14443A_DESFIRE_DelFile(byte FileNo);

        //获取文件属性
        [DllImport("DeviceAPI.dll")]
        public extern static int RF_ISO14443A_DESFIRE_GetFileSetting(byte FileNo, byte[] FileAttriBuf);

        //读取标准文件
        [DllImport("DeviceAPI.dll")]
        static extern int RF_ISO14443A_DESFIRE_ReadStdFile(byte FileNo, int OffSet, int DataSize, byte[] DataBuf);

        //写标准文件
        [DllImport("DeviceAPI.dll")]
        static extern int RF_ISO14443A_DESFIRE_WriteStdFile(byte FileNo, int OffSet, int DataSize, byte[] DataBuf);

        //COS指令 CPU卡
        [DllImport("DeviceAPI.dll")]
        public extern static int RF_ISO14443A_cpu_command(byte[] pszCOS, int iLenCOS, byte[] pszData);

        //COS指令，无列数0x08
        [DllImport("DeviceAPI.dll", EntryPoint = "RF_ISO14443A_cpu_command_Ex")]
        public extern static int RF_ISO14443A_cpu_command_EX(byte[] pszCOS, int iLenCOS, byte[] pszData);

        //CPU 卡调用往动 ATR /2重启动
        [DllImport("DeviceAPI.dll")]
        public extern static int RF_ISO14443A_cpu_rats(byte[] pszData);

        //CPU 卡调用往动 ATR /2重启动
        [DllImport("DeviceAPI.dll")]
        public extern static int RF_ISO14443B_cpu_reset(byte[] pszData);

        /// <summary>
        /// Called by VerifySector with the key type as the mode, the sector, that sector's first
        /// absolute block and a 6-byte key.
        /// </summary>
        [DllImport("DeviceAPI.dll")]
        static extern int RF_ISO14443A_authentication_Ex(int iMode, int iSector, int iBlock, byte[] pszKey, int iLenKey);

        [DllImport("DeviceAPI.dll")]
        public extern static int RF_ISO14443B_cpu_command(byte[] pszCOS, int iLenCOS, byte[] pszData);

        //获取des卡的权限
        [DllImport("DeviceAPI.dll")]
        public extern static int RF_ISO14443A_DESFIRE_GetKeySetting(byte[] KeySetting, byte[] KeyNums);

        //修改des卡的权限
        [DllImport("DeviceAPI.dll", EntryPoint = "RF_ISO14443A_DESFIRE_ChangeKeySetting")]
        public extern static int ISO14443A_Desfire_ChangeKeySetting(byte KeySetting);

        //修改DES卡文件权限
        [DllImport("DeviceAPI.dll")]
        static extern int RF_ISO14443A_DESFIRE_ChangeFileSetting(byte FileNo, byte CommSet, byte[] AccessRights);

        //添加value文件
        [DllImport("DeviceAPI.dll")]
        static extern int RF_ISO14443A_DESFIRE_AddValueFile(byte FileNo, byte CommSet, byte[] AccessRights, int MinValue, int MaxValue, int InitValue);

        //格式话卡片,只有主应用存在，且权限打开时才能执行
        [DllImport("DeviceAPI.dll")]
        static extern int RF_ISO14443A_DESFIRE_FormatCard();

        //获取Value文件
        [DllImport("DeviceAPI.dll")]
        static extern int RF_ISO14443A_DESFIRE_GetValueFile(byte FileNo, int[] Value);

        //加值
        [DllImport("DeviceAPI.dll")]
        static extern int RF_ISO14443A_DESFIRE_CreditValueFile(byte FileNo, int CreValue);

        //扣值
        [DllImport("DeviceAPI.dll")]
        static extern int RF_ISO14443A_DESFIRE_DebitValueFile(byte FileNo, int DeValue);

        //获取rf模块版本
        [DllImport("DeviceAPI.dll")]
        static extern int RF_ISO14443A_DESFIRE_Cpysel(byte cpyType);
        #endregion

        #region 自定义数据结构
        //文件属性
        public enum desfireFileType
        {
            /// <summary>
            /// GetFileProperty sets the first five members from type codes 0x00 to 0x04 in byte 0
            /// of the file-settings reply. GetFileID sets Unknown before each lookup so it can tell
            /// when no code matched.
            /// </summary>
            StandardDataFile,
            BackupDataFile,
            ValueFile,
            LinearRecordFile,
            CyclicRecordFile,
            Unknown
        }
        public enum encryptionType
        {
            /// <summary>
            /// GetFileProperty sets Transparent for communication byte 0x00 and DES for 0x03. Any
            /// other byte, 0x01 included, leaves the field as it was.
            /// </summary>
            Transparent,
            DES,
            Unknown
        }
        /// <summary>
        /// GetFileProperty fills this. Each permission string is a single hex digit taken from one
        /// nibble of the access-rights bytes. FileSize is set only for standard and backup files,
        /// and MinValue and MaxValue only for value files.
        /// </summary>
        public struct fileProperty
        {
            public desfireFileType fileType;
            public UInt32 FileSize;
            public encryptionType encryption;
            public String ReadPermissions;
            public String WritePermissions;
            public String ReadWritePermissions;
            public String Updata;
            public Int32 MinValue;
            public Int32 MaxValue;
            public Int32 InitValue;

        }
        public enum tagType
        {
            /// <summary>
            /// GetTagID0 assigns Ultra_light, S50, S70, Mifare_DESFire, Mifare_Pro, Mifare_ProX,
            /// Mifare_plus and Unknow from the ATQA bytes and SAK of the request reply. It never
            /// assigns the other members.
            /// </summary>
            Ultra_light,
            S50,
            S70,
            Mifare_DESFire,
            Mifare_Pro,
            Mifare_ProX,
            Mifare_plus,    //mifare plus 4k
            Mifare_plus_4k,
            Mifare_plus_2k,
            Mifare_Mini,
            Unknow
        }

        #endregion
 
        /// <summary>
        /// 获取desfire文件属性
        /// </summary>
        /// <param name="FileIdS">文件编号，16进制字符</param>
        /// <param name="_fileProperty">返回的参数</param>
        /// <returns>bool</returns>
        public static bool GetFileProperty(String FileIdS, ref fileProperty _fileProperty)
        {
            // The id is parsed as hex, so "0A" gives file 10. Text that is not hex throws
            // FormatException, and this method does not catch it.
            byte FileNo = Convert.ToByte(FileIdS, 16);
            // Holds the raw file-settings reply: type in byte 0, communication setting in byte 1,
            // access rights in bytes 2 and 3, then type-specific fields from byte 4 on.
            byte[] FileAttriBuf = new byte[17];
            byte[] _size = new byte[4];

            // When the native call fails, the method returns false before reading the buffer, so
            // the caller's struct stays untouched.
            bool result = getFileSetting(FileNo, FileAttriBuf);

            if (result == true)
            {
                // These checks do not reset fileType first. A type byte above 0x04 leaves fileType
                // with whatever the caller passed in, which is why GetFileID sets Unknown before
                // each call.
                if (FileAttriBuf[0] == 0x00)
                    _fileProperty.fileType = desfireFileType.StandardDataFile;

                if (FileAttriBuf[0] == 0x01)
                    _fileProperty.fileType = desfireFileType.BackupDataFile;
                if (FileAttriBuf[0] == 0x02)
                    _fileProperty.fileType = desfireFileType.ValueFile;
                if (FileAttriBuf[0] == 0x03)
                    _fileProperty.fileType = desfireFileType.LinearRecordFile;
                if (FileAttriBuf[0] == 0x04)
                    _fileProperty.fileType = desfireFileType.CyclicRecordFile;


                if (FileAttriBuf[1] == 0x00)
                    _fileProperty.encryption = encryptionType.Transparent;
                if (FileAttriBuf[1] == 0x03)
                    _fileProperty.encryption = encryptionType.DES;

                // Each access-rights byte is formatted as two hex digits and split into nibbles.
                // If byte 2 is 0x1E, ReadWritePermissions becomes "1" and Updata becomes "E". If
                // byte 3 is 0x23, ReadPermissions becomes "2" and WritePermissions becomes "3".
                String AccessRights = FileAttriBuf[2].ToString("X2");
                String AccessRig = FileAttriBuf[3].ToString("X2");
                _fileProperty.ReadWritePermissions = AccessRights.Substring(0, 1);
                _fileProperty.Updata = AccessRights.Substring(1, 1);

                _fileProperty.ReadPermissions = AccessRig.Substring(0, 1);
                _fileProperty.WritePermissions = AccessRig.Substring(1, 1);


                // Standard and backup files store a 3-byte size at bytes 4 to 6, lowest byte
                // first. The fourth byte of _size stays zero, so bytes 00 02 00 give 0x000200 =
                // 512.
                if (FileAttriBuf[0] == 0x00 || FileAttriBuf[0] == 0x01)
                {
                    _size[0] = FileAttriBuf[4];
                    _size[1] = FileAttriBuf[5];
                    _size[2] = FileAttriBuf[6];
                    UInt32 size_ = BitConverter.ToUInt32(_size, 0);
                    _fileProperty.FileSize = size_;
                }

                // Value files carry a 4-byte lower limit at bytes 4 to 7 and a 4-byte upper limit
                // at bytes 8 to 11. Each is decoded by BitConverter as a signed int. Record files
                // skip both size branches.
                if (FileAttriBuf[0] == 0x02)
                {
                    byte[] _sizeMin = new byte[4];
                    _sizeMin[0] = FileAttriBuf[4];
                    _sizeMin[1] = FileAttriBuf[5];
                    _sizeMin[2] = FileAttriBuf[6];
                    _sizeMin[3] = FileAttriBuf[7];
                    _fileProperty.MinValue = BitConverter.ToInt32(_sizeMin, 0);

                    byte[] _sizeMax = new byte[4];
                    _sizeMax[0] = FileAttriBuf[8];
                    _sizeMax[1] = FileAttriBuf[9];
                    _sizeMax[2] = FileAttriBuf[10];
                    _sizeMax[3] = FileAttriBuf[11];
                    _fileProperty.MaxValue = BitConverter.ToInt32(_sizeMax, 0);


                }

                // Returns true whenever the native call succeeded, even when the type or
                // encryption byte matched none of the known codes.
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 获取指定类型的desfire文件编号
        /// </summary>
        /// <param name="type">1:双向文件，2：value文件</param>
        /// <returns>文件编号记录</returns>
        public static System.Collections.Generic.List<string> GetFileID(int type)
        {
            // getFileIds writes the file count into FileNum[0] and one byte per file id into
            // FileIds.
            byte[] FileNum = new byte[1];
            byte[] FileIds = new byte[60];
            bool result;
            System.Collections.Generic.List<string> _listID = new System.Collections.Generic.List<string>();

            result = getFileIds(FileNum, FileIds);
            if (result == true)
            {
                // The id bytes become one hex string with two characters per id. For ids 01 and
                // 0A, strIds starts with "010A", and Substring(i * 2, 2) takes "01" and then "0A"
                // back out.
                String strIds = BitConverter.ToString(FileIds, 0, FileIds.Length).Replace("-", "");
                String fileId = "";
                fileProperty _fileProperty = new fileProperty();
                for (int i = 0; i < FileNum[0]; i++)
                {
                    fileId = strIds.Substring(i * 2, 2);
                    // Reset before every lookup. Otherwise a file whose type byte matches no known
                    // code would take the type left over from the previous file and could be added
                    // wrongly.
                    _fileProperty.fileType = desfireFileType.Unknown;
                    // A file whose settings cannot be read is skipped and not reported.
                    if (GetFileProperty(fileId, ref _fileProperty))
                    {
                        // Type 1 collects standard and backup data files and type 2 collects value
                        // files. Any other type value returns an empty list.
                        if (type == 1)
                        {
                            if (_fileProperty.fileType == desfireFileType.StandardDataFile || _fileProperty.fileType == desfireFileType.BackupDataFile)
                            {
                                _listID.Add(fileId);
                            }
                        }
                        else if (type == 2)
                        {
                            if (_fileProperty.fileType == desfireFileType.ValueFile)
                            {
                                _listID.Add(fileId);
                            }
                        }
                    }

                }

            }

            // When the file-id query fails, the list is returned empty, just as when no file
            // matches.
            return _listID;
        }
 

        /// <summary>
        /// 获取没有使用到的文件编号
        /// </summary>
        /// <returns></returns>
        public static System.Collections.Generic.List<string> GetFileNo()
        {
            byte[] FileNum = new byte[1];
            byte[] FileIds = new byte[60];

            // The candidates are the sixteen file numbers 00 to 0F, written as upper-case
            // two-digit hex so they compare directly with the strings made from the card's id
            // bytes.
            List<string> _listAll = new List<string>();
            _listAll.Add("00");
            _listAll.Add("01");
            _listAll.Add("02");
            _listAll.Add("03");
            _listAll.Add("04");
            _listAll.Add("05");
            _listAll.Add("06");
            _listAll.Add("07");
            _listAll.Add("08");
            _listAll.Add("09");
            _listAll.Add("0A");
            _listAll.Add("0B");
            _listAll.Add("0C");
            _listAll.Add("0D");
            _listAll.Add("0E");
            _listAll.Add("0F");


            bool result;
            // If the card lists no files, every candidate is returned. If the query fails, the
            // full candidate list is returned as well, so callers cannot tell a failure from an
            // empty application.
            result = getFileIds(FileNum, FileIds);
            if (result == true)
            {
                String strIds = BitConverter.ToString(FileIds, 0, FileIds.Length).Replace("-", "");
                String fileId = "";
                List<String> _listID = new List<string>();
                // Builds the card's used ids as hex strings, in the same format as the candidates.
                for (int i = 0; i < FileNum[0]; i++)
                {
                    fileId = strIds.Substring(i * 2, 2);
                    _listID.Add(fileId);
                }
                bool isexist = false;
                List<String> _listNoUse = new List<string>();
                // Keeps the candidates that do not appear among the used ids, in ascending order.
                // If the card uses 00 and 03, the result has the other 14 numbers, starting "01",
                // "02", "04".
                for (int i = 0; i < _listAll.Count; i++)
                {
                    isexist = false;
                    for (int j = 0; j < _listID.Count; j++)
                    {
                        if (_listAll[i] == _listID[j])
                        {
                            isexist = true;
                            break;
                        }

                    }
                    if (!isexist)
                        _listNoUse.Add(_listAll[i]);
                }
                return _listNoUse;
            }

            return _listAll;
        }
        /// <summary>
        /// 获取Value文件
        /// </summary>
        /// <param name="FileNo">文件编号</param>
        /// <param name="Value">value值</param>
        /// <returns>bool</returns>
        public static bool GetValueFile(byte FileNo, int[] Value)
        {
            // The native call writes the file's value into Value[0], so the caller must pass an
            // array with at least one element. Any non-zero native status becomes false, and the
            // error code is dropped.
            int result = RF_ISO14443A_DESFIRE_GetValueFile(FileNo, Value);
            if (result == 0x00)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 增加值
        /// </summary>
        /// <param name="FileNo">文件编号</param>
        /// <param name="CreValue">值</param>
        /// <returns>bool</returns>
        public static bool CreditValueFile(byte FileNo, int CreValue)
        {
            // The amount goes to the native call unchanged. Any non-zero status becomes false.
            int result = RF_ISO14443A_DESFIRE_CreditValueFile(FileNo, CreValue);
            if (result == 0x00)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 扣值
        /// </summary>
        /// <param name="FileNo">文件编号</param>
        /// <param name="DeValue">值</param>
        /// <returns>bool</returns>
        public static bool DebitValueFile(byte FileNo, int DeValue)
        {
            // The amount goes to the native call unchanged. Any non-zero status becomes false.
            int result = RF_ISO14443A_DESFIRE_DebitValueFile(FileNo, DeValue);
            if (result == 0x00)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 修改文件权限
        /// </summary>
        /// <param name="FileNo">文件编号</param>
        /// <param name="CommSet">通讯模式：0x00,0x01,0x03</param>
        /// <param name="AccessRights">权限</param>
        /// <returns></returns>
        public static bool ChangeFileSetting(byte FileNo, byte CommSet, byte[] AccessRights)
        {
            // AccessRights goes to the native call as given. GetFileProperty reads the same
            // two-byte layout from a file's settings.
            int result = RF_ISO14443A_DESFIRE_ChangeFileSetting(FileNo, CommSet, AccessRights);
            if (result == 0x00)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 添加Value文件
        /// </summary>
        /// <param name="FileNo">文件编号</param>
        /// <param name="CommSet">通讯模式0x00,0x01,0x03</param>
        /// <param name="AccessRights">权限</param>
        /// <param name="MinValue"></param>
        /// <param name="MaxValue"></param>
        /// <param name="InitValue"></param>
        /// <returns>bool</returns>
        public static bool AddValueFile(byte FileNo, byte CommSet, byte[] AccessRights, int MinValue, int MaxValue, int InitValue)
        {
            // Min, max and initial value go straight to the native call. Any non-zero status
            // becomes false.
            int result = RF_ISO14443A_DESFIRE_AddValueFile(FileNo, CommSet, AccessRights, MinValue, MaxValue, InitValue);
            if (result == 0x00)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 读取标准文件或备份文件
        /// </summary>
        /// <param name="FileNo">文件编号</param>
        /// <param name="OffSet">偏移量</param>
        /// <param name="DataSize">长度</param>
        /// <param name="DataBuf">数据</param>
        /// <returns>bool</returns>
        public static bool ReadStdFile(byte FileNo, int OffSet, int DataSize, ref byte[] DataBuf)
        {
            // The native call fills the caller's array in place and the reference is never
            // replaced, so the array has to exist before the call.
            int result = RF_ISO14443A_DESFIRE_ReadStdFile(FileNo, OffSet, DataSize, DataBuf);
            if (result == 0x00)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 写标文件或备份文件
        /// </summary>
        /// <param name="FileNo">文件编号</param>
        /// <param name="OffSet">偏移量</param>
        /// <param name="DataSize">长度</param>
        /// <param name="DataBuf">数据</param>
        /// <returns>bool</returns>
        public static bool WriteStdFile(byte FileNo, int OffSet, int DataSize, byte[] DataBuf)
        {
            // DataSize is passed as given and is not checked against DataBuf.Length.
            int result = RF_ISO14443A_DESFIRE_WriteStdFile(FileNo, OffSet, DataSize, DataBuf);
            if (result == 0x00)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 初始化端口，在设备连接时一定要先打开本API后才可以使用模块的其它功能
        /// </summary>
        /// <returns>bool</returns>
        public static bool InitModule()
        {

            // Only the result of the init call is returned. The mode-switch call that follows runs
            // whether or not init succeeded, and its status is discarded.
            bool result = RF_ISO14443A_init();
            RF_ModeSwitch(0);

            return result;

        }


        /// <summary>
        /// 释放模块资源，不需要使用模块时使用本API
        /// </summary>
        /// <returns></returns>
        public static bool freeMode()
        {
            // Returns the native result directly, with no status conversion.
            return RF_ISO14443A_free();
        }

        /// <summary>
        /// 获取M1数据
        /// </summary>
        /// <param name="dataToWrite">字符串</param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool M1_GetBlockData(string dataToWrite, out byte[] data)
        {
            try
            {
                // The input is read as hex for exactly one 16-byte MIFARE block, so it is first
                // made exactly 32 characters long.
                data = new byte[16];
                string[] strdata = new string[16];
                int nstrlen = dataToWrite.Length;
                // Longer input keeps only its last 32 characters, so leading digits are dropped.
                if (nstrlen > 32)
                {
                    dataToWrite = dataToWrite.Substring(nstrlen - 32, 32);
                }
                // Shorter input is padded with zeros on the left. "1A2B" becomes 28 zeros followed
                // by "1A2B", which gives bytes 0 to 13 equal to 0x00, byte 14 equal to 0x1A and
                // byte 15 equal to 0x2B.
                if (nstrlen < 32)
                {
                    for (int i = nstrlen; i < 32; i++)
                    {
                        dataToWrite = '0' + dataToWrite;
                    }
                }
                // Each pair of characters becomes one byte. A non-hex pair throws FormatException,
                // and the catch below handles it.
                for (int i = 0; i < 16; i++)
                {
                    strdata[i] = dataToWrite.Substring(2 * i, 2);
                    data[i] = System.Convert.ToByte(strdata[i], 16);
                }
                return true;


            }


            catch (Exception EX)
            {
                // On failure, including null input, data is a 4-byte zero array rather than 16
                // bytes, so callers should check the return value before using its length.
                byte[] bytTemp = { 0x00, 0x00, 0x00, 0x00 };
                data = bytTemp;
                return false;
            }

        }

        /// <summary>
        /// 获取卡中的序列号信息
        /// </summary>
        /// <param name="UID">输出卡号</param>
        /// <returns>bool 成功返回true</returns>
        public static bool GetID(ref byte[] UID)
        {
            byte[] getcard1 = new byte[20];

            // Reply layout as read here: byte 3 holds the UID length and the UID starts at byte 4.
            int result = RF_ISO14443A_request_Ex(1, getcard1);
            // The length check keeps the copy inside the 20-byte reply: a length of at most 16
            // means bytes 4 to 19 at most.
            if (result == 0x00 && getcard1[3] <= getcard1.Length - 4)
            {
                UID = new byte[getcard1[3]];
                for (int i = 0; i < UID.Length; i++)
                {
                    UID[i] = getcard1[i + 4];
                }

                return true;
            }
            else
            {
                // On failure UID becomes a 1-byte array, not null, so the bool result is the only
                // reliable signal.
                UID = new byte[1];
                return false;
            }


        }

        /// <summary>
        /// 读取卡中的序列号信息
        /// </summary>
        /// <param name="UID">输出卡号</param>
        /// <param name="type">输出卡类型</param>
        /// <returns>bool 成功返回true</returns>
        public static bool GetTagID0(ref byte[] UID, ref tagType type)
        {
            // Reply layout as read here: bytes 1 and 2 are the ATQA, byte 3 is the UID length, the
            // UID starts at byte 4, and byte 0 is used as the index of the trailing byte treated
            // as SAK.
            byte[] getcard0 = new byte[20];
            int nRet = RF_ISO14443A_request_Ex(0x01, getcard0);

            // Checking byte 0 against the buffer length keeps getcard0[getcard0[0]] inside the
            // 20-byte buffer.
            if (nRet == 0x00 && getcard0[0] < getcard0.Length)
            {
                type = tagType.Unknow;
                //对于ultralight,最高位是1
                if (getcard0[1] == 0x44 && getcard0[2] == 0x00)
                {
                    // An ATQA of 0x44 0x00 with SAK 0x00 marks an Ultralight card. Its UID is
                    // sized at 7 bytes here and read again through anticollision further down.
                    byte sak0_1 = getcard0[getcard0[0]];
                    if (sak0_1 == 0x00)
                    {
                        type = tagType.Ultra_light;
                        UID = new byte[7];
                    }
                }
                // Unless the first check marked the card as Ultralight, the UID length comes from
                // byte 3 and must be between 1 and 9. The type is reset at the start of this call,
                // so the value the caller passes in does not affect this branch.
                if (type != tagType.Ultra_light)
                {
                    //读取序列号的长度
                    byte cardIdLen = getcard0[3];
                    // A zero UID length or one above 9 returns false. The type has already been
                    // reset to Unknow and is left there.
                    if (cardIdLen == 0x00) { return false; }
                    UID = new byte[getcard0[3]];
                    if (UID.Length > 9) return false;
                }
                // With UID capped at 9 bytes, the copy reads at most bytes 4 to 12 of the reply.
                for (int i = 0; i < UID.Length; i++)
                {
                    UID[i] = getcard0[i + 4];
                }


                // The type is decided from the ATQA pair, and SAK only separates the two 0x44 0x00
                // cases.
                if (getcard0[1] == 0x44 && getcard0[2] == 0x00)
                {
                    byte sak0_1 = getcard0[getcard0[0]];
                    if (sak0_1 == 0x00)
                    {
                        type = tagType.Ultra_light;
                        byte[] bytResult = new byte[20];
                        // For Ultralight, the UID is replaced by the anticollision result: byte 0
                        // must be 7, and bytes 1 to 7 are the UID. If anticollision fails, UID
                        // keeps the 7 bytes copied from the request reply.
                        int nResult = RF_ISO14443A_ul_anticoll(bytResult);
                        if (nResult == 0x00)
                        {
                            if (bytResult[0] != 0x07)
                            {
                                // A reply length other than 7 leaves a 1-byte UID, yet the method
                                // still returns true with type Ultra_light.
                                UID = new byte[1];
                            }
                            else
                            {
                                UID = new byte[7];
                                for (int i = 0; i < 7; i++)
                                {
                                    UID[i] = bytResult[i + 1];
                                }
                            }
                        }




                    }
                    else
                    {
                        // The same 0x44 0x00 ATQA with a non-zero SAK is reported as Mifare_plus.
                        type = tagType.Mifare_plus;

                    }
                }
                else if (getcard0[1] == 0x04 && getcard0[2] == 0x00)
                {
                    // ATQA 0x04 0x00 is reported as S50. The ATQA matched against 0x04 0x03
                    // further down is reported as Mifare_ProX.
                    type = tagType.S50;
 

                }
                else if (getcard0[1] == 0x02 && getcard0[2] == 0x00)
                {
                    type = tagType.S70;
 
                }
                else if (getcard0[1] == 0x44 && getcard0[2] == 0x03)
                {
                    type = tagType.Mifare_DESFire;
 
                }
                else if (getcard0[1] == 0x08 && getcard0[2] == 0x00)
                {
                    type = tagType.Mifare_Pro;
 
                }
                else if (getcard0[1] == 0x04 && getcard0[2] == 0x03)
                {
                    type = tagType.Mifare_ProX;
 
                }
                else
                {
                    type = tagType.Unknow;
 

                }


                // Any card that answered with a usable UID length returns true, even when the type
                // stays Unknow.
                return true;
            }
            else
            {
                // On failure both outputs are overwritten: a 1-byte UID and type Unknow.
                UID = new byte[1];
                type = tagType.Unknow;
                return false;
            }



        }

        /// <summary>
        /// 获取desfire,cpu卡的ATR和PCS消息
        /// </summary>
        /// <returns></returns>
        public static bool RatsAndPss()
        {
            byte[] card10 = new byte[20];
            // Only the status of the native call is used. The local buffer above is never passed
            // to it.
            int result = RF_ISO14443A_DESFIRE_RATPSS();
            if (result == 0x00)
            {

                return true;
            }
            else
            {

                return false;
            }


        }
   
        /// <summary>
        /// 选择应用
        /// </summary>
        /// <param name="appNo">应用编号，初始为0x00</param>
        /// <returns></returns>
        public static bool selectApp(byte[] appNo)
        {
            // appNo goes to the native call as given, and the call's result decides success.
            int result = RF_ISO14443A_DESFIRE_SELAPP(appNo);
            if (result == 0x00)
                return true;
            else
                return false;
        }
 

        /// <summary>
        /// 基于DES卡的验证密码
        /// </summary>
        /// <param name="keyNo">key的编号0x00~0x0D</param>
        /// <param name="pwdData">输入密码</param>
        /// <param name="pwdLen">输入密码长度</param>
        /// <returns></returns>
        public static bool VerifyDesPiccPsw(int keyNo, byte[] pwdData, int pwdLen)
        {
            // pwdLen is passed separately from pwdData and is not checked against the array
            // length.
            int result = RF_ISO14443A_DESFIRE_AUTH(keyNo, pwdData, pwdLen);
            if (result == 0x00)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 修改DES卡的密码
        /// </summary>
        /// <param name="keyNo">key的编号0x00~0x0D</param>
        /// <param name="pwdData">输入密码</param>
        /// <param name="pwdLen">输入密码长度</param>
        /// <returns></returns>
        public static bool ModifyDesPiccPsw(int keyNo, byte[] pwdData, int pwdLen)
        {
            // pwdLen is passed as given. Any non-zero status becomes false.
            int result = RF_ISO14443A_DESFIRE_ChangeKey(keyNo, pwdData, pwdLen);
            if (result == 0x00)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 获取应用目录
        /// </summary>
        /// <param name="appNums">输出应用的个数</param>
        /// <param name="appBuf">输出应用id</param>
        /// <returns></returns>
        public static bool getApps(byte[] appNums, byte[] appBuf)
        {
            // The native call writes the application count into appNums and the ids into appBuf.
            // Both arrays must be allocated by the caller.
            int result = RF_ISO14443A_DESFIRE_GETAPPS(appNums, appBuf);
            if (result == 0x00)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 删除应用目录
        /// </summary>
        /// <param name="appNums">要删除的应用的个数</param>
        /// <returns></returns>
        public static bool delApp(byte[] appNums)
        {
            // The array goes to the native call unchanged. Any non-zero status becomes false.
            int result = RF_ISO14443A_DESFIRE_DELAPP(appNums);
            if (result == 0x00)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 格式化卡片，必须是主应用目录且权限允许格式化才能执行
        /// </summary>
        /// <returns></returns>
        public static bool formatCard()
        {
            // Any non-zero status, including a refusal by the card, becomes false.
            int result = RF_ISO14443A_DESFIRE_FormatCard();
            if (result == 0x00)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 添加应用目录
        /// </summary>
        /// <param name="appIds">应用的id，三个字节，高位在前，低位在后</param>
        /// <param name="CommSetting">表示操作文件时的指令方式：0x00，0x01，0x02</param>
        /// <param name="FileNums">表示最多包含的文件数，最大为0x0F</param>
        /// <returns></returns>
        public static bool addApp(byte[] appIds, byte CommSetting, byte FileNums)
        {
            // appIds goes to the native call as given. Its three-byte high-first order is the
            // caller's job.
            int result = RF_ISO14443A_DESFIRE_ADDAPP(appIds, CommSetting, FileNums);
            if (result == 0x00)
                return true;
            else
                return false;
        }

       
        /// <summary>
        /// 获取应用中所含的文件
        /// </summary>
        /// <param name="FileNums">文件的个数</param>
        /// <param name="fileIds">文件序列号</param>
        /// <returns></returns>
        public static bool getFileIds(byte[] FileNums, byte[] fileIds)
        {
            // GetFileID and GetFileNo use this and read the count from FileNums[0] and one id per
            // byte from fileIds.
            int result = RF_ISO14443A_DESFIRE_GetFileIds(FileNums, fileIds);
            if (result == 0x00)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 获取文件属性
        /// </summary>
        /// <param name="FileNums">文件序列号，2位</param>
        /// <param name="FileAttriBuf">文件属性</param>
        /// <returns></returns>
        public static bool getFileSetting(byte FileNums, byte[] FileAttriBuf)
        {
            // GetFileProperty calls this with a 17-byte buffer.
            int result = RF_ISO14443A_DESFIRE_GetFileSetting(FileNums, FileAttriBuf);
            if (result == 0x00)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 获取所有ic卡的应用目录
        /// </summary>
        /// <param name="appIds"></param>
        /// <returns></returns>
        public static bool getPiccInfo(byte[] appIds)
        {
            // Fills the caller's buffer. Any non-zero status becomes false.
            int result = RF_ISO14443A_DESFIRE_GetPiccInfo(appIds);
            if (result == 0x00)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 添加标准文件或备份文件
        /// </summary>
        /// <param name="FileNo">文件编号0x00~0x0F</param>
        /// <param name="CommSet">通讯模式0x00,0x01,0x03</param>
        /// <param name="AccessRight">权限</param>
        /// <param name="FileSize">文件大小</param>
        /// <returns></returns>
        public static bool addStdFile(byte FileNo, byte CommSet, byte[] AccessRight, UInt32 FileSize)
        {
            // The size goes to the native call as given. GetFileProperty later reads it back as 3
            // bytes.
            int result = RF_ISO14443A_DESFIRE_AddStdFile(FileNo, CommSet, AccessRight, FileSize);
            if (result == 0x00)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="FileNo">文件编号</param>
        /// <returns></returns>
        public static bool delFile(byte FileNo)
        {
            // Any non-zero status becomes false.
            int result = RF_ISO14443A_DESFIRE_DelFile(FileNo);
            if (result == 0x00)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 验证密码
        /// </summary>
        /// <param name="sector">扇区</param>
        /// <param name="key">密码,16进制字符</param>
        /// <param name="keyType">密码类型</param>
        /// <returns></returns>
        public static bool VerifySector(int sector, string key, KeyType keyType)
        {
            // Same sector-to-block mapping as M1_WriteData and M1_ReadData: sector 5 starts at
            // block 20 and sector 33 at block 128 + 16 = 144. Unlike those methods, this one does
            // not check the sector range.
            int nAddBlock = 0;
            if (sector > 31 && sector < 40)
            {
                nAddBlock = 128 + (sector - 32) * 16;
            }
            else
                nAddBlock = sector * 4;
            // Every key is sent as 6 bytes. A shorter hex key leaves the trailing bytes zero, and
            // anything after 12 characters is ignored.
            byte[] byteaddBlock = new byte[6];

            try
            {
                for (int i = 0; i < byteaddBlock.Length; i++)
                {

                    // Stops at the last complete pair. "A1B" fills only byte 0 with 0xA1, and a
                    // null key or non-hex pair throws and returns false.
                    if (2 * i + 2 > key.Length)
                    {

                        break;
                    }

                    byteaddBlock[i] = System.Convert.ToByte(key.Substring(2 * i, 2), 16);
                }
            }
            catch (Exception ex)
            {
                return false;
            }

            // Both the sector number and the absolute first block of the sector go to the native
            // call.
            int result = RF_ISO14443A_authentication_Ex((int)keyType, sector, nAddBlock, byteaddBlock, 6);
            if (result == 0)
            {
                return true;
            }
            else
                return false;

        }

        /// <summary>
        /// 向某一块数据写入值
        /// </summary>
        /// <param name="sector">扇区</param>
        /// <param name="block">块</param>
        /// <param name="dataW">数据</param>
        /// <returns>bool</returns>
        public static bool M1_WriteData(int sector, int block, byte[] dataW)
        {

            if (sector < 0 || sector > 39)
            {
                return false;
            }
            else
            {
                int nAddBlock = 0;
                // At most 16 bytes are used. The zero-filled 16-byte buffer pads shorter input, so
                // every write sends a full block.
                int dataWLen = dataW.Length > 16 ? 16 : dataW.Length;

                byte[] dataW1 = new Byte[16];

                for (int i = 0; i < 16; i++)
                {
                    dataW1[i] = 0x00;
                }

                for (int i = 0; i < dataWLen; i++)
                {
                    dataW1[i] = dataW[i];
                }

                // This is the same sector-to-block mapping as in VerifySector: sectors 32 to 39
                // use 16 blocks from block 128, and the others use 4 blocks each. Sectors above 39
                // are refused by the range check.
                if (sector > 31 && sector < 40)
                {
                    nAddBlock = 128 + (sector - 32) * 16;
                }
                else
                {
                    nAddBlock = sector * 4;
                }

                // block is added to the sector's first block without a bounds check. Sector 33
                // with block 2 writes absolute block 146.
                int ret = RF_ISO14443A_write(nAddBlock + block, dataW1, dataW1.Length);

                if (ret == 0)
                    return true;
                else
                    return false;

            }

        }

        /// <summary>
        /// 读取某一块数据
        /// </summary>
        /// <param name="sector">扇区</param>
        /// <param name="block">块</param>
        /// <param name="dataInBlock">数据</param>
        /// <returns>bool</returns>
        public static bool M1_ReadData(int sector, int block, ref byte[] dataInBlock)
        {

            if (sector < 0 || sector > 39)
            {
                return false;
            }
            else
            {


                int nAddBlock = 0;
                if (sector > 31 && sector < 40)
                {
                    nAddBlock = 128 + (sector - 32) * 16;
                }
                else
                {
                    nAddBlock = sector * 4;
                }

                // Reply layout as read here: byte 0 is the data length and the data starts at byte
                // 1. The length check keeps the copy inside the 20-byte buffer.
                byte[] databuf = new byte[20];
                int nReadRet = RF_ISO14443A_read(nAddBlock + block, databuf);

                if (nReadRet == 0 && databuf[0] < databuf.Length)
                {
                    // The returned array takes its length from byte 0 and not from the usual
                    // 16-byte block size.
                    dataInBlock = new byte[databuf[0]];
                    for (int i = 0; i < dataInBlock.Length; i++)
                    {
                        dataInBlock[i] = databuf[i + 1];
                    }
                    return true;
                }
                else
                {
                    // On failure, dataInBlock becomes a 1-byte array, so callers should check the
                    // return value.
                    dataInBlock = new byte[1];
                    return false;
                }

            }


        }

        /// <summary>
        /// 获取模块容器版本信息
        /// </summary>
        /// <returns>返回版本信息字符串</returns>
        public static string GetHardware_version()
        {
            try
            {

                // Byte 0 of the reply is the text length and the ASCII text follows from byte 1.
                // With a 255-byte buffer, any length byte fits.
                byte[] hard1 = new byte[255];
                int nRet = HardwareVersion_Ex(hard1);
                String version = "";
                if (nRet == 0x00)
                {

                    // Any NUL or trailing characters inside the length-prefixed text are kept as
                    // they are. Hardware_version strips them.
                    version = System.Text.Encoding.GetEncoding("ascii").GetString(hard1, 1, hard1[0]);
                }
                return version;
            }
            catch (Exception)
            {

                return "";
            }



        }

        /// <summary>
        /// rf cos命令 0x08
        /// </summary>
        /// <param name="cpyType"></param>
        public static void cpySel(byte cpyType)
        {
            // The native status is discarded, so callers get no success signal.
            RF_ISO14443A_DESFIRE_Cpysel(cpyType);
        }


        #region ul卡

        public static bool readUltData(int nBlock, ref byte[] data)
        {
            try
            {
                // Only bytes 1 to 4 of the reply are copied. Byte 0 is not read, so the result is
                // always 4 bytes on success.
                byte[] byRecv = new byte[20];
                int nReadRet = RF_ISO14443A_read(nBlock, byRecv);
                if (nReadRet == 0)
                {
                    data = new byte[4];
                    for (int i = 0; i < data.Length; i++)
                    {
                        data[i] = byRecv[i + 1];
                    }
                    return true;
                }
                else
                {
                    // When the catch below runs, data is not assigned and keeps whatever the
                    // caller passed in. A failed native read instead replaces it with a 1-byte
                    // array.
                    data = new byte[1];
                    return false;
                }

            }

            catch (Exception EX)
            {

                return false;
            }
        }

        public static bool getUltData(string dataToWrite, out byte[] data)
        {

            try
            {
                // Same hex conversion as M1_GetBlockData, sized for a 4-byte Ultralight page of 8
                // hex characters.
                data = new byte[4];
                string[] strdata ={ "00", "00", "00", "00" };
                int nstrlen = dataToWrite.Length;
                // Longer input keeps its last 8 characters, so "ABCDEF0102" becomes "CDEF0102" and
                // gives bytes 0xCD 0xEF 0x01 0x02. Shorter input is padded with zeros on the left.
                if (nstrlen > 8)
                {
                    dataToWrite = dataToWrite.Substring(nstrlen - 8, 8);
                }
                if (nstrlen < 8)
                {
                    for (int i = nstrlen; i < 8; i++)
                    {
                        dataToWrite = '0' + dataToWrite;
                    }
                }
                for (int i = 0; i < 4; i++)
                {
                    strdata[i] = dataToWrite.Substring(2 * i, 2);
                    data[i] = System.Convert.ToByte(strdata[i], 16);
                }
                return true;

            }


            catch (Exception EX)
            {
                // On failure, including null or non-hex input, data is four zero bytes, which is
                // the same length as a good result, so only the return value tells them apart.
                byte[] bytTemp = { 0x00, 0x00, 0x00, 0x00 };
                data = bytTemp;
                return false;
            }
        }

        public static bool data_ul_write(int nBlock, byte[] data)
        {
            // Up to 4 bytes are copied into a zero-filled buffer, and a full 4 bytes is always
            // sent. A 2-byte input writes those two bytes followed by two zeros.
            byte[] bytWrite = new byte[4];
            int nlen = (4 > data.Length) == true ? data.Length : 4;
            for (int i = 0; i < nlen; i++)
            {
                bytWrite[i] = data[i];
            }
            int nWriteRet = RF_ISO14443A_ul_write(nBlock, bytWrite, bytWrite.Length);
            if (nWriteRet == 0)
                return true;
            else
                return false;
        }
        #endregion


        /// <summary>
        /// 获取模块容器版本信息
        /// </summary>
        /// <returns>返回版本信息字符串</returns>
        public static string Hardware_version()
        {
            try
            {
                byte[] hard1 = new byte[255];
                int nRet = HardwareVersion_Ex(hard1);
                if (nRet == 0x00)
                {
                    // Same length-prefixed decoding as GetHardware_version, but NUL characters are
                    // removed and surrounding whitespace is trimmed.
                    return System.Text.Encoding.ASCII.GetString(hard1, 1, hard1[0]).Replace("\0", "").Trim();
                }
                return string.Empty;
            }
            catch (Exception exp)
            {
                // Any exception, including a length byte past the buffer, gives an empty string
                // instead of propagating.
                return string.Empty;
            }
        }

    }
}
