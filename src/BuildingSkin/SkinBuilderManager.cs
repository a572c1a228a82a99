using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZalmeNo.Internal.Proto.QuadaNia;
using RocketGame.Preparing;
using Sirenix.OdinInspector;
using ZalmeNo;
using ZalmeNo.Base;
using UniRx;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = System.Random;

namespace BuildingSkin
{
    /// <summary>
    /// This class create a background and a space object
    /// </summary>
    public class SkinBuilderManager : SerializedMonoBehaviour 
    {
        [SerializeField] private Transform _backGroundParent;
        [SerializeField] private Transform _mainSkinParent;
        [SerializeField] private Transform _rocketBetStateParent;
        
        [SerializeField] private IBackGround[] _backGrounds;
        [SerializeField] private RocketBetState[] _rocketBetStates;

        private PPilotCustomSkin _currentPPilotCustomSkin;
        private RocketBetState _currentRocketBetState;
        private IBackGround _currentBackground;
        private ISkinBuilder _currentSkinBuilder;

        private void Start()
        {
            Subscribe();
            UpdateSkin();
        }

        /// <summary>
        /// This method creates new game object
        /// </summary>
        /// <param name="prefab">Game object which will be created</param>
        /// <param name="parent">Parent of instantiate game object</param>
        /// <typeparam name="T">Type of object</typeparam>
        /// <returns>Game object with defined type</returns>
        private T CreateObject<T>(GameObject prefab, Transform parent)
        {
            Instantiate(prefab, parent, false).TryGetComponent(out T result);
           
            return result;
        }

        /// <summary>
        /// This method change screen animation time
        /// </summary>
        /// <param name="duration">Animation duration</param>
        private void DoChangeScreenAnimation(float duration)
        {
            StopAllCoroutines();
            EnableBackGround(true);
            StartCoroutine(StartTimer(duration - _currentBackground.DurationBackGroundAnimation, () =>
            {
                _currentBackground.DoAction(() => { EnableBackGround(false); });
            }));
        }

        private IEnumerator StartTimer(float duration, Action callback)
        {
            yield return new WaitForSeconds(duration);
            callback?.Invoke();
        }

        /// <summary>
        /// This method updates current background and rocket skin
        /// </summary>
        private void UpdateSkin()
        {
            var currentCustomSkin = Settings.Model.Get("RocketCustomSkin", (PPilotCustomSkin) null);
            
            if (currentCustomSkin == null && _currentRocketBetState is null)
            {
                SetSkin(0, null);
                return;
            }

            if (currentCustomSkin != null && !currentCustomSkin.Equals(_currentPPilotCustomSkin))
            {
                SetSkin(currentCustomSkin.RocketSkin, currentCustomSkin.RocketElements.ToList());
            }

            _currentPPilotCustomSkin = currentCustomSkin;

            EnableBackGround(true);
        }

        /// <summary>
        /// This method enable or disable background
        /// </summary>
        /// <param name="status">Background status</param>
        private void EnableBackGround(bool status)
        {
            _currentBackground?.EnableBackGround(status);
        }

        /// <summary>
        /// This method changes skin styles in game object 
        /// </summary>
        /// <param name="rocketIndex">Rocket skin index</param>
        /// <param name="indicesRocketElements">Rocket element list</param>
        private void SetSkin(int rocketIndex, List<int> indicesRocketElements)
        {
            Settings.Model.Set("RocketSkin", rocketIndex);

            SetRocket(rocketIndex);
            SetBackGround(rocketIndex);
            
            if(rocketIndex > 0) return;
            
            SetSkinElements(indicesRocketElements);
        }

        private void SetSkinElements(List<int> indices)
        {
            _currentSkinBuilder.UpdateSkin(indices);
            _currentRocketBetState.SkinBuilder.UpdateSkin(indices);
        }

        /// <summary>
        /// This method instantiate new background
        /// </summary>
        /// <param name="indexBackGround">Selected background index</param>
        private void SetBackGround(int indexBackGround)
        {
            _currentBackground?.Dispose();

            _currentBackground = CreateObject<IBackGround>(_backGrounds[indexBackGround].Prefab, _backGroundParent);
        }

        /// <summary>
        /// This method instantiate new rocket
        /// </summary>
        /// <param name="index">Selected rocket index</param>
        private void SetRocket(int index)
        {
            _currentRocketBetState?.Dispose();

            _currentRocketBetState = CreateObject<RocketBetState>(
                _rocketBetStates[index].gameObject, _rocketBetStateParent);

            _currentRocketBetState.SkinBuilder.Initialize();

            _currentSkinBuilder?.Dispose();

            _currentSkinBuilder =
                CreateObject<ISkinBuilder>(_rocketBetStates[index].SkinBuilderPrefab, _mainSkinParent);

            _currentSkinBuilder.Initialize();
        }

        private void Subscribe()
        {
            Settings.Model.EventManager.AddAction("UpdateRocketSkin",UpdateSkin);
            Settings.Model.EventManager.AddAction<float>("DoChangeScreenAnimation", DoChangeScreenAnimation);
        }

        private void UnSubscribe()
        {
            Settings.Model.EventManager.RemoveAction("UpdateRocketSkin", UpdateSkin);
            Settings.Model.EventManager.RemoveAction<float>("DoChangeScreenAnimation", DoChangeScreenAnimation);
            
        }
        
        [OnDestroy]
        private void CustomOnDestroy()
        {
            UnSubscribe();
        }

        private void OnDestroy()
        {
            CustomOnDestroy();
        }
    }
}
