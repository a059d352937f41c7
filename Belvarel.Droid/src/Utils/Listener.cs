/*
 * Forwards an animation's start and end to two optional callbacks; a null callback is skipped.
 */
using System;
using Android.Animation;

namespace Belvarel.Droid.Utils
{
    public class Listener : Java.Lang.Object, Animator.IAnimatorListener
    {
        readonly Action onStart;
        readonly Action onEnd;

        public Listener(Action onStart, Action onEnd)
        {
            this.onStart = onStart;
            this.onEnd = onEnd;
        }

        public void OnAnimationStart(Animator animation)
        {
            onStart?.Invoke();
        }

        public void OnAnimationEnd(Animator animation)
        {
            onEnd?.Invoke();
        }
    }
}
