/*
 * Sends one local file as a fax through the ClickSend client. It checks the file and the number,
 * uploads the file as base64, and then posts a fax that points at the uploaded file's URL.
 * Problems found before the network calls, and service replies that are not SUCCESS, come back as
 * an Error converted to a failed Result. Exceptions from the client or from JSON parsing are not
 * caught here.
 */
using FaxApiModels;
using IO.ClickSend.Client;
using IO.ClickSend.ClickSend.Api;
using IO.ClickSend.ClickSend.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Utilities;

namespace FaxApi
{
    public static class Fax
    {
        /// <summary>
        /// Uploads file to server and sends the fax.
        /// </summary>
        /// <param name="filePath">Local path to the file.</param>
        /// <param name="faxNumber">The fax number of the recepient.</param>
        public static Result<FaxData> Send(string filePath, string faxNumber)
        {
            if (!File.Exists(filePath))
            {
                return new Error("File does not exist.");
            }

            var isFaxNumber = IsFaxNumber.Is(faxNumber);
            if (isFaxNumber.IsNotSuccessful)
            {
                return new Error(isFaxNumber.ErrorMessage);
            }

            // The credentials go into the client's shared default configuration as well as into
            // the per-call instance built next, so Config must be set before the first call.
            Configuration.Default.Username = Config.Username;
            Configuration.Default.Password = Config.ApiPassword;

            var configuration = new Configuration
            {

                Username = Configuration.Default.Username,
                Password = Configuration.Default.Password
            };

            var uploadService = new UploadApi(configuration);

            var file = File.ReadAllBytes(filePath);

            var base64String = Convert.ToBase64String(file);

            var uploadFile = new UploadFile(base64String);

            string jsonResult = uploadService.UploadsPost(uploadFile, "fax");

            // The reply is raw JSON and is deserialized by hand here, and only Data.Url is used
            // later, as the fax's document location.
            var result = JsonConvert.DeserializeObject<UploadResponse>(jsonResult);


            var faxApi = new FAXApi(configuration);
            var faxMessageList = new List<FaxMessage>();
            faxMessageList.Add(new FaxMessage("sdk", isFaxNumber.Value));
            var faxMessages = new FaxMessageCollection(faxMessageList, result.Data.Url);


            string response = faxApi.FaxSendPost(faxMessages);
            var faxResponse = JsonConvert.DeserializeObject<FaxResponse>(response);
            // Success needs both the envelope's ResponseCode and the first message's Status to
            // equal SUCCESS. Otherwise that status text or ResponseMsg becomes the error message.
            if (faxResponse.ResponseCode == "SUCCESS")
            {
                if (faxResponse.Data.Messages.First().Status == "SUCCESS")
                {
                    return faxResponse.Data;
                }
                else
                {
                    return new Error(faxResponse.Data.Messages.First().Status);
                }
            }
            else
            {
                return new Error(faxResponse.ResponseMsg);
            }
        }

    }
}
