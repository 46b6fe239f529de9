/*
 * A ListBox that, every six seconds, picks one of its items at random and tells that item's
 * container to animate. A System.Timers.Timer is created on Loaded and stopped on Unloaded. Its
 * ticks arrive on a worker thread, so each one is marshalled to the dispatcher before
 * RandomAnimate runs. Picks come from a pool of item positions, and a fixed-length queue holds the
 * most recent picks out of that pool so the same item is not chosen again straight away.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Timers;
using System.Windows.Threading;

namespace Dalsavik.Windows.UI.Controls
{
    public class AnimatedListBox : ListBox
    {
        #region ItemsBeforeNewLine

        public static readonly DependencyProperty ItemsBeforeNewLineProperty =
            DependencyProperty.Register("ItemsBeforeNewLine", typeof(int), typeof(AnimatedListBox),
            new UIPropertyMetadata(4));

        public const string ItemsBeforeNewLinePropertyName = "ItemsBeforeNewLine";
        public int ItemsBeforeNewLine
        {
            get { return (int)GetValue(ItemsBeforeNewLineProperty); }
            set { SetValue(ItemsBeforeNewLineProperty, value); }
        }
        #endregion ItemsBeforeNewLine

        #region timer

        static Random rnd = new Random();

        private Timer m_Timer;

        private int ticks = 0;
        private int lastCount = 0;

        /// <summary>
        /// Recently picked indices, oldest first; -1 entries are empty slots.
        /// </summary>
        Queue<int> m_lastAnimated = new Queue<int>();
        /// <summary>
        /// Pool of indices that may be picked next; indices held in m_lastAnimated are kept out of
        /// it.
        /// </summary>
        private List<int> m_index = new List<int>();

        #endregion timer

        public AnimatedListBox()
        {
            this.Loaded += AnimatedListBox_Loaded;
            this.Unloaded += AnimatedListBox_Unloaded;
            // At construction the property still holds its default of 4, so the queue starts with
            // four -1 slots; a value set later does not change the queue length.
            for (int i = 0; i < ItemsBeforeNewLine; ++i)
            {
                this.m_lastAnimated.Enqueue(-1);
            }
        }

        void AnimatedListBox_Unloaded(object sender, RoutedEventArgs e)
        {
            m_Timer.Stop();
        }

        void AnimatedListBox_Loaded(object sender, RoutedEventArgs e)
        {
            m_Timer = new Timer(6000);
            m_Timer.AutoReset = true;
            m_Timer.Elapsed += new ElapsedEventHandler(m_Timer_Elapsed);
            m_Timer.Start();
        }

        private void CreateIndex()
        {
            // Rebuilds the pool as 0 to Count-1 and records the count that RandomAnimate compares
            // against to detect a change.
            lastCount = this.Items.Count;
            if (lastCount > 0)
            {
                m_index.Clear();
                for (int i = 0; i < this.Items.Count; ++i)
                {
                    m_index.Add(i);
                }
            }
        }
        void m_Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Elapsed is raised on a thread-pool thread, so the work is queued onto the control's
            // dispatcher.
            Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(RandomAnimate));
        }

        private int getIndex()
        {
            // Trace with a queue length of 4 and 10 items: picking 7 removes it from the pool and
            // enqueues it, then the oldest entry is dequeued and rejoins the pool unless it is -1.
            // Index 7 is therefore out of the pool for the next four picks and can be chosen again
            // from the fifth. With an empty pool, -1 is enqueued instead so the queue keeps its
            // length, and -1 is returned.
            int nval = -1;
            if (m_index.Count > 0)
            {
                nval = m_index.ElementAt(rnd.Next(m_index.Count));
                m_index.Remove(nval);
                this.m_lastAnimated.Enqueue(nval);
            }
            else
            {
                this.m_lastAnimated.Enqueue(-1);
            }
            var oldVal = m_lastAnimated.Dequeue();
            if (oldVal != -1)
            {
                m_index.Add(oldVal);
            }

            return nval;
        }

        private void RandomAnimate()
        {
            try
            {
                // Check wether the index has to be recalculate
                if (lastCount != this.Items.Count)
                {
                    CreateIndex();
                }

                int rndIndex = getIndex();
                // -1 means no index was available, so nothing is animated on this tick.
                if (rndIndex >= 0)
                {
                    var randI = this.Items.GetItemAt(rndIndex);
                    if (randI != null)
                    {
                        // ContainerFromItem gives null for an item with no generated container,
                        // such as one not realized under virtualization, and such items are
                        // skipped.
                        var container =
                               this.ItemContainerGenerator.ContainerFromItem(randI);

                        var i = container as AnimatedListBoxItem;
                        if (i != null)
                        {
                            i.Tick();
                        }
                    }
                }

                ticks++;
            }
            catch { }

        }

        /// <summary>
        /// Makes every generated container an AnimatedListBoxItem, which the cast in RandomAnimate
        /// relies on.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new AnimatedListBoxItem();
        }

    }
}
