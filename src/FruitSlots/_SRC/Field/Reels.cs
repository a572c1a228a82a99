/*
 * Drives the ring of reel sectors: at startup it gives each sector a fruit type and a rate, then
 * reacts to model events to spin, stop and idle. OnReelsStart cancels running coroutines and calls
 * Play, which lights sectors one after another in repeated passes. OnReelsStop only stores the
 * target sector ids; the running pass picks them up when it finishes and hands over to StopAnim.
 * StopAnim lands the light on the first target, flies lucky stars to any further targets, then
 * signals the FSM. Bet events mark player icons on sectors of the bet type, and the
 * FieldIdleActive flag starts or stops a looping idle light show.
 */
using System.Collections;
using FruitSlots._SRC.Data;
using ZalmeNo.Base;
using ZalmeNo.Model;
using static ZalmeNo.Settings;
using ZalmeNo.Utils;
using System;
using Coffee.UIEffects;
using FruitSlots.LocalServer;
using UnityEngine;
using UnityEngine.Events;
using Event = UnityEngine.Event;

namespace FruitSlots._SRC.Field
{
    public class Reels : MonoBehaviourLight
    {
        /// <summary>
        /// Seconds for one full pass around the ring; each light step lasts this divided by the
        /// sector count, e.g. 0.5 / 24 ≈ 0.021 s.
        /// </summary>
        [SerializeField] private float _timeCyclePlay = 0.5f;
        /// <summary>
        /// Base length of one idle flash: 40% goes to the fade toward white and 60% to the fade
        /// back, e.g. 2.5 gives 1.0 s and 1.5 s.
        /// </summary>
        [SerializeField] private float _idleCycleTime = 2.5f;
        /// <summary>
        /// Number of sectors lit one by one just before the winner in the stop run; it must not
        /// exceed the sector count, or StopAnim's wrapped index can still be negative.
        /// </summary>
        [SerializeField] private int _stopThreshold;

        [SerializeField] private ReelSector[] _sectors;
        [SerializeField] private ReelsLuckyStarPool _stars;

        /// <summary>
        /// Targets in server numbering: entry 0 is the main win, and any further entries are lucky
        /// bonus sectors. It is null while the spin has no result, which keeps PlayRoundAnim
        /// circling.
        /// </summary>
        private uint[] _winSectors;
        /// <summary>
        /// Keeps Play from starting a second spin while one runs; cleared when StopAnim begins or
        /// when all sectors are reset.
        /// </summary>
        private bool _isSpinning;
        private int _currentIdleAnimId;
        /// <summary>
        /// Last applied value of the FieldIdleActive flag, so repeated notifications with an
        /// unchanged value do not restart the idle coroutine.
        /// </summary>
        private bool _stateActivated;

        private void Start()
        {
            // Sectors must have their types before the handlers below start matching bets against
            // CurrentType.
            Initialize();

            Model.EventManager.AddAction("OnReelsStart", OnReelsStart);
            Model.EventManager.AddAction<uint[]>("OnReelsStop", OnReelsStop);
            Model.EventManager.AddAction<int>("OnBetsClear", ClearBets);
            Model.EventManager.AddAction<int, EFruitsType, int>("OnBetsChanged", BetsChanged);
            Model.EventManager.AddAction<EFruitGameStatus>("OnGameStatusChanged", OnGameStatusChanged);
            Model.EventManager.AddAction("StopWinAnim", ResetAllSectors);
            
            Model.EventManager.AddAction("OnFieldIdleActiveChanged", OnFieldIdleActiveChanged);
            Model.EventManager.AddAction<int, bool>("OnChangePlayerVisible", OnChangePlayerVisible);
            // Applies the current idle flag right away instead of waiting for the first change
            // event.
            OnFieldIdleActiveChanged();
        }

        private void OnDestroy()
        {
            // Each subscription from Start is removed with the same signature, so the event
            // manager keeps no handler pointing at this destroyed object.
            Model.EventManager.RemoveAction("OnReelsStart", OnReelsStart);
            Model.EventManager.RemoveAction<uint[]>("OnReelsStop", OnReelsStop);
            Model.EventManager.RemoveAction<int, EFruitsType, int>("OnBetsChanged", BetsChanged);
            Model.EventManager.RemoveAction<int>("OnBetsClear", ClearBets);
            Model.EventManager.RemoveAction<EFruitGameStatus>("OnGameStatusChanged", OnGameStatusChanged);
            Model.EventManager.RemoveAction("StopWinAnim", ResetAllSectors);
            
            Model.EventManager.RemoveAction("OnFieldIdleActiveChanged", OnFieldIdleActiveChanged);
            Model.EventManager.RemoveAction<int, bool>("OnChangePlayerVisible", OnChangePlayerVisible);
        }

        private void Initialize()
        {
            // Parallel tables indexed by sector: types[i] is cast to EFruitsType and mult[i] is
            // that sector's rate, where a rate above 1 shows an x badge in ReelSector. Both hold
            // 24 entries, so _sectors needs at least 24 elements.
            int[] types = { 5, 7, 2, 2, 3, 3, 1, 6, 6, 8, 3, 5, 5, 7, 0, 0, 3, 1, 1, 4, 4, 9, 3, 7 };
            int[] mult =  { 0,  0,  50, 0, 0, 3 ,0, 0, 3, 0, 0, 3, 0, 0, 3, 0, 0, 3, 0, 3, 0, 0, 0, 3 };
            for (int i = 0; i < types.Length; i++)
            {
                _sectors[i].Initialize((EFruitsType) types[i], mult[i]);
            }
       
        }

        private void OnFieldIdleActiveChanged()
        {
            bool idleStarted = Model.GetBool("FieldIdleActive", false);

            // Ignores notifications that do not change the flag; without this, a repeated true
            // would start a second idle coroutine next to the first.
            if (idleStarted == _stateActivated)
            {
                return;
            }

            _stateActivated = idleStarted;

            if (idleStarted)
            {
                StartCoroutine(PlayIdleFieldAnimation());
                return;
            }
            
            // Stops the idle loop; StopAllCoroutines also ends any spin coroutine running on this
            // component.
            StopAllCoroutines();
        }
        
        private void ClearBets(int id)
        {
            // Removes the player from every sector, whatever its type.
            foreach (var reelSector in _sectors)
            {
                reelSector.RemovePlayer(id);
            }
        }

        /// <summary>
        /// Adds or removes the player's icon on every sector whose type matches the bet; a count of
        /// zero or less means no bet, e.g. (2, type, 0) removes player 2 from all sectors of that
        /// type.
        /// </summary>
        private void BetsChanged(int id, EFruitsType type, int count)
        {
            StaticUtils.ForEach(_sectors, sector =>
            {
                if (sector.CurrentType != type) return;
                if (count <= 0)
                {
                    sector.RemovePlayer(id);
                }
                else
                {
                    sector.AddPlayer(id);
                }
            });
        }

        private void OnChangePlayerVisible(int index, bool visible)
        {
            // Each sector reads visibility from the model itself, so a refresh of every sector is
            // all that is needed here.
            foreach (ReelSector reelSector in _sectors)
            {
                reelSector.ChangePlayerVisible();
            }
        }

        private void Play()
        {
            if (_isSpinning)
            {
                return;
            }
            
            // Clearing the previous result makes PlayRoundAnim keep circling until OnReelsStop
            // supplies new targets.
            _winSectors = null;
            _isSpinning = true;
            
            Model.EventManager.Invoke("OnSoundManagerLoop", "round_spin");
            
            // Hides win effects left from the last round before the light starts moving.
            foreach (ReelSector reelSector in _sectors)
            {
                reelSector.ResetThis();
            }

            // Start id 0 maps to the last local index, so the first pass lights only that sector,
            // and later passes run from index 0 to the end.
            StartCoroutine(PlayRoundAnim(0));
        }

        private void OnGameStatusChanged(EFruitGameStatus status)
        {
            // Re-reads the idle flag on every status change; the guard inside stops it from
            // restarting an idle loop already marked as running.
            OnFieldIdleActiveChanged();
            
            if (status == EFruitGameStatus.Bet)
            {
                ResetAllSectors();
            }
        }
        
        private void ResetAllSectors()
        {
            _isSpinning = false;;
            
            foreach (ReelSector reelSector in _sectors)
            {
                reelSector.ResetThis();
            }
        }

        private int TransformToSectorId(int serverSectorId)
        {
            // Server and local numbering run in opposite directions: with 24 sectors, server 0 is
            // local 23 and server 23 is local 0.
            return _sectors.Length - serverSectorId - 1;
        }

        private void OnReelsStart()
        {
            // Cancels an idle loop or an earlier spin, so only one coroutine drives the lights.
            StopAllCoroutines();
            Play();
        }

        private void OnReelsStop(uint[] targetSectors)
        {
            // Only stores the targets; the running pass checks them when it ends, so the stop run
            // always starts from index 0.
            _winSectors = targetSectors;
        }

        private IEnumerator PlayRoundAnim(int startId)
        {
            float timePerEach = _timeCyclePlay / _sectors.Length;
            for (int i = TransformToSectorId(startId); i < _sectors.Length; i++)
            {
                _sectors[i].PlayLight();
                yield return new WaitForSeconds(timePerEach);
            }

            // Chains a new coroutine instead of looping: another full pass while no result is
            // known, otherwise the stop run.
            StartCoroutine(_winSectors == null
                ? PlayRoundAnim(_sectors.Length - 1) 
                : StopAnim());
        }
        
        private IEnumerator StopAnim()
        {
            _isSpinning = false;
            
            float timePerEach = _timeCyclePlay / _sectors.Length;
            int winSector = TransformToSectorId((int)_winSectors[0]);
            
            // Counts back _stopThreshold sectors from the winner, wrapping below 0, so the last
            // steps end on it. With 24 sectors and a threshold of 5, winner 20 gives 15: lights
            // 0–14, then 15–19, leaving targetId at 20. Winner 2 gives -3, wrapped to 21: lights
            // 0–20, then 21, 22, 23, 0, 1, leaving 2.
            int targetId = winSector;
            if(targetId < _stopThreshold)
            {
                targetId = winSector - _stopThreshold;
                if(targetId < 0) targetId = _sectors.Length + targetId;
            }
            else
            {
                targetId -= _stopThreshold;
            }

            for (int i = 0; i < targetId; i++)
            {
                _sectors[i].PlayLight();
                yield return new WaitForSeconds(timePerEach);
            }
            
            for (int i = 0; i < _stopThreshold; i++)
            {
                // Lights the current sector, then advances with wraparound, so after the loop
                // targetId points at the winner.
                _sectors[targetId].PlayLight();
                targetId++;
                if (targetId > _sectors.Length - 1) targetId = 0;
                yield return new WaitForSeconds(timePerEach);
            }
            
            _sectors[targetId].PlayWinEffect();          
            Model.EventManager.Invoke("OnSoundManagerStop", "round_spin");

            // Get Lucky bonus animation
            if (_winSectors.Length > 1)
            {
                // Each extra target gets a star flown from the main win sector. The loop waits for
                // the star's flight time before lighting the target, so stars fly one after
                // another.
                Model.EventManager.Invoke("OnSoundManagerPlay", "lucky_win");
                
                ReelSector sectorFrom = _sectors[TransformToSectorId((int)_winSectors[0])];
                for (int i = 1; i < _winSectors.Length; i++)
                {
                    int sectorToIndex = TransformToSectorId((int) _winSectors[i]);
                    ReelsLuckyStar star = _stars.GetItem();
                    Model.EventManager.Invoke("OnSoundManagerPlay", "lucky_sparkle");
                    star.Play(sectorFrom.transform.position, _sectors[sectorToIndex].transform.position);
                    yield return new WaitForSeconds(star.TimePlayAnim);
                    _sectors[sectorToIndex].PlayWinEffect();
                }
            }
            
            // Sent only after every lucky star has landed, so the FSM hears of completion after
            // the whole win sequence.
            Fsm.Invoke("OnFieldAnimationComplete");
        }

        private IEnumerator PlayIdleFieldAnimation()
        {
            // Random.Range with int bounds excludes the maximum, so the show starts with pattern
            // 0, 1 or 2 and then cycles 0, 1, 2, 0.
            _currentIdleAnimId = UnityEngine.Random.Range(0, 3);
            
            _stateActivated = true;
            int currentStartIndex = 0;
            float timeIdleOpen = _idleCycleTime * 0.4f;
            float timeIdleClose = _idleCycleTime * 0.6f;
            while (true)
            {
                // Each pattern runs 24 steps and then falls through to the next check, so the
                // following pattern starts in the same while pass.
                currentStartIndex = 0;
                if (_currentIdleAnimId == 0)
                {
                    for (int i = 0; i < 24; i++)
                    {
                        for (int z = 0; z < 4; z++)
                        {
                            // Four sectors six apart, e.g. 0, 6, 12, 18 with 24 sectors, moving
                            // one step every 0.8 s.
                            int sectorId = (currentStartIndex + z * 6) % _sectors.Length;
                            _sectors[sectorId].PlayIdleLight(timeIdleOpen, timeIdleClose);   
                        }
                        yield return new WaitForSeconds(0.8f);
                        currentStartIndex = ++currentStartIndex % _sectors.Length;
                    }
                    _currentIdleAnimId++;
                }

                if (_currentIdleAnimId == 1)
                {
                    for (int i = 0; i < 24; i++)
                    {
                        for (int z = 0; z < 4; z++)
                        {
                            int sectorId = (currentStartIndex + z * 6) % _sectors.Length;
                            // The same four anchors, each lit with its neighbour, moving two steps
                            // every 1.55 s. The start index carries over from pattern 0, which
                            // after 24 single steps on 24 sectors is back at 0.
                            int sectorId2 = (sectorId + 1) % _sectors.Length;
                            _sectors[sectorId].PlayIdleLight(timeIdleOpen, timeIdleClose);   
                            _sectors[sectorId2].PlayIdleLight(timeIdleOpen, timeIdleClose);   
                        }
                        yield return new WaitForSeconds(1.55f);
                        currentStartIndex = ++currentStartIndex % _sectors.Length;
                        currentStartIndex = ++currentStartIndex % _sectors.Length;
                    }
                    _currentIdleAnimId++;
                }

                if (_currentIdleAnimId == 2)
                {
                    // Lights all even sectors, then all odd ones, switching every 2 s.
                    bool even = true;
                    for (int i = 0; i < 24; i++)
                    {
                        for (int z = 0; z < _sectors.Length; z++)
                        {
                            if (even)
                            {
                                if (z % 2 == 0)
                                {
                                    _sectors[z].PlayIdleLight(timeIdleOpen, timeIdleClose);
                                }
                            }
                            else
                            {
                                if (z % 2 != 0)
                                {
                                    _sectors[z].PlayIdleLight(timeIdleOpen, timeIdleClose);
                                }
                            }
                        }
                        yield return new WaitForSeconds(2.0f);
                        even = !even;
                    }
                    
                    // Back to pattern 0 on the next while pass; the loop ends only when the
                    // coroutine is stopped.
                    _currentIdleAnimId = 0;
                }
            }
        }
    }
}
