// Stand-in for Unity's UI (UnityEngine.UI, UnityEngine.Events), scene loading
// (UnityEngine.SceneManagement) and TextMeshPro's text (TMPro). Plain own code, not Unity's.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void Invoke() => listeners.ForEach(l => l());
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
        public float fillAmount = 1;
    }

    public class Text : Behaviour
    {
        public string text = "";
    }

    /// <summary>A tap on the button invokes onClick.</summary>
    public class Button : Behaviour
    {
        public Events.UnityEvent onClick = new Events.UnityEvent();
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>At the end of the frame, all but the DontDestroyOnLoad objects go and the scene's builder in Engine.scenes runs.</summary>
        public static void LoadScene(string sceneName)
        {
            if (!Engine.scenes.ContainsKey(sceneName)) throw new ArgumentException("no scene " + sceneName);
            Debug.Log("loading scene " + sceneName);
            Engine.sceneToLoad = sceneName;
        }
    }
}

namespace TMPro
{
    public class TMP_Text : Behaviour
    {
        public string text = "";
    }
}
