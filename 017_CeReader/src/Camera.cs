/*
 * Wraps the native camera functions of CameraAPI.dll and builds numbered photo file names inside
 * one folder. The constructor stores the folder and creates it if it is missing. getPicName then
 * looks for the first free name for the current day, starting from the number it last returned.
 * Preview, capture and release pass straight through to the native calls.
 */
using System;
using System.IO;

namespace CeReader
{
    /// <summary>
    /// Camera 的摘要说明。
    /// </summary>
    public class Camera
    {
        private string PhotosPath;

        [System.Runtime.InteropServices.DllImport("CameraAPI.dll", EntryPoint = "Preview")]
        private static extern bool Preview(IntPtr hVideoWnd, string fileName, int resolution);
        [System.Runtime.InteropServices.DllImport("CameraAPI.dll", EntryPoint = "TakePicture")]
        private static extern bool TakePicture(string fileName);
        [System.Runtime.InteropServices.DllImport("CameraAPI.dll", EntryPoint = "StartRecording")]
        private static extern bool StartRecording();      
        [System.Runtime.InteropServices.DllImport("CameraAPI.dll", EntryPoint = "StopRecording")]
        private static extern bool StopRecording();
        [System.Runtime.InteropServices.DllImport("CameraAPI.dll", EntryPoint = "FreeCamera")]
        private static extern void FreeCamera();
       
        /// <summary>
        /// This is where the next name search starts. It only grows, so getPicName skips lower
        /// numbers even if their files are later deleted.
        /// </summary>
        private int picNumbers=1;
        public Camera(string phoPath)
        {
            
            PhotosPath = phoPath;
            creatPath(PhotosPath);
            
        }
         public  bool PreviewCamera(IntPtr hVideoWnd, int resolution)
        {
            // The native preview call always gets the fixed file name ffa.swf, so callers choose
            // only the window and resolution.
            return Preview(hVideoWnd,"ffa.swf",resolution);
        }
        public bool takepicture(string fileName)
        {
            return TakePicture(fileName);
        }
        public void Free()
        {
            FreeCamera();
        }
        public string getPicName()
        {
            string picName;
            picName = PhotosPath+"\\Image";
            string dateNow=DateTime.Now.ToString("yyyyMMdd");
            string fileName = string.Empty;
            // Names take the form path\ImageyyyyMMdd_n.jpeg. If _1 and _2 exist, it returns _3 and
            // stores 3, so calling again before that file is written returns _3 again. If every
            // number below 55555 is taken, an empty string is returned.
            for (int i = picNumbers; i < 55555; i++)
            {
                fileName = picName+ dateNow + "_"+i.ToString()+".jpeg";
                if (!File.Exists(fileName))
                {
                    picNumbers = i;
                    return fileName;
                }
            }
            return string.Empty;
        }
        private void  creatPath(string PhotosPath)
        {
 
            // A failure to create the folder is passed on to the caller.
            if (!Directory.Exists(PhotosPath))
            {
                Directory.CreateDirectory(PhotosPath);
            } 


          
        }
    }
}
