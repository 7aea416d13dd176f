// Stand-in for the Spine runtime's AnimationState and TrackEntry (Spine): tracks of current animations and their events; a blank skeleton's animations last 0 s.
using System.Collections.Generic;

namespace Spine
{
    public class TrackEntry
    {
        internal readonly string animationName;
        internal readonly bool loop;

        internal TrackEntry(string animationName, bool loop)
        {
            this.animationName = animationName;
            this.loop = loop;
        }

        public override string ToString() => animationName ?? "<none>";
    }

    public class AnimationState
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);

        public event TrackEntryDelegate Start, Interrupt, End, Dispose, Complete;

        readonly List<TrackEntry> tracks = new List<TrackEntry>();

        // The entry it replaces is interrupted, ended and disposed (no mixing here), then the new one starts.
        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            while (tracks.Count <= trackIndex) tracks.Add(null);
            TrackEntry old = tracks[trackIndex];
            TrackEntry entry = new TrackEntry(animationName, loop);
            tracks[trackIndex] = entry;
            if (old != null)
            {
                Interrupt?.Invoke(old);
                End?.Invoke(old);
                Dispose?.Invoke(old);
            }
            Start?.Invoke(entry);
            return entry;
        }

        // Called by the owning component each frame. Every animation is 0 s long, so a looping entry completes
        // each update, and a non-looping one completes, ends and is disposed (still current while its events run)
        // on its first update, then leaves the track.
        internal void Update(float delta)
        {
            for (int i = 0; i < tracks.Count; i++)
            {
                TrackEntry entry = tracks[i];
                if (entry == null) continue;
                Complete?.Invoke(entry);
                if (entry.loop || tracks[i] != entry) continue;
                End?.Invoke(entry);
                Dispose?.Invoke(entry);
                if (tracks[i] == entry) tracks[i] = null;
            }
        }

        // The names of the current animations, as the bosses compare them.
        public override string ToString()
        {
            List<string> names = new List<string>();
            foreach (TrackEntry e in tracks)
                if (e != null) names.Add(e.ToString());
            return names.Count == 0 ? "<none>" : string.Join(", ", names);
        }
    }
}
