/*
 * Models a conference participant who can be whispered to, recalled and timed out. Whisper and
 * recall actions go as requests through the injected executor with the owning conference attached,
 * and the caller's callback is passed along. Setting CountDownTimestamp starts a one-shot timer
 * whose callback marks a still-ringing user MISSED. UpdateStatus disposes that timer on each
 * status change. Equality and hashing rest on UserId.
 */
using System;
using System.Collections.Generic;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services;
using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Domain.Conferences
{
    using System.Threading;

    class ConferenceUser : BaseConferenceUser, IEquatable<ConferenceUser>
    {
        private readonly Services.IRequestExecutor m_executor;
        private readonly ITimeService m_timeService;
        private readonly Conference m_conference;

        /// <summary>
        /// Time from which the ringing countdown is measured; it is stored only when it lies before
        /// InProgressTimeout.
        /// </summary>
        private long m_countDownTimestamp;
        private System.Threading.Timer m_countDownTimer;

        public ConferenceUser(IRequestExecutor executor, ITimeService timeService, Conference conference)
        {
            m_executor = executor;
            m_timeService = timeService;
            m_conference = conference;
        }

        internal long InProgressTimeout
        {
            get
            {
                // Deadline 30 seconds ahead as produced by the time service; it is read fresh on
                // each access, so it moves forward over time.
                return m_timeService.Add(TimeSpan.FromSeconds(30));
            }

        }

        internal long CountDownTimestamp
        {
            get
            {
                return m_countDownTimestamp;
            }
            set
            {
                long currentTimeout = InProgressTimeout;
                // Worked case: with InProgressTimeout 1000 and a value of 400, the timer fires
                // after 600; a value of 1000 or more marks the user MISSED at once and starts no
                // timer.
                if (currentTimeout - value <= 0)
                {
                    // Status is assigned directly rather than through UpdateStatus, so no running
                    // timer is disposed on this path.
                    Status = ConferenceUserStatus.MISSED;
                    return;
                }
                else
                {
                    m_countDownTimestamp = value;
                    // The gap is the due time in milliseconds, and a period of -1 makes the timer
                    // fire once; any earlier timer in the field is replaced here, not disposed.
                    m_countDownTimer = new Timer(DoCountDown, null, currentTimeout - this.CountDownTimestamp, -1);
                }
            }
        }

        override public void StartWhisper(Action<ExecutionCallback> callback)
        {
            // Throws before any request is sent, so the callback is not invoked when already
            // whispering.
            if (this.IsWhispering)
            {
                throw new InvalidOperationException("Cannot start whisper while already whispering");
            }

            m_executor.DispatchAsync(new InviteWhisperRequest
            {
                Conference = m_conference,
                Guest = this
            }, callback);
        }

        override public void StopWhisper(Action<ExecutionCallback> callback)
        {
            if (!this.IsWhispering)
            {
                throw new InvalidOperationException("Cannot stop an unexisting whisper");
            }

            m_executor.DispatchAsync(new LeaveWhisperRequest
            {
                Conference = m_conference,
                User = this
            }, callback);
        }
        override public void PingBack(Action<ExecutionCallback> callback)
        {
            // Only users in one of these four statuses are recalled; for any other status the
            // method does nothing and the callback is not invoked.
            if (Status == ConferenceUserStatus.DECLINE
               || Status == ConferenceUserStatus.LATER
               || Status == ConferenceUserStatus.LEFT
               || Status == ConferenceUserStatus.MISSED)
            {
                // This must come before CountDownTimestamp is set: UpdateStatus disposes the
                // current timer, so the reverse order would cancel the countdown just started.
                UpdateStatus(ConferenceUserStatus.IN_PROGRESS, notify: true);
                // Counting from now gives the user the full 30-second window before DoCountDown
                // can mark them MISSED.
                CountDownTimestamp = m_timeService.Add(0);
                m_executor.DispatchAsync(new RecallRequest
                {
                    Conference = m_conference,
                    UserIds = new List<Guid>() { UserId }
                }, callback);
            }
        }
        /// <summary>
        /// Runs on a thread-pool thread when the one-shot timer fires.
        /// </summary>
        protected virtual void DoCountDown(object state)
        {
          // The timer is not reused, so it is released first; UpdateStatus below disposes it
          // again, which Timer tolerates.
          m_countDownTimer.Dispose();
            // Only a user still IN_PROGRESS (invited, ringing) becomes missed. Any other status is left as it is.
            if (Status == ConferenceUserStatus.IN_PROGRESS)
            {
                UpdateStatus(ConferenceUserStatus.MISSED, notify: true);
            }
        }

        internal override void UpdateStatus(ConferenceUserStatus newStatus, UserDeviceType? deviceType = null, bool notify = false)
        {
            // Null until CountDownTimestamp has started a timer; disposing stops a pending
            // countdown, so a newer status is not later overwritten by MISSED.
            if (m_countDownTimer != null)
            {
              m_countDownTimer.Dispose();
            }
            base.UpdateStatus(newStatus, deviceType, notify);
        }

        public bool Equals(ConferenceUser other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Two distinct instances are equal when they carry the same UserId.
            return other.UserId == this.UserId;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // The runtime type must be exactly ConferenceUser, so derived instances compare equal
            // here only by reference.
            if (obj.GetType() != typeof(ConferenceUser))
            {
                return false;
            }
            return Equals((ConferenceUser)obj);
        }

        public override int GetHashCode()
        {
            // Hashes UserId alone, matching the equality used by Equals.
            return this.UserId.GetHashCode();
        }

        public static bool operator ==(ConferenceUser left, ConferenceUser right)
        {
            // Static object.Equals treats two nulls as equal and one null as unequal, and
            // otherwise calls the Equals(object) override.
            return Equals(left, right);
        }

        public static bool operator !=(ConferenceUser left, ConferenceUser right)
        {
            return !Equals(left, right);
        }
    }
}
