using System.Threading.Tasks;

namespace Data.Emailing
{
    /// <summary>
    /// This machine's place by its public IP address, through DeviceLocation.
    /// </summary>
    public static class GeoIP
    {
        /// <summary>
        /// ip, country code, country name, region code, region name, city, postcode, latitude,
        /// longitude (latitude at 7 and longitude at 8); null when the location service gives no
        /// location.
        /// </summary>
        public static string[] GetCurrentGeoIp()
        {
            // Run on the thread pool so that waiting here from the UI thread cannot deadlock.
            LocationData location = Task.Run(() => new DeviceLocation().GetLocation()).Result;
            if (location == null || location.Location == null)
                return null;
            return new[]
            {
                location.Ip,
                location.Country?.Code,
                location.Country?.Name,
                location.Area?.Code,
                location.Area?.Name,
                location.City?.Name,
                location.Postcode,
                // Current culture, as the callers read them back with Convert.ToDouble.
                location.Location.Latitude.ToString(),
                location.Location.Longitude.ToString()
            };
        }
    }
}
