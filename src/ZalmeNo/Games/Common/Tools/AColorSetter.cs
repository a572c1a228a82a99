/*
 * Abstract bridge for reading and writing the color of a rendering component.
 */
using UnityEngine;

namespace ZalmeNo.Games.Common.Tools
{
    public abstract class AColorSetter : MonoBehaviour
    {
        public abstract Color GetColor();
        
        public abstract Color SetColor(Color color);

    }
}
