// A plain stand-in for the Unity engine's player loop, written from its callers in src/ and example/:
// scenes by build index and name, frames in fixed steps of game time, messages found by name,
// coroutines and timed destroys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const double step = 0.02;
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static bool quitting;
        internal static double time;
        static int frame;
        static int pendingScene = -1;
        static (string name, Action build)[] scenes;
        static readonly List<Routine> routines = new List<Routine>();

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public int frame;
            public double due;
        }

        // A new run of the program: the save is read again and scene 0 is loaded in the first frame.
        public static void Boot(params (string name, Action build)[] buildOrder)
        {
            scenes = buildOrder;
            quitting = false;
            PlayerPrefs.Load();
            Load(0);
            Frame();
        }

        // A prefab is kept out of the scene: it gets no messages and is not found by tag.
        public static GameObject Prefab(GameObject prefab)
        {
            objects.Remove(prefab);
            return prefab;
        }

        public static void Frame()
        {
            if(pendingScene >= 0){
                objects.Clear();
                routines.Clear();
                int index = pendingScene;
                pendingScene = -1;
                scenes[index].build();
            }
            frame++;
            time = frame * step;
            // Awake and OnEnable are never sent here, unlike Unity, which sends both before Start.
            foreach(Component component in Live(false)){
                component.started = true;
                Send(component, "Start", null);
            }
            foreach(Component component in Live(true)){
                Send(component, "FixedUpdate", null);
            }
            foreach(Component component in Live(true)){
                Send(component, "Update", null);
            }
            // Routines keep running while their object is inactive here, unlike Unity, which stops
            // coroutines when their GameObject is deactivated.
            foreach(Routine routine in routines.ToArray()){
                if(routine.frame < frame && time >= routine.due - 1e-6){
                    Advance(routine);
                }
            }
            if(objects.RemoveAll(o => o.destroyAt <= time + 1e-6) > 0){
                routines.RemoveAll(r => !objects.Contains(r.owner.gameObject));
            }
        }

        static List<Component> Live(bool started)
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).Where(c => c.started == started).ToList();
        }

        internal static void Send(Component component, string message, object argument)
        {
            MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if(method == null){
                return;
            }
            try{
                method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch(TargetInvocationException e){
                Debug.LogError(e.InnerException);
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Advance(routine);
        }

        static void Advance(Routine routine)
        {
            if(!routine.body.MoveNext()){
                routines.Remove(routine);
                return;
            }
            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            routine.frame = frame;
            routine.due = time + (wait == null ? 0 : wait.seconds);
        }

        internal static void Load(int index)
        {
            if(index < 0 || index >= scenes.Length){
                Debug.LogError("The scene couldn't be loaded: it is not in the build.");
                return;
            }
            pendingScene = index;
        }

        internal static int IndexOf(string name)
        {
            return Array.FindIndex(scenes, s => s.name == name);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.Load(sceneBuildIndex);
        }

        public static void LoadScene(string sceneName)
        {
            Engine.Load(Engine.IndexOf(sceneName));
        }
    }
}
