/*
 * Supplies two pieces of data: the current weather as raw JSON text, and the user's recently used
 * forms. getWeather resolves the city once through an IP geolocation service, caches it in a
 * static field shared by all instances, then asks a weather service about that city.
 * getLastWorkingForms maps UserTrackerDAO rows to UserTrackerVO by position.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Data;
using Data.DAO;
using Data.VO.Commons.Reminder;

namespace Business
{
    public class LastActivitiesBE
    {
        private const string WeatherApiKey = "YOUR_OPENWEATHERMAP_API_KEY";
        private const string WeatherBaseUrl = "http://api.openweathermap.org/data/2.5/weather?q=";
        /// <summary>
        /// Because the field is static, the first non-empty city found is reused for the life of
        /// the process; a null or empty result makes the next call look it up again.
        /// </summary>
        private static string cityName;

        public async Task<string> getWeather()
        {
            if (string.IsNullOrEmpty(cityName))
            {
                cityName= await GetCityAsync();
            }
            // The body is returned unparsed; a non-success status makes EnsureSuccessStatusCode
            // throw HttpRequestException.
            return await GetWeatherDataAsync(cityName);
        }
        private async Task<string> GetWeatherDataAsync(string city)
        {
            using (var client = new HttpClient())
            {
                // units=metric asks the service for metric units, such as Celsius temperatures.
                string url = $"{WeatherBaseUrl}{city}&appid={WeatherApiKey}&units=metric";
                HttpResponseMessage response = await client.GetAsync(url);
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsStringAsync();
            }
        }


        private async Task<string> GetCityAsync()
        {
            var client = new HttpClient();
            var request = new HttpRequestMessage
            {
                Method = HttpMethod.Get,
                RequestUri = new Uri("https://ip-geo-location.p.rapidapi.com/ip/check?format=json&language=en"),
                Headers =
                {
                    { "x-rapidapi-key", "YOUR_RAPIDAPI_KEY" },
                    { "x-rapidapi-host", "ip-geo-location.p.rapidapi.com" },
                },
            };
            using (var response = await client.SendAsync(request))
            {
                response.EnsureSuccessStatusCode();
                string body = await response.Content.ReadAsStringAsync();
                Console.WriteLine(body);
                JObject data = JObject.Parse(body);
                // Reads city.name from the response; a missing name gives null, which leaves the
                // cached city empty.
                return data["city"]["name"]?.ToString();
            }
        }

        /// <summary>
        /// Each row must hold, in order, English name, local name, trigger kind, user, entity id,
        /// class name and comments.
        /// </summary>
        public async Task<IList<UserTrackerVO>> getLastWorkingForms(UserVO currentUser)
        {
            System.Collections.IList list = await new UserTrackerDAO().getLastWorkingForms(currentUser);
            IList<UserTrackerVO> result = new List<UserTrackerVO>();
            int counter = 0;
            foreach (object[] row in list)
            {
                counter = 0;
                UserTrackerVO userTracker = new UserTrackerVO();
                userTracker.EnglishName = Convert.ToString(row[counter++]);
                userTracker.LocalName = Convert.ToString(row[counter++]);
                // The trigger kind, user and entity id are cast or unboxed directly, so those
                // columns must already hold exactly these types.
                userTracker.TransationType = (ReminderVO.TriggerKinds)row[counter++];
                userTracker.UserEdited = (UserVO)row[counter++];
                userTracker.EntityId = (Guid)row[counter++];
                userTracker.ClassName = Convert.ToString(row[counter++]);
                userTracker.Comments = Convert.ToString(row[counter++]);
                result.Add(userTracker);
            }
            return result;
        }
    }
}
