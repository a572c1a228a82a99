/*
 * Serializable settings for one Animator change, made by a trigger or by setting a bool, together
 * with a playback speed and a duration that list players wait after it.
 */
using System;
using UnityEngine;

namespace ZalmeNo.Tools.Anims.VFX
{
    [Serializable]
    public class AnimatorAnimData
    {
        [SerializeField] private AnimStartType _animVariableType;
        [SerializeField] private string _animatorVarName;
        [Header("Скорость")]
        [SerializeField] private float _speedRate = 1;

        [Header("For Variable Bool")]
        [SerializeField] private bool _boolVar;
        [Header("Длительность")]
        [SerializeField] private float _timeAnim;

        public AnimStartType AnimVariableType => _animVariableType;
        public string AnimatorVarName => _animatorVarName;
        public bool BoolVar => _boolVar;
        public float TimeAnim => _timeAnim;
        
        public void PlayAnimator(Animator animator)
        {
            // Types other than Trigger and Bool set no parameter, but the speed below is still
            // applied.
            switch (AnimVariableType)
            {
                case AnimStartType.Trigger:
                    animator.SetTrigger(AnimatorVarName);
                    break;
                case AnimStartType.Bool:
                    animator.SetBool(AnimatorVarName, BoolVar);
                    break;
            }

            // Speed applies to the whole Animator, so it affects every state on it, and a later
            // entry's rate overrides an earlier one.
            animator.speed = _speedRate;
        }
    }
}
