/*
 * Poolable background object with a random scale and rotation, optional particle and trail
 * children, and a fade based on its age. The pool calls Reused to show it and Released to hide it.
 * SetColor applies a colour whose alpha is read from m_Fade at the item's age. Trails are moved
 * out to the parent. They follow this object's position each frame while it is in use, and they
 * start emitting a few frames after reuse.
 */
using FenneLia.Components;

using UnityEngine;
using UnityEngine.UI;

namespace RocketGame.Bg {
    public class BackgroundItem : MonoBehaviour, IPoolable {

        /// <summary>
        /// Sampled at seconds since Reused to give the alpha.
        /// </summary>
        [SerializeField] protected AnimationCurve m_Fade;

        [SerializeField] protected ParticleSystem[] m_Renderers;
        [SerializeField] protected TrailRenderer[] m_Trails;
        public float scaleFrom = 0.8f;
        public float scaleTo = 1f;
        public bool IsRotateable;
        public bool IsUVRotateable;
        protected float startRotation;
        protected ParticleSystem.MainModule tempParticleMainModule;

        public RectTransform RectTransform {
            get;
            set;
        }

        /// <summary>
        /// Time.time at the last Reused, used as the start of the fade.
        /// </summary>
        protected float m_Time;

        private void Awake() {
            RectTransform = transform as RectTransform;
            for (int i = 0; i < m_Trails.Length; i++)
            {
                // A single field holds the width, so after the loop it is the last trail's width,
                // and every trail is rescaled from it.
                startMultiplierScale = m_Trails[i].widthMultiplier;
                // Reparenting keeps the item's own rotation and scale from transforming the
                // trails.
                m_Trails[i].transform.parent = transform.parent;
                m_Trails[i].emitting = false;
            }
        }

        public bool IsUsed {
            get; set;
        }

        public void SetColor(Color color) {
            // For example, 2 s after reuse the alpha is m_Fade evaluated at 2.
            color.a = m_Fade.Evaluate(Time.time - m_Time);
            GetComponent<Image>().color = color;
            for (int i = 0; i < m_Renderers.Length; i++)
            {
                tempParticleMainModule = m_Renderers[i].main;
                tempParticleMainModule.startColor = color;
            }
            for (int i = 0; i < m_Trails.Length; i++)
            {
                m_Trails[i].endColor = Color.clear;
                // Trails run from the colour scaled by 0.75, alpha included, to fully clear.
                m_Trails[i].startColor = color * 0.75f;
            }
        }

        public void Released() {
            IsUsed = false;
            gameObject.SetActive(false);
        }

        public void Reused() {
            m_Time = Time.time;
            IsUsed = true;
            gameObject.SetActive(true);
            RectTransform.localScale = Random.Range(scaleFrom, scaleTo) * Vector3.one;
            // The integer overload gives 0..359. The value is used both as the starting angle and
            // as the spin rate in degrees per second.
            startRotation = Random.Range(0, 360);
            CancelInvoke("StartTrail");
            // Trails stay cleared and not emitting for three frame times, so the jump to the new
            // start position is not drawn. Cancelling first keeps repeated reuse from stacking
            // calls.
            Invoke("StartTrail", Time.deltaTime*3);
            for (int i = 0; i < m_Trails.Length; i++)
            {
                m_Trails[i].emitting = false;
                // Trail width follows the random scale; a base width of 2 at scale 0.9 gives 1.8.
                m_Trails[i].widthMultiplier = startMultiplierScale * RectTransform.localScale.x;
                m_Trails[i].Clear();
            }
            if (IsRotateable)
            {
                RectTransform.localEulerAngles = new Vector3(0, 0, startRotation);
            }
        }

        protected float startMultiplierScale;
        
        private void StartTrail()
        {
            for (int i = 0; i < m_Trails.Length; i++)
            {
                m_Trails[i].Clear();
                m_Trails[i].emitting = true;
            }
        }

        private void Update()
        {
            if (IsRotateable)
            {
                RectTransform.Rotate(0,0,Time.deltaTime*startRotation);
            }

            if (IsUsed)
            {
                for (int i = 0; i < m_Trails.Length; i++)
                {
                    // Trails live under the parent, so they are moved here to follow the item.
                    m_Trails[i].transform.position = transform.position;
                }
            }
            if (IsUVRotateable)
            {
                // Rotates the material UV at 45 degrees per second, converted to radians and
                // wrapped to 0..2π.
                GetComponent<Image>().material.SetFloat("_RotateUvAmount", Time.time*45*Mathf.Deg2Rad % (2 * Mathf.PI));
            }
        }
    }
}
