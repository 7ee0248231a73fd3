// Stand-in for Unity's Animator (parameters kept; animation events registered by a scene layout),
// audio (AudioSource records what plays), blank sprite, atlas and clip placeholders, SpriteRenderer,
// ParticleSystem and Canvas.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        // An animation event: when parameter is set to value (null: any), method is called on this
        // GameObject after seconds (divided by speed). An empty parameter means "when the object wakes".
        // With skip, a trigger's event fires only after that many earlier triggers (any name).
        [Serializable]
        public class Event
        {
            public string parameter;
            public object value;
            public float seconds;
            public string method;
            public int skip;
        }

        public List<Event> Events = new List<Event>();
        public float speed = 1f;
        readonly Dictionary<string, object> _parameters = new Dictionary<string, object>();
        readonly Dictionary<string, int> _triggers = new Dictionary<string, int>();

        public void AddEvent(string parameter, object value, float seconds, string method, int skip = 0)
        {
            Events.Add(new Event { parameter = parameter, value = value, seconds = seconds, method = method, skip = skip });
        }

        internal int TriggersBefore;

        internal override void Wake() { if (isActiveAndEnabled) Engine.AnimatorChanged(this, "", null); }

        // A bool or integer that keeps its value makes no transition.
        void Set(string name, object value)
        {
            if (value != null && _parameters.TryGetValue(name, out object old) && Equals(old, value)) return;
            _parameters[name] = value;
            Engine.AnimatorChanged(this, name, value);
        }

        public void SetTrigger(string name)
        {
            _triggers[name] = TriggerCount(name) + 1;
            _parameters.Remove(name);
            Set(name, true);
            TriggersBefore++;
        }

        public void SetBool(string name, bool value) { Set(name, value); }
        public void SetInteger(string name, int value) { Set(name, value); }
        public bool GetBool(string name) { return _parameters.TryGetValue(name, out object v) && v is bool b && b; }
        public int TriggerCount(string name) { return _triggers.TryGetValue(name, out int n) ? n : 0; }
    }

    // Blank placeholders carrying the name asked for.
    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public List<string> Played = new List<string>();
        bool _playing;

        public bool isPlaying { get { return _playing; } }

        public void Play()
        {
            _playing = true;
            if (clip != null) Played.Add(clip.name);
        }

        public void PlayOneShot(AudioClip c)
        {
            if (c != null) Played.Add(c.name);
        }

        public void Pause() { _playing = false; }
    }

    public class Renderer : Component
    {
        public int sortingOrder;
        public string sortingLayerName = "Default";
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool flipX, flipY;
    }

    public class ParticleSystem : Component
    {
        public int PlayCount;

        public void Play()
        {
            PlayCount++;
        }
    }

    public class Canvas : Behaviour
    {
    }
}

namespace UnityEngine.U2D
{
    public class SpriteAtlas : Object
    {
        public SpriteAtlas(string name) { this.name = name; }

        public Sprite GetSprite(string name) { return new Sprite(name); }
    }
}
