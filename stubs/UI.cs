// Stand-in for the engine's UI package (UnityEngine.UI) and its audio namespace: texts, images and
// sliders hold their state; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color = new Color(1, 1, 1);
    }

    public class Image : Behaviour
    {
        public Color color = new Color(1, 1, 1);
    }

    public class SliderEvent
    {
        List<Action<float>> slushateli = new List<Action<float>>();
        public void AddListener(Action<float> call) { slushateli.Add(call); }
        public void Invoke(float value) { foreach (var s in slushateli) s(value); }
    }

    public class Slider : Behaviour
    {
        float znachenie;
        public SliderEvent onValueChanged = new SliderEvent();
        public float value
        {
            get { return znachenie; }
            set { if (value != znachenie) { znachenie = value; onValueChanged.Invoke(value); } }
        }
    }
}

namespace UnityEngine.Audio
{
    // The namespace is imported by a script; nothing in it is called.
    public class AudioMixer { }
}
