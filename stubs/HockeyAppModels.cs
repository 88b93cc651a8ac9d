// Stand-ins for the HockeyApp SDK models (no package is served): only the members that the
// generated serializers read and set.
using System.Collections.Generic;

namespace Microsoft.HockeyApp.Model
{
    public class AppVersion
    {
    }

    public class FeedbackMessage
    {
    }

    public class FeedbackThread
    {
        public string CreatedAt { get; set; }
        public string EMail { get; set; }
        public int Id { get; set; }
        public List<FeedbackMessage> messages { get; set; }
        public string Name { get; set; }
        public int Status { get; set; }
        public string Token { get; set; }
    }

    public class FeedbackResponseSingle
    {
        public FeedbackThread Feedback { get; set; }
        public string Status { get; set; }
        public string FeedbackToken { get; set; }
    }
}
