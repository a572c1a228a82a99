/*
 * Bot payout figure that shows the formatted amount and flies the shared Bezier flight, using its
 * own control point and its configured moveTime. It plays its close animation scaleAnimDelay
 * seconds after SetMove is called.
 */
using SolreTec.Common.Device;
using ZalmeNo.Configs;
using ZalmeNo.Model;
using ZalmeNo.Path;
using ZalmeNo.Sound;
using ZalmeNo.Tools.Anims.Transformer;
using ZalmeNo.Tools.Anims.VFX;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using RocketGame.UI.Players;
using Model = ZalmeNo.Model.Model;
using Random = UnityEngine.Random;

namespace RocketGame.Drop {
    public class RocketDrop : ARocketDrop {
        public TMP_Text tValue;
        public LandeDex closeAnim;
        public float moveTime;
        public override float MoveTime => moveTime;
        public float scaleAnimDelay;
        public Transform bezier;

        public override void SetValue(long num, string currency = null) {
            tValue.text = SolreTec.GameUtils.GetFormattedValueString(num, currency);
        }

        public override void SetMove(Transform anchor) {
            // The close animation is timed from the call to SetMove, so scaleAnimDelay counts from
            // the start of the flight.
            CreateNewPath().Wait(scaleAnimDelay).Action(() => { closeAnim.Play(); });
            PlayMoveAnim(anchor, bezier);
        }

    }
}
