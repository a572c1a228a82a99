/*
 * Rotates a ticker through the model's Messages list and advances one entry each time the round
 * enters the bet state. Text changes go through a close animation, a wait and an open animation. A
 * separate pair of animations marks whether betting is open, and they play only when that flag
 * actually changes. With no messages, the objects in _enableGo are hidden and the text is cleared.
 */
using System.Collections.Generic;
using RocketGame.UI.State;
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.Model;
using ZalmeNo.Path;
using static ZalmeNo.Settings;
using ZalmeNo.Tools.Anims.VFX;
using UnityEngine;

namespace RocketGame.PilotCommon.UI
{
	public class GameMessages : ARocketStateBehaviour
	{
		[SerializeField] private TextSizeTools _tMessage;
		
		[SerializeField] private LandeDexBlend _openAnim;
		[SerializeField] private LandeDexBlend _closeAnim;
		[SerializeField] private LandeDex _betStateAnim;
		[SerializeField] private LandeDex _betStateAnimClose;
		[SerializeField] private List<GameObject> _enableGo;

		private string _targetText;
		/// <summary>
		/// Starts at -1 so the first SetNextMessage shows entry 0.
		/// </summary>
		private int _currentMessageIndex = -1;
		private List<string> _messages = new List<string>();

		private bool _betState;

		private bool BetState
		{
			get { return _betState; }
			set
			{
				if (value != _betState)
				{
					if (value)
					{
						_betStateAnim.Play();
						if (_betStateAnimClose != null)
						{
							_betStateAnimClose.Stop();
						}
					}
					else
					{
						if (_betStateAnimClose != null)
						{
							_betStateAnimClose.Play();
						}
						_betStateAnim.Stop();
					}

					_betState = value;
				}
			}
		}
		
		[OnStart]
		void StartThis()
		{
			OnMessagesChanged();
			SetNextMessage();
		}

		[Bind("OnMessagesChanged")]
		private void OnMessagesChanged()
		{
			_messages = Model.GetList<string>("Messages", new List<string>());
		}
		
		private void SetNextMessage()
		{
			if (_messages.Count == 0)
			{
				SetActiveGo(false);
				_tMessage.SetText(string.Empty);
				_targetText = string.Empty;

				return;
			}
			
			SetActiveGo(true);

			_currentMessageIndex++;
			// Wraps after the last entry and also when the list shrank: index 4 with three
			// messages becomes 5, which is at least 3, so it resets to 0.
			if (_currentMessageIndex >= _messages.Count) {
				_currentMessageIndex = 0;
			}

			// A repeated text, as with a one-item list, skips the close and open animations.
			if (_targetText != _messages[_currentMessageIndex])
			{
				ChangeMessage(_messages[_currentMessageIndex]);
			}
		}

		private void ChangeMessage(string newMsg)
		{
			_closeAnim.Play();

			_targetText = newMsg;
			
			// The callback reads _targetText when it runs, so if another change arrives during the
			// wait, the newest text is shown.
			Path = CPath.Create().Wait(_closeAnim.Time).Action(() =>
			{
				_tMessage.SetText(_targetText);
				_openAnim.Play();
			});
		}
		
		protected override void SetBetStatus()
		{
			SetNextMessage();
			BetState = true;
		}

		protected override void SetPlayStatus()
		{
			BetState = false;
		}

		protected override void SetLoseStatus()
		{
			BetState = false;
		}

		private void SetActiveGo(bool status)
		{
			foreach (var element in _enableGo)
			{
				element.SetActive(status);
			}
		}
	}
}
