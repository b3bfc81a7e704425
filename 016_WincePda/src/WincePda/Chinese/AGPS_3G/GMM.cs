/*
 * Cell to position for A-GPS: asks the cell-location service for the position of the cell the
 * modem is registered in (MCC, MNC, LAC, CID) and gives back its latitude and longitude.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;

namespace GPS_AGPS
{
    public class GMM
    {
        /// <summary>
        /// 基站定位服务地址
        /// </summary>
        public static string Url = "http://" + ServerAddress.Get("www.google.com") + "/glm/mmap.ashx";

        /// <summary>
        /// 基站 { MCC, MNC, LAC, CID } 的经纬度；查不到时都为 0，返回服务的回答或错误信息
        /// </summary>
        public static string GetLatLng(string[] cell, out double lat, out double lng)
        {
            lat = 0;
            lng = 0;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url + "?mcc=" + cell[0] + "&mnc=" + cell[1] + "&lac=" + cell[2] + "&cid=" + cell[3]);
                request.Timeout = 20000;
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    string text = reader.ReadToEnd().Trim();
                    string[] pos = text.Split(',');
                    lat = double.Parse(pos[0], CultureInfo.InvariantCulture);
                    lng = double.Parse(pos[1], CultureInfo.InvariantCulture);
                    return text;
                }
            }
            catch (Exception ex)
            {
                lat = 0;
                lng = 0;
                return ex.Message;
            }
        }
    }
}
