/*
 * Sends GET and POST requests to a base URL with a fixed set of headers and delivers the response
 * text as UniRx observables. Each public observable wraps an iterator method through
 * Observable.FromCoroutine, so no request starts until something subscribes, and every
 * subscription sends its own request. Success yields one value and then completion; any failure
 * yields an error carrying the request's error text. The generic overloads parse that text with
 * JsonUtility.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using ZalmeNo;
using UniRx;
using UnityEngine;
using UnityEngine.Networking;

namespace SolreTec.Common.SystemSrc
{
    public class RestApiService
    {
        private string _baseUrl;
        private Dictionary<string, string> _headers;

        public RestApiService(string baseUrl, Dictionary<string, string> headers)
        {
            _baseUrl = baseUrl;
            _headers = headers;
        }

        public IObservable<string> Get(string point)
        {
            return Observable.FromCoroutine<string>(
                (observer, cancel) => Get(point, observer));
        }

        public IObservable<string> Post(string point, string json)
        {
            return Observable.FromCoroutine<string>(
                (observer, cancel) => Post(point, json, observer));
        }

        public IObservable<T> Get<T>(string point)
        {
            return Get(point).Select(JsonUtility.FromJson<T>);
        }

        public IObservable<T> Post<T>(string point, string json)
        {
            return Post(point, json)
                .Select(JsonUtility.FromJson<T>);
        }

        public IEnumerator Get(string point, IObserver<string> observer)
        {
            // The point is appended as is, so callers pass it with a leading slash, as in "/ping".
            var url = _baseUrl + point;
            Log.Debug("GET " + url);
            using var request = UnityWebRequest.Get(url);
            // Every configured header is added before sending, because headers can no longer be
            // set once SendWebRequest has been called.
            foreach (var header in _headers)
            {
                request.SetRequestHeader(header.Key, header.Value);
            }
            yield return request.SendWebRequest();
            if (request.result == UnityWebRequest.Result.Success)
            {
                Log.Debug("GET RESPONSE " + request.downloadHandler.text);
                observer.OnNext(request.downloadHandler.text);
                observer.OnCompleted();
            }
            else
            {
                observer.OnError(new Exception(request.error));
            }
        }

        public IEnumerator Post(string point, string json, IObserver<string> observer)
        {
            var url = _baseUrl + point;
            Log.Debug("POST " + url);
            // A request built this way has no handlers. The body and a buffering download handler
            // are attached here; without the download handler, downloadHandler.text would not be
            // available.
            using var request = new UnityWebRequest(url, "POST");
            byte[] bodyRaw = Encoding.UTF8.GetBytes(json);
            request.uploadHandler = new UploadHandlerRaw(bodyRaw);
            request.downloadHandler = new DownloadHandlerBuffer();
            foreach (var header in _headers)
            {
                request.SetRequestHeader(header.Key, header.Value);
            }
            yield return request.SendWebRequest();
            if (request.result == UnityWebRequest.Result.Success)
            {
                Log.Debug("POST RESPONSE " + request.downloadHandler.text);
                observer.OnNext(request.downloadHandler.text);
                observer.OnCompleted();
            }
            else
            {
                observer.OnError(new Exception(request.error));
            }
        }
    }
}
