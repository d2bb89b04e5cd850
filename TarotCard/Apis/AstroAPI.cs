/*
 * Every public call goes through Send, which builds the URL, sends any body as JSON and reads the
 * answer into the requested model. The public methods differ only in HTTP verb, path and body. The
 * yes/no endpoints answer in a {"data": bool} shape, which is read through BoolAnswer.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using TarotCard.Models.AstroAPIModel;
using static TarotCard.Models.UserLoginInfoModel;

namespace TarotCard.Apis
{
    // Client of the sign-in service. Its base address is the setting ASTRO_API_URL (e.g. http://127.0.0.1:5080/).
    // Any failure (no address, no service, HTTP error) throws an exception whose message the pages show.
    public static class AstroAPI
    {
        /// <summary>
        /// One client serves all requests; when the 30 seconds run out, the send throws
        /// TaskCanceledException, which Send reports as the service being unreachable.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        private class BoolAnswer
        {
            public bool data { get; set; }
        }

        public static async Task<PasswordValidModel> IsPasswordValid(string email, string encryptedPassword)
        {
            return await Send<PasswordValidModel>(HttpMethod.Post, "password/check", new { email, password = encryptedPassword });
        }

        public static async Task<bool> IsUserExist(string email)
        {
            return (await Send<BoolAnswer>(HttpMethod.Get, "users/exists?email=" + Uri.EscapeDataString(email ?? ""), null)).data;
        }

        public static async Task<UserLoginModel> GetUser(string email)
        {
            return await Send<UserLoginModel>(HttpMethod.Get, "users?email=" + Uri.EscapeDataString(email ?? ""), null);
        }

        public static async Task<bool> CreateUser(UserLoginInfo user)
        {
            // The anonymous object's property names become the JSON field names, as in
            // {"name":…,"email":…,"password":…}; the password is sent exactly as UserLoginInfo
            // holds it.
            return (await Send<BoolAnswer>(HttpMethod.Post, "users", new { name = user.Name, email = user.EmailId, password = user.Password })).data;
        }

        public static async Task<bool> ForgotPassword(string email)
        {
            return (await Send<BoolAnswer>(HttpMethod.Post, "password/forgot", new { email })).data;
        }

        public static async Task<bool> SendFeedback(string feedback, string email)
        {
            return (await Send<BoolAnswer>(HttpMethod.Post, "feedback", new { feedback, email })).data;
        }

        private static async Task<T> Send<T>(HttpMethod method, string path, object body)
        {
            string baseUrl = Environment.GetEnvironmentVariable("ASTRO_API_URL");
            if (string.IsNullOrWhiteSpace(baseUrl) || !Uri.TryCreate(baseUrl.TrimEnd('/') + "/", UriKind.Absolute, out Uri baseUri))
                throw new InvalidOperationException("The sign-in service address is not set: set ASTRO_API_URL to its address (e.g. http://127.0.0.1:5080/).");

            Uri uri = new Uri(baseUri, path);
            using (var request = new HttpRequestMessage(method, uri))
            {
                if (body != null)
                    request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");

                HttpResponseMessage response;
                string text;
                // Only network failures and timeouts are rewrapped here; any other exception
                // passes through unchanged.
                try
                {
                    response = await Client.SendAsync(request);
                    text = await response.Content.ReadAsStringAsync();
                }
                catch (Exception ex) when (ex is HttpRequestException || ex is TaskCanceledException)
                {
                    throw new Exception($"The sign-in service at {baseUri} could not be reached: {ex.Message}", ex);
                }

                // The response is disposed however the checks below end.
                using (response)
                {
                    // A status outside 2xx throws, with the trimmed body appended when there is
                    // one, e.g. "answered 404 Not Found to GET /users?email=x: no user".
                    if (!response.IsSuccessStatusCode)
                        throw new Exception($"The sign-in service answered {(int)response.StatusCode} {response.ReasonPhrase} to {method} /{path}" +
                            (string.IsNullOrWhiteSpace(text) ? "." : ": " + text.Trim()));
                    try
                    {
                        T answer = JsonConvert.DeserializeObject<T>(text);
                        // An empty body or the JSON literal null deserializes to null for these
                        // class types, and is reported in the same way as unreadable JSON.
                        if (answer == null) throw new JsonException("empty answer");
                        return answer;
                    }
                    catch (JsonException ex)
                    {
                        throw new Exception($"The sign-in service gave an unreadable answer to {method} /{path}: {ex.Message}", ex);
                    }
                }
            }
        }
    }
}
