namespace FDM
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Business;
    using Data;

    /// <summary>
    /// Business FDM class of Last Activities
    /// </summary>
    public class LastActivitiesFDM
    {
        /// <summary>
        /// Gets the last activities of entering and exiting forms of authorized paths for the current user
        /// </summary>
        /// <param name="currentUser">Current user</param>
        /// <returns>The collection of tracking info based on authorized paths for the current user</returns>
        public async Task<IList<UserTrackerVO>> getLastWorkingForms(UserVO currentUser)
        {
            // A new business object is created per call, so no state carries over between
            // requests.
            return await new LastActivitiesBE().getLastWorkingForms(currentUser);
        }

        /// <summary>
        /// Gets the last weather condition
        /// </summary>
        /// <returns>Weather condition</returns>
        public async Task<string> getWeather()
        {
            // Awaited rather than returned directly, so any fault from the business layer surfaces
            // in this method.
            return await new LastActivitiesBE().getWeather();
        }
    }
}
