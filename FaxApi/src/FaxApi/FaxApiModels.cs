using Newtonsoft.Json;
using System.Collections.Generic;

namespace FaxApiModels
{
    /// <summary>
    /// The fax service's answer to an upload; Data.Url names the stored file.
    /// </summary>
    public class UploadResponse
    {
        [JsonProperty("data")]
        public UploadData Data { get; set; }
    }

    public class UploadData
    {
        [JsonProperty("url")]
        public string Url { get; set; }
    }

    /// <summary>
    /// The fax service's answer to a send, with a status for each message.
    /// </summary>
    public class FaxResponse
    {
        [JsonProperty("response_code")]
        public string ResponseCode { get; set; }

        [JsonProperty("response_msg")]
        public string ResponseMsg { get; set; }

        [JsonProperty("data")]
        public FaxData Data { get; set; }
    }

    public class FaxData
    {
        [JsonProperty("messages")]
        public List<FaxMessageStatus> Messages { get; set; }
    }

    public class FaxMessageStatus
    {
        [JsonProperty("message_id")]
        public string MessageId { get; set; }

        [JsonProperty("to")]
        public string To { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }
    }
}
