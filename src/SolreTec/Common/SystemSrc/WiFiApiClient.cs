/*
 * Provides a single live instance that talks to the Wi-Fi service through a RestApiService, with
 * one method per endpoint. Each call returns a cold observable of either the raw text or a
 * JsonUtility-parsed response type. The [Serializable] classes below mirror the service's JSON,
 * and their field names must match its keys exactly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UniRx;
using UnityEngine;

namespace SolreTec.Common.SystemSrc
{
    public class WiFiApiClient : MonoBehaviour
    {
        private const string BaseUrl = "http://127.0.0.1:8081/api/v1";

        private RestApiService _restApiService;

        public static WiFiApiClient Instance { get; private set; }

        private void Awake()
        {
            // The first instance to wake becomes Instance and builds the service. Any later copy
            // destroys its whole GameObject.
            if (Instance == null)
            {
                Instance = this;
                _restApiService = new RestApiService(BaseUrl, new Dictionary<string, string>
                {
                    {"Content-Type", "application/json"}
                });
            }
            else
            {
                Destroy(gameObject);
            }
        }

        private void OnDestroy()
        {
            // Only the registered instance clears Instance, so destroying a rejected duplicate
            // leaves the live one in place.
            if (Instance == this)
            {
                Instance = null;
            }
        }

        public IObservable<List<WiFiNetwork>> ScanWiFiNetworks()
        {
            return _restApiService.Get("/wifi/scan")
                .Select(res =>
                {
                    // An empty body means there are no networks, not an error.
                    if (string.IsNullOrEmpty(res)) return new List<WiFiNetwork>();
                    // JsonUtility cannot parse a top-level JSON array. The response is therefore
                    // wrapped in an object whose "Array" key matches WiFiNetworkList.Array, so
                    // [{...}] becomes {"Array":[{...}]}.
                    var list = JsonUtility.FromJson<WiFiNetworkList>("{\"Array\":" + res + "}").Array;
                    return list.ToList();
                });
        }

        public IObservable<string> ConnectToWiFi(WiFiConnectRequest connectRequest)
        {
            // The request is serialized with its ssid and password fields, and the reply comes
            // back unparsed.
            return _restApiService.Post("/wifi/connect", JsonUtility.ToJson(connectRequest));
        }

        public IObservable<NetConnectResponse> ConnectViaWps()
        {
            return _restApiService.Get<NetConnectResponse>("/wifi/wps");
        }

        public IObservable<NetConnectResponse> Disconnect()
        {
            return _restApiService.Get<NetConnectResponse>("/wifi/disconnect");
        }

        public IObservable<WiFiConnection> GetCurrentConnection()
        {
            return _restApiService.Get<WiFiConnection>("/wifi/");
        }

        public IObservable<NetConnectResponse> CheckConnection()
        {
            return _restApiService.Get<NetConnectResponse>("/check");
        }

        public IObservable<NetConnectResponse> Ping()
        {
            return _restApiService.Get<NetConnectResponse>("/ping");
        }
    }

    [Serializable]
    public class WiFiNetwork
    {
        public string SSID;
        public int SignalStrength;
        public string Security;
        public string BSSID;
        public bool Connected;
    }

    [Serializable]
    public class WiFiNetworkList
    {
        public WiFiNetwork[] Array;
    }

    [Serializable]
    public class WiFiConnection
    {
        public string ssid;
        public int signalStrength;
        public string ipAddress;
        public string macAddress;
    }

    [Serializable]
    public class WiFiConnectRequest
    {
        public string ssid;
        public string password;

        public WiFiConnectRequest(string ssid, string password)
        {
            this.ssid = ssid;
            this.password = password;
        }
    }

    [Serializable]
    public class NetConnectResponse
    {
        public string status;
        public string message;
    }
}
