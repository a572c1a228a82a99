/*
 * Switches a set of objects on when the path reaches the play step and off on Stop.
 */
using UnityEngine;

namespace ZalmeNo.Tools.Anims.VFX
{

    public class LandeDexGameObjects : LandeDexPath
    {
        [SerializeField] private GameObject[] _gameObjects;

        protected override void PlayAnim()
        {
            foreach (var o in _gameObjects)
            {
                o.SetActive(true);
            }
        }

        /// <summary>
        /// Stop acts at once and does not clear Path.
        /// </summary>
        public override void Stop()
        {
            foreach (var o in _gameObjects)
            {
                o.SetActive(false);
            }
        }
    }
}
