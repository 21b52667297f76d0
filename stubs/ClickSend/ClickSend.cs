// Stand-in for the fax service's SDK (IO.ClickSend.*), which no registry serves here. It holds only
// the members that FaxApi/src/FaxApi/Fax.cs calls. Instead of the web service it works on this
// machine: an upload stores the file in an outbox folder and answers with where it is; a send
// records each fax (number and file) there and answers per message. The outbox is named by the
// CLICKSEND_OUTBOX environment variable (default: clicksend-outbox in the temp folder). Blank
// credentials are refused.
using IO.ClickSend.ClickSend.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace IO.ClickSend.Client
{
    public class Configuration
    {
        public static Configuration Default { get; set; } = new Configuration();

        public string Username { get; set; }
        public string Password { get; set; }

        public static string OutboxFolder
        {
            get
            {
                var folder = Environment.GetEnvironmentVariable("CLICKSEND_OUTBOX");
                folder = string.IsNullOrEmpty(folder) ? Path.Combine(Path.GetTempPath(), "clicksend-outbox") : folder;
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        internal bool HasCredentials => !string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password);

        internal static string Answer(int httpCode, string responseCode, string responseMessage, object data) =>
            JsonConvert.SerializeObject(new Dictionary<string, object>
            {
                ["http_code"] = httpCode,
                ["response_code"] = responseCode,
                ["response_msg"] = responseMessage,
                ["data"] = data
            });

        internal static string Unauthorized() => Answer(401, "UNAUTHORIZED", "Invalid username or API key.", new { });
    }
}

namespace IO.ClickSend.ClickSend.Model
{
    public class UploadFile
    {
        public string Content { get; }

        public UploadFile(string content)
        {
            Content = content ?? throw new ArgumentNullException(nameof(content));
        }
    }

    public class FaxMessage
    {
        public string Source { get; }
        public string To { get; }

        public FaxMessage(string source, string to)
        {
            Source = source;
            To = to ?? throw new ArgumentNullException(nameof(to));
        }
    }

    public class FaxMessageCollection
    {
        public List<FaxMessage> Messages { get; }
        public string FileUrl { get; }

        public FaxMessageCollection(List<FaxMessage> messages, string fileUrl)
        {
            Messages = messages ?? throw new ArgumentNullException(nameof(messages));
            FileUrl = fileUrl;
        }
    }
}

namespace IO.ClickSend.ClickSend.Api
{
    using IO.ClickSend.Client;

    public class UploadApi
    {
        readonly Configuration configuration;

        public UploadApi(Configuration configuration)
        {
            this.configuration = configuration;
        }

        /// <summary>
        /// Stores the base64 content as a file in the outbox and answers with its file URL.
        /// </summary>
        public string UploadsPost(UploadFile uploadFile, string convert)
        {
            if (!configuration.HasCredentials)
            {
                return Configuration.Unauthorized();
            }

            byte[] bytes;
            try
            {
                bytes = Convert.FromBase64String(uploadFile.Content);
            }
            catch (FormatException)
            {
                return Configuration.Answer(400, "BAD_REQUEST", "The content is not base64.", new { });
            }

            var path = Path.Combine(Configuration.OutboxFolder, $"upload-{Guid.NewGuid():N}.{convert}");
            File.WriteAllBytes(path, bytes);

            return Configuration.Answer(200, "SUCCESS", "Here is your file.",
                new { file_name = Path.GetFileName(path), size = bytes.Length, url = new Uri(path).AbsoluteUri });
        }
    }

    public class FAXApi
    {
        readonly Configuration configuration;

        public FAXApi(Configuration configuration)
        {
            this.configuration = configuration;
        }

        /// <summary>
        /// Records one fax a message beside the uploaded file; a message whose number is not a
        /// '+' and digits is answered INVALID_RECIPIENT and not recorded.
        /// </summary>
        public string FaxSendPost(FaxMessageCollection faxMessages)
        {
            if (!configuration.HasCredentials)
            {
                return Configuration.Unauthorized();
            }

            if (!Uri.TryCreate(faxMessages.FileUrl ?? "", UriKind.Absolute, out var fileUri) || !fileUri.IsFile || !File.Exists(fileUri.LocalPath))
            {
                return Configuration.Answer(400, "BAD_REQUEST", "The file URL does not point to an uploaded file.", new { });
            }

            var messages = faxMessages.Messages.Select(message =>
            {
                var valid = message.To.StartsWith("+") && message.To.Length > 1 && message.To.Substring(1).All(char.IsDigit);
                var messageId = Guid.NewGuid().ToString("N");
                if (valid)
                {
                    var record = JsonConvert.SerializeObject(new { message_id = messageId, to = message.To, source = message.Source, file = fileUri.LocalPath, date = DateTime.Now });
                    File.WriteAllText(Path.Combine(Configuration.OutboxFolder, $"fax-{messageId}.json"), record);
                }
                return new { message_id = messageId, to = message.To, status = valid ? "SUCCESS" : "INVALID_RECIPIENT" };
            }).ToList();

            return Configuration.Answer(200, "SUCCESS", "Messages queued for delivery.", new { total_count = messages.Count, messages });
        }
    }
}
