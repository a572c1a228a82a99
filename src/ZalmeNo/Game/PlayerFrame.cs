/*
 * Blinks a UI Image. Show starts a fresh path that queues count on-off pairs, each step after a
 * hideTime wait, and Hide clears the path and turns the frame off, which Start also does.
 */
using System;
using ZalmeNo.Base;
using ZalmeNo.Path;
using UnityEngine;
using UnityEngine.UI;

namespace ZalmeNo.Game
{
    public class PlayerFrame : MonoBehaviourLight
    {
        public Image frame;

        public float hideTime = 0.1f;

        public int count = 3;
        
        void Start()
        {
            Hide();
        }

        public virtual void Show()
        {
            Path = CPath.Create();

            // The defaults give six 0.1 s steps, about 0.6 s in all, ending with the frame off.
            for (int i = 0; i < count; i++)
            {
                Path.Wait(hideTime).Action(() => frame.enabled = true );
                
                Path.Wait(hideTime).Action(() => frame.enabled = false );
            }
        }

        public virtual void Hide()
        {
            Path         = null;
            frame.enabled = false;
        }
    }
}
