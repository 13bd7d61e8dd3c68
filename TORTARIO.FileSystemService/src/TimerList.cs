/*
 * Keeps System.Threading.Timer objects in a list. Adds and removes are serialized under a single
 * lock on the TimerList type, which every instance shares.
 */
#region Using Directives

using System.Collections.Generic;
using System.Threading;

#endregion Using Directives

namespace TORTARIO.FileSystemService
{
    #region Non-Visual Controls

    public class TimerList : List<System.Threading.Timer>
    {
        public void Add(System.Threading.Timer t)
        {
            Monitor.Enter(typeof(TimerList));
            try
            {
                base.Add(t);
            }
            finally
            {
                Monitor.Exit(typeof(TimerList));
            }
        }

        public bool Remove(System.Threading.Timer t)
        {
            Monitor.Enter(typeof(TimerList));
            try
            {
                return base.Remove(t);
            }
            finally
            {
                Monitor.Exit(typeof(TimerList));
            }
        }

        /// <summary>
        /// The lock is held only while the enumerator is created, not while it is iterated.
        /// </summary>
        public List<Timer>.Enumerator GetEnumerator()
        {
            Monitor.Enter(typeof(TimerList));
            try
            {
                return base.GetEnumerator();
            }
            finally
            {
                Monitor.Exit(typeof(TimerList));
            }
        }

    }

    #endregion Non-Visual Controls
}
