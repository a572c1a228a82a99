/*
 * Base component that holds the shared path, which each animation here advances once per frame,
 * scaled by SpeedRate.
 */
using UnityEngine;

namespace ZalmeNo.Tools.Anims.VFX
{
    public abstract class AxBaseAnim : MonoBehaviour
    {
        public float SpeedRate { get; set; } = 1f;

        protected Path.CPath Path;
        protected Path.CPath CPathCreate() => ZalmeNo.Path.CPath.Create();

        protected virtual void Awake()
        {
        }

        protected virtual void Start()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void Update()
        {
            // A SpeedRate of 2 runs the path twice as fast; a null Path means nothing is
            // animating.
            Path?.Update(Time.deltaTime * SpeedRate);
        }
    }
}
