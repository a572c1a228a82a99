/*
 * Picks an easing routine from an enum and holds serializable animation settings. GetEasingFunc
 * maps each EEasingType to the matching EasingPath routine through one shared delegate shape.
 * AnimConfig bundles a duration and easing with settings for scale, rotation and movement. Each of
 * those has an enable flag and curve fields, and rotation and movement also have a vector and a
 * flag about using curves.
 */
using System;
using UnityEngine;

namespace ZalmeNo.Tools.Anims
{
    public static class EasingTools
    {
        /// <summary>
        /// Signature shared by every EasingPath routine: a path, a duration, start and end values,
        /// and a per-step action, returning a path.
        /// </summary>
        public delegate Path.CPath EasingFunction(
            Path.CPath path, float time, float start, float end, Path.CPathEasingAction action);

        /// <summary>
        /// Declared as an extension, so callers can write easing.GetEasingFunc().
        /// </summary>
        public static EasingFunction GetEasingFunc(this EEasingType easing)
        {
            // Any value not listed falls back to linear easing instead of throwing.
            return easing switch
            {
                EEasingType.Linear      => Path.EasingPath.EasingLinear,
                EEasingType.QuadEaseIn  => Path.EasingPath.EasingQuadEaseIn,
                EEasingType.QuadEaseOut => Path.EasingPath.EasingQuadEaseOut,
                EEasingType.QuadEaseInOut => Path.EasingPath.EasingQuadEaseInOut,
                EEasingType.CubicEaseIn   => Path.EasingPath.EasingCubicEaseIn,
                EEasingType.CubicEaseOut  => Path.EasingPath.EasingCubicEaseOut,
                EEasingType.CubicEaseInOut => Path.EasingPath.EasingCubicEaseInOut,
                EEasingType.CircEaseIn    => Path.EasingPath.EasingCircEaseIn,
                EEasingType.CircEaseOut   => Path.EasingPath.EasingCircEaseOut,
                EEasingType.CircEaseInOut => Path.EasingPath.EasingCircEaseInOut,
                _ => Path.EasingPath.EasingLinear,
            };
        }
    }
    
    [Serializable]
    public class AnimConfig
    {
        [Header("COMMON")]
        [SerializeField]
        private float _timeAnim;
        [SerializeField]
        private EEasingType _easingType;

        [Header("SCALE")]
        [SerializeField]
        private bool _scaleAnim;
        [SerializeField]
        private bool _scale3d;
        /// <summary>
        /// Every curve starts as a constant 1 from time 0 to 1, so an unedited curve returns 1 at
        /// every point.
        /// </summary>
        [SerializeField]
        private AnimationCurve _scale = AnimationCurve.Linear(0, 1, 1, 1);
        [SerializeField]
        private AnimationCurve _scaleX = AnimationCurve.Linear(0, 1, 1, 1);
        [SerializeField]
        private AnimationCurve _scaleY = AnimationCurve.Linear(0, 1, 1, 1);
        [SerializeField]
        private AnimationCurve _scaleZ = AnimationCurve.Linear(0, 1, 1, 1);
        
        /// <summary>
        /// The rotation and movement curves below start at the same constant 1 as the scale curves.
        /// </summary>
        [Space]
        [Header("ROTATE")]
        [SerializeField]
        private bool _rotateAnim;
        [SerializeField]
        private bool _rotateWithCurves;
        /// <summary>
        /// Its x, y and z components are 0 unless set in the inspector.
        /// </summary>
        [SerializeField]
        private Vector3 _rotateSpeeder;
        [SerializeField]
        private AnimationCurve _rotateX = AnimationCurve.Linear(0, 1, 1, 1);
        [SerializeField]
        private AnimationCurve _rotateY = AnimationCurve.Linear(0, 1, 1, 1);
        [SerializeField]
        private AnimationCurve _rotateZ = AnimationCurve.Linear(0, 1, 1, 1);
        
        [Space]
        [Header("MOVE")]
        [SerializeField]
        private bool _moveAnim;
        [SerializeField]
        private bool _moveWithCurves;
        /// <summary>
        /// Its x, y and z components are 0 unless set in the inspector.
        /// </summary>
        [SerializeField]
        private Vector3 _moveSpeeder;
        [SerializeField]
        private AnimationCurve _moveX = AnimationCurve.Linear(0, 1, 1, 1);
        [SerializeField]
        private AnimationCurve _moveY = AnimationCurve.Linear(0, 1, 1, 1);
        [SerializeField]
        private AnimationCurve _moveZ = AnimationCurve.Linear(0, 1, 1, 1);

        /// <summary>
        /// Every serialized field also has a public getter and setter, so code can build or change
        /// a config at run time. AnimationCurve is a class, so assigning a curve stores a reference
        /// and does not copy it.
        /// </summary>
        public float TimeAnim { get => _timeAnim; set => _timeAnim = value; }
        public EEasingType EasingType { get => _easingType; set => _easingType = value; }
        public bool ScaleAnim { get => _scaleAnim; set => _scaleAnim = value; }
        public bool Scale3d { get => _scale3d; set => _scale3d = value; }
        public AnimationCurve Scale { get => _scale; set => _scale = value; }
        public AnimationCurve ScaleX { get => _scaleX; set => _scaleX = value; }
        public AnimationCurve ScaleY { get => _scaleY; set => _scaleY = value; }
        public AnimationCurve ScaleZ { get => _scaleZ; set => _scaleZ = value; }
        public bool RotateAnim { get => _rotateAnim; set => _rotateAnim = value; }
        public bool RotateWithCurves { get => _rotateWithCurves; set => _rotateWithCurves = value; }
        public Vector3 RotateSpeeder { get => _rotateSpeeder; set => _rotateSpeeder = value; }
        public AnimationCurve RotateX { get => _rotateX; set => _rotateX = value; }
        public AnimationCurve RotateY { get => _rotateY; set => _rotateY = value; }
        public AnimationCurve RotateZ { get => _rotateZ; set => _rotateZ = value; }
        public bool MoveAnim { get => _moveAnim; set => _moveAnim = value; }
        public bool MoveWithCurves { get => _moveWithCurves; set => _moveWithCurves = value; }
        public Vector3 MoveSpeeder { get => _moveSpeeder; set => _moveSpeeder = value; }
        public AnimationCurve MoveX { get => _moveX; set => _moveX = value; }
        public AnimationCurve MoveY { get => _moveY; set => _moveY = value; }
        public AnimationCurve MoveZ { get => _moveZ; set => _moveZ = value; }
    }
}
