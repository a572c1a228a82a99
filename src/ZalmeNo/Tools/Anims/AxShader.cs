/*
 * Animates material floats along curves. Start caches the material from an Image or a Renderer.
 * Play runs a linear path from 0 to 1 over _time and sets each listed property to its curve's
 * value at that point. Stop and ResetThis drop the path and write back each curve's value at 0.
 */
using System;
using ZalmeNo.Path;
using ZalmeNo.Tools.Anims.VFX;
using UnityEngine;
using UnityEngine.UI;

namespace ZalmeNo.Tools.Anims
{
    [Serializable]
    public class AnimShaderData
    {
        [SerializeField]
        private string _materialProperty;
        [SerializeField]
        private AnimationCurve _curve;

        public string MaterialProperty => _materialProperty;
        public AnimationCurve Curve => _curve;
    }
    
    public class LandeDexShader : LandeDex
    {
        [SerializeField]
        private float _time;
        [SerializeField]
        private AnimShaderData[] _animShaderData;
        [SerializeField]
        private bool _isUI;
        
        public Material Material { get; set; }
        protected override void Start()
        {
            base.Start();
            if (_isUI)
            {
                Material = GetComponent<Image>()?.material;
            }
            else
            {
                // Renderer.material returns this renderer's own material instance, so the writes
                // do not change the shared asset.
                Material = GetComponent<Renderer>()?.material; 
            }

            if (Material == null)
            {
                Log.Error("Material not found in object " + gameObject.name);
            }
        }

        public override void Play()
        {
            Path = CPath.Create();

            // Each curve is sampled at the current fraction. For example, with _time 2, one second
            // in evaluates every curve at 0.5.
            EasingPath.EasingLinear(Path, _time, 0, 1, f =>
            {
                foreach (var data in _animShaderData)
                {
                    Material.SetFloat(data.MaterialProperty, data.Curve.Evaluate(f));
                }
            });
        }

        public override void Stop()
        {
            ResetThis();
        }

        public override void ResetThis()
        {
            Path = null;

            foreach (var data in _animShaderData)
            {
                // Sampling at 0 restores the starting look that Play begins from.
                Material.SetFloat(data.MaterialProperty, data.Curve.Evaluate(0));
            }
        }
    }
}
