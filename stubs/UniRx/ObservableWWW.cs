// Stand-in for UniRx's ObservableWWW and WWWErrorException, not the library itself: real HTTP through HttpClient, off the main thread.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using Rx = System.Reactive.Linq.Observable;

namespace UniRx
{
    public static class ObservableWWW
    {
        private static readonly HttpClient Client = new HttpClient();

        // Starts on subscribe; disposing cancels the request. A failed request or a non-2xx answer is a WWWErrorException.
        public static IObservable<string> Get(string url, Dictionary<string, string> headers)
        {
            return Rx.FromAsync(async cancel =>
            {
                using var request = new HttpRequestMessage(HttpMethod.Get, url);
                foreach (var header in headers ?? new Dictionary<string, string>())
                    request.Headers.TryAddWithoutValidation(header.Key, header.Value);
                HttpResponseMessage response;
                try
                {
                    response = await Client.SendAsync(request, cancel);
                }
                catch (HttpRequestException e)
                {
                    throw new WWWErrorException(e.Message);
                }
                using (response)
                {
                    var text = await response.Content.ReadAsStringAsync(cancel);
                    if (!response.IsSuccessStatusCode)
                        throw new WWWErrorException(response);
                    return text;
                }
            });
        }
    }

    public class WWWErrorException : Exception
    {
        internal WWWErrorException(string error)
            : base(error)
        {
            RawErrorMessage = error;
            ResponseHeaders = new Dictionary<string, string>();
        }

        /// <summary>
        /// This exception keeps no response body, although Get reads the body first; UniRx's
        /// WWWErrorException also offers that body as Text.
        /// </summary>
        internal WWWErrorException(HttpResponseMessage response)
            : this($"{(int)response.StatusCode} {response.ReasonPhrase}")
        {
            HasResponse = true;
            StatusCode = response.StatusCode;
            foreach (var header in response.Headers.Concat(response.Content.Headers))
                ResponseHeaders[header.Key] = string.Join(", ", header.Value);
        }

        public string RawErrorMessage { get; }
        public bool HasResponse { get; }
        public HttpStatusCode StatusCode { get; }
        public Dictionary<string, string> ResponseHeaders { get; }
    }
}
