/*
 * Keeps every registered logo element showing the image at the LogoUrl setting. The URL is checked
 * at start and whenever OnLogoUrlChanged is invoked. An empty URL clears the logos; otherwise the
 * image is downloaded as a texture, turned into a sprite and handed to each element on the main
 * thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.FSM;
using ZalmeNo.Model;
using ZalmeNo.Path;
using UnityEngine;
using UnityEngine.Networking;

namespace SolreTec.Common.GameComponents.Logo
{
    using UniRx;

    public class LogoUpdater : MonoBehaviourExtBind
    {
        public List<ALogoItem> logoImages = new List<ALogoItem>();

        private string LogoUrl => Settings.Model.GetString("LogoUrl");

        private uint _currentLogoId;
        private Sprite _cachedLogo;

        [OnStart]
        private void StateThis()
        {
            OnLogoUrlChanged();
        }

        [Bind]
        private void OnLogoUrlChanged()
        {
            // With no logo elements nothing is cleared or downloaded.
            if (logoImages.Count == 0)
                return;

            if (string.IsNullOrEmpty(LogoUrl))
            {
                SetLogo(null);
                return;
            }

            UpdateLogo(LogoUrl);
        }

        private IEnumerator DownloadImageFromURL(string url, IObserver<Sprite> observer)
        {
            using UnityWebRequest request = UnityWebRequestTexture.GetTexture(url);
            yield return request.SendWebRequest();

            if (request.result == UnityWebRequest.Result.Success)
            {
                Texture2D texture = DownloadHandlerTexture.GetContent(request);
                // The sprite covers the whole texture, with its pivot at the bottom-left corner.
                Sprite s = Sprite.Create(texture,
                    new Rect(0f, 0f, texture.width, texture.height),
                    Vector2.zero);
                observer.OnNext(s);
                observer.OnCompleted();
            }
            else
            {
                Debug.LogError(request.error);
                // Signalling the error lets OnErrorRetry in UpdateLogo run the download again.
                observer.OnError(new Exception(request.error));
            }
        }

        private void UpdateLogo(string url)
        {
            Log.Debug("Load LOGO from " + url);
            // Each failure is logged, then the coroutine is retried with a retry count of 3 and a
            // one-second delay; SetLogo runs on the main thread because it changes scene objects.
            Observable
                .FromCoroutine<Sprite>((observer, cancel) => DownloadImageFromURL(url, observer))
                .OnErrorRetry((Exception ex) => { Log.Error(ex); }, 3, TimeSpan.FromSeconds(1f))
                .ObserveOnMainThread()
                .Subscribe(SetLogo);
        }

        private void SetLogo(Sprite logoSprite)
        {
            logoImages.ForEach(logo =>
            {
                // Unassigned or destroyed entries are skipped.
                if (logo != null)
                    logo.SetSprite(logoSprite);
            });
        }
    }
}
