// Stand-in for the Unity engine: legacy Animation with named clips. A clip's length comes from the
// prefab placeholder; a clip plays once (or wraps when marked to loop), and its AnimationEvents
// fire when the play time passes them, on the scripts of the Animation's own GameObject.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class AnimationClip : Object
    {
        internal readonly List<AnimationEvent> m_events = new List<AnimationEvent>();

        public float length { get; internal set; }
        public bool isLooping { get; internal set; }

        /// <summary>Clips are shared by every copy of a prefab, so events added here pile up.</summary>
        public void AddEvent(AnimationEvent evt) { m_events.Add(evt); }
    }

    public sealed class AnimationEvent
    {
        public string functionName { get; set; }
        public float time { get; set; }
    }

    public class TrackedReference
    {
        public static implicit operator bool(TrackedReference exists) { return (object)exists != null; }
    }

    public sealed class AnimationState : TrackedReference
    {
        internal readonly AnimationClip m_clip;
        internal bool m_playing;

        internal AnimationState(AnimationClip clip) { m_clip = clip; }

        public string name { get { return m_clip.name; } }
        public float time { get; set; }
        public float length { get { return m_clip.length; } }
    }

    public sealed class Animation : Behaviour
    {
        internal readonly Dictionary<string, AnimationState> m_states = new Dictionary<string, AnimationState>();
        private int m_plays;

        internal void AddClip(AnimationClip clip)
        {
            m_states[clip.name] = new AnimationState(clip);
        }

        public AnimationClip GetClip(string name)
        {
            return m_states.TryGetValue(name, out AnimationState s) ? s.m_clip : null;
        }

        public AnimationState this[string name]
        {
            get { return m_states.TryGetValue(name, out AnimationState s) ? s : null; }
        }

        public bool isPlaying
        {
            get
            {
                foreach (AnimationState s in m_states.Values) if (s.m_playing) return true;
                return false;
            }
        }

        public bool IsPlaying(string name)
        {
            AnimationState s = this[name];
            return s != null && s.m_playing;
        }

        /// <summary>Plays the clip from its start and stops the others.</summary>
        public bool Play(string animation)
        {
            AnimationState s = this[animation];
            if (s == null)
            {
                Debug.LogWarning("The animation state " + animation + " could not be played because it couldn't be found!");
                return false;
            }
            Stop();
            s.time = 0;
            s.m_playing = true;
            m_plays++;
            return true;
        }

        /// <summary>
        /// This stub switches to the clip at once, the same as Play, with no blend over time; in
        /// Unity, CrossFade fades the new clip in and the others out, by default over 0.3 seconds.
        /// </summary>
        public void CrossFade(string animation) { Play(animation); }

        public void Stop(string name)
        {
            AnimationState s = this[name];
            if (s == null) return;
            s.m_playing = false;
            s.time = 0;
        }

        public void Stop()
        {
            foreach (AnimationState s in m_states.Values)
            {
                s.m_playing = false;
                s.time = 0;
            }
        }

        internal void Tick(float dt)
        {
            foreach (AnimationState s in new List<AnimationState>(m_states.Values))
            {
                if (!s.m_playing) continue;
                float from = s.time;
                float to = from + dt;
                float length = s.m_clip.length;
                int plays = m_plays;
                FireEvents(s.m_clip, from, System.Math.Min(to, length));
                // An event that played a clip has set the play times afresh.
                if (m_plays != plays) continue;
                if (to < length || !s.m_playing) { s.time = to; continue; }
                if (s.m_clip.isLooping && length > 0)
                {
                    s.time = to % length;
                    FireEvents(s.m_clip, -1, s.time);
                }
                else
                {
                    s.m_playing = false;
                    s.time = 0;
                }
            }
        }

        private void FireEvents(AnimationClip clip, float from, float to)
        {
            foreach (AnimationEvent e in clip.m_events.ToArray())
            {
                if (e.time <= from || e.time > to || m_destroyed) continue;
                // Only parameterless methods on the object's scripts receive the event here, so a
                // method that takes one parameter counts as no receiver. Unity also calls a
                // receiver that takes one parameter, such as the AnimationEvent itself.
                if (!EngineLoop.SendToObject(m_gameObject, e.functionName))
                    Debug.LogError("AnimationEvent '" + e.functionName + "' on object '" + name + "' has no receiver!");
            }
        }

        internal override void CopyFrom(Component source)
        {
            foreach (AnimationState s in ((Animation)source).m_states.Values) AddClip(s.m_clip);
        }
    }
}
