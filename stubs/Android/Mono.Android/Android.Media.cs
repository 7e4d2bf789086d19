// Stand-in of Mono.Android's Android.Media: a media player that plays nothing but keeps its state (prepared, started, stopped, released) as the real one does.
using System;

namespace Android.Media
{
    /// <summary>
    /// Plays nothing: a started player stays playing until stopped, as its sound never reaches an
    /// end here, so Completion is never raised. Calls the player's state does not allow throw
    /// IllegalStateException, as on a device.
    /// </summary>
    public class MediaPlayer : Java.Lang.Object
    {
        private enum State
        {
            Idle,
            Prepared,
            Started,
            Stopped,
            End,
        }

        private State state = State.Idle;

        public MediaPlayer()
        {
        }

        /// <summary>A player of the raw sound resource, prepared; null when there is no such sound.</summary>
        public static MediaPlayer Create(Android.Content.Context context, int resid) =>
            context.Resources.HasRaw(resid) ? new MediaPlayer { state = State.Prepared } : null;

        private EventHandler completion;

        /// <summary>Raised when the playback reaches the end of the sound.</summary>
        public event EventHandler Completion
        {
            add => completion += value;
            remove => completion -= value;
        }

        public bool IsPlaying => state == State.Started;

        /// <summary>Readies a stopped (or prepared) player to start again.</summary>
        public void Prepare()
        {
            if (state != State.Stopped && state != State.Prepared)
                throw new Java.Lang.IllegalStateException("prepare called in state " + state);
            state = State.Prepared;
        }

        public void Start()
        {
            if (state != State.Prepared && state != State.Started)
                throw new Java.Lang.IllegalStateException("start called in state " + state);
            state = State.Started;
        }

        public void Stop()
        {
            if (state != State.Prepared && state != State.Started && state != State.Stopped)
                throw new Java.Lang.IllegalStateException("stop called in state " + state);
            state = State.Stopped;
        }

        /// <summary>Frees the player; it takes no call after this.</summary>
        public void Release()
        {
            state = State.End;
            completion = null;
        }
    }
}
