using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Data.Emailing
{

   

    /// <summary>
    /// Shape of the JSON returned by the location service; the JsonProperty names must match its
    /// field names exactly.
    /// </summary>
    public class LocationData
    {
        [JsonProperty("ip")]
        public string Ip { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("location")]
        public Location Location { get; set; }

        [JsonProperty("postcode")]
        public string Postcode { get; set; }

        [JsonProperty("area")]
        public Area Area { get; set; }

        [JsonProperty("asn")]
        public Asn Asn { get; set; }

        [JsonProperty("city")]
        public City City { get; set; }

        [JsonProperty("continent")]
        public Continent Continent { get; set; }

        [JsonProperty("country")]
        public Country Country { get; set; }

        [JsonProperty("currency")]
        public Currency Currency { get; set; }

        [JsonProperty("security")]
        public Security Security { get; set; }

        [JsonProperty("time")]
        public Time Time { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }
    }

    public class Location
    {
        [JsonProperty("latitude")]
        public double Latitude { get; set; }

        [JsonProperty("longitude")]
        public double Longitude { get; set; }
    }

    public class Area
    {
        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("geonameid")]
        public int Geonameid { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
    }

    public class  Asn
    {
        [JsonProperty("number")]
        public int Number { get; set; }

        [JsonProperty("organisation")]
        public string Organisation { get; set; }
    }

    public class City
    {
        [JsonProperty("geonameid")]
        public int Geonameid { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("population")]
        public int Population { get; set; }
    }

    public class Continent
    {
        [JsonProperty("geonameid")]
        public int Geonameid { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("code")]
        public string Code { get; set; }
    }

    public class Country
    {
        [JsonProperty("geonameid")]
        public int Geonameid { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("capital")]
        public string Capital { get; set; }

        [JsonProperty("area_size")]
        public string AreaSize { get; set; }

        [JsonProperty("population")]
        public int Population { get; set; }

        [JsonProperty("phone_code")]
        public string PhoneCode { get; set; }

        [JsonProperty("is_in_eu")]
        public bool IsInEu { get; set; }

        [JsonProperty("languages")]
        public Dictionary<string, string> Languages { get; set; }

        [JsonProperty("flag")]
        public Flag Flag { get; set; }

        [JsonProperty("tld")]
        public string Tld { get; set; }
    }

    public class Flag
    {
        [JsonProperty("file")]
        public string File { get; set; }

        [JsonProperty("emoji")]
        public string Emoji { get; set; }

        [JsonProperty("unicode")]
        public string Unicode { get; set; }
    }

    public class Currency
    {
        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
    }

    public class Security
    {
        [JsonProperty("is_tor")]
        public bool IsTor { get; set; }

        [JsonProperty("is_proxy")]
        public bool IsProxy { get; set; }

        [JsonProperty("is_crawler")]
        public bool IsCrawler { get; set; }

        [JsonProperty("is_threat")]
        public bool IsThreat { get; set; }

        /// <summary>
        /// Both is_threat and is_thread are read; a missing field leaves its flag false.
        /// </summary>
        [JsonProperty("is_thread")]
        public bool IsThread { get; set; }
    }

    public class Time
    {
        [JsonProperty("timezone")]
        public string Timezone { get; set; }

        /// <summary>
        /// Both gtm_offset and gmt_offset are read, so either spelling in the response is filled; a
        /// missing one stays 0.
        /// </summary>
        [JsonProperty("gtm_offset")]
        public int GtmOffset { get; set; }

        [JsonProperty("gmt_offset")]
        public int GmtOffset { get; set; }

        [JsonProperty("is_daylight_saving")]
        public bool IsDaylightSaving { get; set; }

        [JsonProperty("code")]
        public string Code { get; set; }
    }



    /// <summary>
    /// Older flat location shape with lower-case names; location and flags start non-null so
    /// callers can read nested fields without a null check.
    /// </summary>
    public class LocationData1
    {
        public string ip { get; set; }
        public string country { get; set; }
        public string state { get; set; }
        public string city { get; set; }
        public Coords location { get; set; } = new Coords();
        public bool tor { get; set; }
        public Flags flags { get; set; } = new Flags();

        public class Coords
        {
            public string lat { get; set; }
            public string lon { get; set; }
        }
        public class Flags
        {
            public string png { get; set; }
            public string svg { get; set; }
        }
    }

    public class DeviceLocation
    {

        /// <summary>
        /// Locate User By Ip Address
        /// </summary>
        /// <returns></returns> 
        public async Task<LocationData> GetLocation()
        {
            try {
                string HTTPResponseMessage = string.Empty;

                // A new HttpClient is created on each call and is not disposed.
                System.Net.Http.HttpClient httpClient = new System.Net.Http.HttpClient();

                System.Net.Http.HttpRequestMessage request = new System.Net.Http.HttpRequestMessage
                {
                    Method = System.Net.Http.HttpMethod.Get,
                    RequestUri = new Uri("https://ip-geo-location.p.rapidapi.com/ip/check?format=json&language=en"),
                    Headers =
                    {
                        { "x-rapidapi-key", "YOUR_RAPIDAPI_KEY" },
                        { "x-rapidapi-host", "ip-geo-location.p.rapidapi.com" },
                    },
                };
                using (System.Net.Http.HttpResponseMessage response = await httpClient.SendAsync(request))
                {
                    // Turns a non-success status into an exception, which the catch turns into an
                    // empty result.
                    response.EnsureSuccessStatusCode();
                    HTTPResponseMessage = await response.Content.ReadAsStringAsync();
                }
                return Newtonsoft.Json.JsonConvert.DeserializeObject<LocationData>(HTTPResponseMessage);
            }
            catch (Exception) {
                return new LocationData();
            }
        }
    }

}
