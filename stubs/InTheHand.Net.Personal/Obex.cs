/*
 * Stand-in for 32feet's ObexWebRequest/ObexWebResponse (OBEX object push). Not the radio: a push
 * to a device that is in range (bluetooth/devices in the tester's folder) writes the file into
 * bluetooth/obex/<address>/ there and answers OK; a device out of range fails to connect.
 */
using System;
using System.IO;
using System.Net;

namespace InTheHand.Net
{
    [Flags]
    public enum ObexStatusCode
    {
        Continue = 0x10,
        OK = 0x20,
        BadRequest = 0x40,
        NotFound = 0x44,
        ServiceUnavailable = 0x53,
        Final = 0x80,
    }

    public class ObexWebRequest : WebRequest
    {
        private readonly Uri uri;
        private byte[] body = new byte[0];

        public ObexWebRequest(Uri requestUri)
        {
            uri = requestUri;
        }

        public override Uri RequestUri
        {
            get { return uri; }
        }

        public void ReadFile(string fileName)
        {
            body = File.ReadAllBytes(fileName);
        }

        public override WebResponse GetResponse()
        {
            BluetoothAddress address = new BluetoothAddress(Convert.ToUInt64(uri.Host, 16));
            if (!Radio.InRange(address))
                throw new WebException("Connect failed.", WebExceptionStatus.ConnectFailure);
            string dir = Radio.File(Path.Combine("obex", address.ToString()));
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, Path.GetFileName(Uri.UnescapeDataString(uri.AbsolutePath))), body);
            return new ObexWebResponse(ObexStatusCode.OK | ObexStatusCode.Final);
        }
    }

    public class ObexWebResponse : WebResponse
    {
        internal ObexWebResponse(ObexStatusCode status)
        {
            StatusCode = status;
        }

        public ObexStatusCode StatusCode { get; private set; }

        public override void Close() { }
    }
}
