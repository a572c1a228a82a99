/*
 * One pooled jackpot entry. SetData picks the global or simple view depending on whether the
 * jackpot has a key, sizes the layout to that view, and fills in value, name, id and minimum bet.
 * SetWin runs a timed CPath sequence: it shows the win amount in the Win state with a raised
 * canvas sorting order, returns to Ready, and finally unlocks. While _lockRefreshValue is set,
 * value and name updates from SetData are ignored.
 */
using RocketGame.Tools;
using RocketGame.Tools.UI;
using SolreTec;
using ZalmeNo.Base;
using ZalmeNo.Tools.Anims;
using ZalmeNo.Audio;
using ZalmeNo.Audio.Controller;
using ZalmeNo.Model;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Path;
using ZalmeNo.Tools.Anims.VFX;
using ZalmeNo.Tools.Lists;
using TMPro;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace RocketGame.UI.Jp
{
    public class JackpotItem : MonoBehaviourLight, IPoolableItem<PEventJackpot>
    {
        [SerializeField]
        private JackpotItemView _simpleView;
        [SerializeField]
        private JackpotItemView _globalView;

        [SerializeField]
        private LayoutElement _layoutElement;

        [SerializeField]
        private Canvas _sortingGroup;

        [SerializeField]
        private float _winTime = 3f;
        [SerializeField]
        private int _sortOrder = 90;


        private JackpotItemView _currentView;

        /// <summary>
        /// Set for the whole win sequence, which with defaults is _winTime 3 plus 3 seconds, 6 in
        /// total.
        /// </summary>
        private bool _lockRefreshValue = false;

        public ulong JackpotId { get; private set; }
        public GameObject GameObject => gameObject;
        public LandeDex GlowAnim => _currentView?.GlowAnim;

        public void SetData(PEventJackpot data, int index)
        {
            // Both views are switched on every SetData call, so an item reused for a jackpot of
            // the other kind shows the matching view.
            EnableCjpView(!string.IsNullOrEmpty(data.JpKey));
            _layoutElement.preferredWidth = _currentView.Size.x;
            SetValue((long)data.Accumulate, false);
            SetName(data.JackpotName.ToUpper());
            JackpotId = data.JackpotId;
            _currentView.SetMinBet(GameUtils.GetFormattedValueString((long)data.MinBet, ""));

            // Each view starts at the enum's default state and is moved to Ready only then. A view
            // already in Win or Ready keeps its state across data refreshes.
            if (_currentView.CurrentStateType == default(EJackpotItemState))
            {
                _currentView.SetState(EJackpotItemState.Ready);
            }
        }

        public void SetWin(long amount, long next = -1)
        {
            _lockRefreshValue = true;
            Path = CPath.Create()
                .Action(() =>
                {
                    // hard bypasses the lock set just above, so the win amount is always shown.
                    SetValue(amount, true);
                    _currentView.SetState(EJackpotItemState.Win);
                    // One above the base order, 91 with the default 90, so this canvas sorts above
                    // items still at the base order during the win.
                    _sortingGroup.sortingOrder = _sortOrder + 1;
                })
                .Wait(_winTime)
                .Action(() =>
                {
                    _currentView.SetState(EJackpotItemState.Ready);
                    if (next > -1)
                    {
                        SetValue(next);
                    }
                })
                .Wait(3)
                .Action(() =>
                {
                    // The sorting order and the lock are restored only after the extra 3-second
                    // wait.
                    _sortingGroup.sortingOrder = _sortOrder;
                    _lockRefreshValue = false;
                });
        }

        /// <summary>
        /// Toggles both views so exactly one is visible and _currentView points at it.
        /// </summary>
        private void EnableCjpView(bool global)
        {
            _currentView = global ? _globalView : _simpleView;
            _globalView.gameObject.SetActive(global);
            _simpleView.gameObject.SetActive(!global);
        }

        /// <summary>
        /// Without hard, values are dropped, not deferred, while the win lock is on.
        /// </summary>
        private void SetValue(long amount, bool hard = false)
        {
            if (_lockRefreshValue && !hard)
            {
                return;
            }

            _currentView.SetValue(GameUtils.GetFormattedValueString(amount, ""));
        }

        /// <summary>
        /// Names have no override, so they stay unchanged for the whole win sequence.
        /// </summary>
        private void SetName(string jpName)
        {
            if (_lockRefreshValue)
            {
                return;
            }
            
            _currentView.SetName(jpName);
        }
    }
}
