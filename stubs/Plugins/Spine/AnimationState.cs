// Stand-in for the Spine runtime's AnimationState and TrackEntry (Spine): tracks of current animations and their events;
// an animation lasts as long as the skeleton data says, one that it does not list (or no data) 0 s.
using System.Collections.Generic;
using Spine.Unity;

namespace Spine
{
    public class TrackEntry
    {
        internal readonly string animationName;
        internal readonly bool loop;
        internal float time;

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

        // Called by the owning component each frame with its skeleton data. An entry completes when its time reaches
        // its animation's length, a looping one each time round (a 0 s one each update); a non-looping one then ends
        // and is disposed (still current while its events run), and leaves the track.
        internal void Update(float delta, SkeletonDataAsset data)
        {
            for (int i = 0; i < tracks.Count; i++)
            {
                TrackEntry entry = tracks[i];
                if (entry == null) continue;
                float length = 0;
                if (data != null) data.animations.TryGetValue(entry.animationName, out length);
                float before = entry.time;
                entry.time += delta;
                if (length > 0 && (int)(entry.time / length) == (int)(before / length)) continue;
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
