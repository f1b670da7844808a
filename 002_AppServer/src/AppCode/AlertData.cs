namespace AppServer.AppCode
{
    /// <summary>
    /// The values the HTML alert templates of AppHelper show: ${Title} and ${AlertContent}.
    /// </summary>
    public class AlertData
    {
        public string Title { get; set; }

        public string AlertContent { get; set; }
    }
}
