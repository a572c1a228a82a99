/*
 * Contracts and serialized data for building a rocket skin. ComponentElements pairs an element
 * kind with its candidate sprites, and RocketElements pairs a kind with the UI Images that show
 * it. ISkinComponentsData resolves a sprite from a kind and an index. ISkinBuilder applies a list
 * of element values, and IBackGround wraps an animated background prefab.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace BuildingSkin
{
    public interface IBackGround
    {
        float DurationBackGroundAnimation { get; }
        GameObject Prefab { get; }
        void EnableBackGround(bool status);
        /// <summary>
        /// The callback parameter lets the caller continue once the background action has run.
        /// </summary>
        void DoAction(Action callback);
        void Dispose();
    }

    public interface ISkinBuilder
    {
        void Initialize();
        /// <summary>
        /// Takes one int per rocket element. The interface does not fix how a builder maps them to
        /// ComponentType.
        /// </summary>
        void UpdateSkin(List<int> rocketElements);
        void Dispose();
    }

    public interface ISkinComponentsData
    {
        void Initialize();
        /// <summary>
        /// The element kind is passed as an int rather than as ComponentType, and indexSprite
        /// selects within that kind's sprites.
        /// </summary>
        Sprite GetSpriteElement(int elementType, int indexSprite);
    }

    // Element kinds of a rocket skin, used only as indices (their count is set by the serialized data).
    public enum ComponentType
    {
    }

    [Serializable]
    public class ComponentElements
    {
        public ComponentType Type;
        public List<Sprite> Sprites;
    }

    [Serializable]
    public class RocketElements
    {
        public ComponentType Type;
        public Image[] Images;
    }
}
