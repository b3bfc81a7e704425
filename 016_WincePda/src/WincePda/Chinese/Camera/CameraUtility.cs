/*
 * Wraps the device's native camera and flash libraries through P/Invoke and makes sure the photo
 * folder exists before any of them is used. Set-up goes through mode_init, which starts the camera
 * on a window handle and on X6 and X6C models also prepares autofocus; Camera_Preview then starts
 * the preview at a chosen resolution. The focus, capture, recording, flash and release entry
 * points are public imports that callers invoke directly.
 */
using System;
using System.Runtime.InteropServices;
namespace WincePda.Chinese.Camera
{
    #region Camera类(纯SDK接口DLL文件实现摄像头功能类)
    internal class CameraUtility
    {

        //照片保存路径
        public static string pathPhotos = "/Flash Disk/Photos";    //目录名称要保持一致，这样洋码才可以显示出来; 照片由 GDI+ 打开(不经 MONO_IOMAP), 用 / 分隔
        //摄像头  相关的方法
        [System.Runtime.InteropServices.DllImport("CameraAPI.dll")]
        private static extern Boolean Preview(IntPtr hVideoWnd, String fileName, int resolution);
        [System.Runtime.InteropServices.DllImport("CameraAPI.dll")]
        public static extern Boolean TakePicture(String fileName);
        [System.Runtime.InteropServices.DllImport("CameraAPI.dll")]
        public static extern Boolean StartRecording();
        [System.Runtime.InteropServices.DllImport("CameraAPI.dll")]
        public static extern Boolean StopRecording();
        [System.Runtime.InteropServices.DllImport("CameraAPI.dll")]
        public static extern void FreeCamera();

        /// <summary>
        /// 闪光灯控制 true:开  false 关
        /// </summary>
        /// <param name="swich"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("DeviceAPI.dll")]
        public static extern Boolean Camera_Led_Ctrl(Boolean swich);
        /// <summary>
        /// /拍照使用下面模拟过程
        /// 1.CameraInit
        /// CameraPreview
        /// 2.CameraAutoFocusInit(部分机型)
        /// CameraAutoFocusStart(部分机型)
        /// 3.TakePicture//已经实现
        /// 4.CameraUninit
        /// </summary>
        [System.Runtime.InteropServices.DllImport("CameraAPI.dll")]
        static extern bool CameraInit(IntPtr hVideoWnd);
        [System.Runtime.InteropServices.DllImport("CameraAPI.dll")]
        static extern bool CameraPreview(int resolution);
        [System.Runtime.InteropServices.DllImport("CameraAPI.dll")]
        public static extern bool CameraAutoFocusInit();
        [System.Runtime.InteropServices.DllImport("CameraAPI.dll")]
        public static extern bool CameraAutoFocusStart();
        [System.Runtime.InteropServices.DllImport("CameraAPI.dll")]
        public static extern void CameraAutoFocusDeInit();


        /// <summary>
        /// Runs once, before the first use of any static member and after pathPhotos has its
        /// initial value; CreateDirectory also creates any missing parent folders.
        /// </summary>
        static CameraUtility()
        {
            if (!System.IO.Directory.Exists(CameraUtility.pathPhotos))
            {
                System.IO.Directory.CreateDirectory(CameraUtility.pathPhotos);
            }
        }

        /// <summary>
        /// The result reflects only CameraInit; the return value of CameraAutoFocusInit is not
        /// checked, so on X6 or X6C this returns true whenever the camera itself initialised,
        /// whatever happened to autofocus.
        /// </summary>
        public static bool mode_init(IntPtr hVideoWnd)
        {
            bool bRet;
            bRet = CameraInit(hVideoWnd);
            if (PDA_Common.DeviceInfo.CurrentDeviceType == PDA_Common.DeviceInfo.DeviceType.X6
                ||
                PDA_Common.DeviceInfo.CurrentDeviceType == PDA_Common.DeviceInfo.DeviceType.X6C)
            {

                CameraAutoFocusInit();

            }
            return bRet;
        }
        /// <summary>
        /// Public route to the private CameraPreview import; the summary sequence above places it
        /// after mode_init.
        /// </summary>
        public static bool Camera_Preview(int resolution)
        {
           bool bRet = CameraPreview(resolution);
                return bRet;
        }

    }

    #endregion
}
