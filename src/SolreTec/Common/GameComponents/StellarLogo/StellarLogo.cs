/*
 * Shows either the full logo or the icon-only logo depending on the config data, checking once at
 * start and again whenever that data changes.
 */
using SolreTec.Common.SystemSrc;
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.Model;
using UnityEngine;

namespace SolreTec.Common.GameComponents.StellarLogo
{
    public class StellarLogo : MonoBehaviourExtBind
    {
        [SerializeField]
        private LandeDexBlend _logoWithName;
        [SerializeField]
        private LandeDexBlend _logoOnlyIcon;
        [SerializeField]
        private bool _activeLogoWithoutName;

        [OnStart]
        private void StartThis()
        {
            OnStellarConfigDataChanged();
        }

        [Bind]
        private void OnStellarConfigDataChanged()
        {
            ApplyLogo(NeedLogoWithoutName());
        }

        private void ApplyLogo(bool logoWithoutName)
        {
            // Only a switch replays the blends, so when the serialized _activeLogoWithoutName
            // already matches the config at start, neither blend is played or reset.
            if (logoWithoutName == _activeLogoWithoutName)
                return;

            _activeLogoWithoutName = logoWithoutName;
            if (_activeLogoWithoutName)
            {
                _logoWithName.ResetThis();
                _logoOnlyIcon.Play();
            }
            else
            {
                _logoWithName.Play();
                _logoOnlyIcon.ResetThis();
            }
        }

        private bool NeedLogoWithoutName()
        {
            // Missing config data also selects the icon-only logo.
            return StellarConfig.Instance.StellarConfigData == null || StellarConfig.Instance.StellarConfigData.DisableLogoFlag;
        }
    }
}
