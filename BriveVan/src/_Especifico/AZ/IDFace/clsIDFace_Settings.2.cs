/*
 * Holds the terminal connection settings; BaseUrl yields the plain-HTTP address both service
 * clients use.
 */
namespace BriveVan._Especifico.AZ.IDFace
{
    public class clsIDFace_Settings
    {
        public string Host { get; set; }
        public int Port { get; set; } = 80;
        public string Username { get; set; }
        public string Password { get; set; }
        public double? DeviceUtcOffsetHours { get; set; }

        /// <summary>
        /// Port 80 is left out of the URL and any other port is appended, e.g. 8080 adds :8080
        /// after the host.
        /// </summary>
        public string BaseUrl => Port == 80
            ? $"http://{Host}"
            : $"http://{Host}:{Port}";
    }
}
