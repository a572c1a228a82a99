/*
 * Shows a spare jackpot area only when there are more jackpots than _countJp. It reads the
 * "Jackpots" model list at start and again whenever OnJackpotsChanged runs.
 */
using System.Collections.Generic;
using ZalmeNo.Base;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;
using UnityEngine;

namespace RocketGame._SRC.PilotCommon.Components
{
    public class RocketJpSpaceEnabler : MonoBehaviourExtBind
    {
        [SerializeField] 
        int _countJp = 2;

        [SerializeField] 
        GameObject _jpSpace;
        
        [OnStart]
        void StartThis()
        {
            OnJackpotsChanged();
        }

        [Bind]
        void OnJackpotsChanged()
        {
            List<PEventJackpot> jps = Model.GetList("Jackpots", new List<PEventJackpot>());
            // A missing list counts as empty. With the default of 2, three jackpots show the area,
            // while two or fewer hide it.
            _jpSpace.SetActive(jps.Count > _countJp);
        }
    }
}
