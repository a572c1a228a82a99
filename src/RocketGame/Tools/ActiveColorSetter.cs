/*
 * Picks the active or inactive color from a flag and hands it to an AnimColorSetter, which fades
 * to it over time seconds.
 */
using ZalmeNo.Base;
using ZalmeNo.Path;
using UnityEngine;

namespace RocketGame.Tools
{
    public class ActiveColorSetter : MonoBehaviourExt
    {
        public AnimColorSetter anim;
        public Color active;
        public Color inactive;
        public float time;

        public void SetColor(bool isActive)
        {
            anim.SetColor(time, isActive ? active : inactive);
        }
    }
}
