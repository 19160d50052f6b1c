// The console player: does the engine's part for the game's scripts. It builds the three scenes as
// Unity's scene files would (one GameObject per controller, public fields wired as the inspector
// would), runs Start, Update and coroutines each 0.1 s frame, and passes on typed clicks and taps.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace ConsolePlayer
{
    public class Player
    {
        static readonly Dictionary<string, Type[]> Scenes = new Dictionary<string, Type[]>
        {
            { "TitleScene", new[] { typeof(TitleControll) } },
            { "LoadScene", new[] { typeof(LoadControll) } },
            { "GameScene", new[] { typeof(GameControll), typeof(AdMobControll), typeof(TalkControll), typeof(MaouControll),
                typeof(MamonoControll), typeof(ShinkoControll), typeof(KenkyuControll), typeof(OshiokiControll),
                typeof(ShopControll), typeof(ItemControll), typeof(SetteiControll) } },
        };
        static readonly Type[] WiredTypes = { typeof(GameObject), typeof(Text), typeof(Image), typeof(Button), typeof(ParticleSystem), typeof(AudioSource) };
        const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        readonly List<MonoBehaviour> controllers = new List<MonoBehaviour>();
        readonly List<GameObject> objects = new List<GameObject>();
        readonly Dictionary<string, GameObject> sharedObjects = new Dictionary<string, GameObject>();

        public string SceneName { get; private set; }
        public bool Ended { get; private set; }

        /// <summary>A new process: the game's static state and the saved prefs are as a fresh start finds them, at TitleScene.</summary>
        public Player()
        {
            ResetStatics();
            PlayerPrefs.Reload();
            MonoBehaviour.coroutines.Clear();
            SceneManager.pending = null;
            Application.quitRequested = false;
            Input.mouseUp = false;
            UniLocalNotification.pending.Clear();
            LoadScene("TitleScene");
        }

        // 起動時の static 値 (一度目に記録し、以後はそれに戻す)
        static Dictionary<FieldInfo, object> initialStatics;

        static void ResetStatics()
        {
            bool first = initialStatics == null;
            if (first)
            {
                initialStatics = new Dictionary<FieldInfo, object>();
            }
            foreach (Type type in typeof(TitleControll).Assembly.GetTypes())
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.IsLiteral || field.IsInitOnly || type.IsGenericTypeDefinition)
                    {
                        continue;
                    }
                    if (first)
                    {
                        initialStatics[field] = Copy(field.GetValue(null));
                    }
                    else
                    {
                        field.SetValue(null, Copy(initialStatics[field]));
                    }
                }
            }
        }

        static object Copy(object value)
        {
            return value is Array array ? array.Clone() : value;
        }

        public T Get<T>() where T : MonoBehaviour
        {
            return controllers.OfType<T>().FirstOrDefault();
        }

        // シーン構築
        void LoadScene(string name)
        {
            foreach (var old in controllers.ToArray())
            {
                Send(old, "OnDestroy");
            }
            controllers.Clear();
            objects.Clear();
            sharedObjects.Clear();
            MonoBehaviour.coroutines.Clear();
            SceneManager.pending = null;
            SceneName = name;
            foreach (Type type in Scenes[name])
            {
                var go = new GameObject(type.Name);
                objects.Add(go);
                controllers.Add((MonoBehaviour)go.AddComponent(type));
            }
            foreach (var controller in controllers)
            {
                Wire(controller);
            }
            // Start is sent here as each scene is built, and Awake and OnEnable are never sent. A
            // scene load asked for in Start builds the new scene at once and skips the remaining
            // Starts, whereas Unity would run them and switch scenes on the next frame.
            foreach (var controller in controllers.ToArray())
            {
                Send(controller, "Start");
                if (SceneManager.pending != null)
                {
                    LoadScene(SceneManager.pending);
                    return;
                }
            }
        }

        // インスペクタの割り当て
        void Wire(MonoBehaviour controller)
        {
            string owner = controller.GetType().Name;
            foreach (FieldInfo field in controller.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                Type type = field.FieldType;
                if (typeof(MonoBehaviour).IsAssignableFrom(type))
                {
                    field.SetValue(controller, controllers.FirstOrDefault(c => type.IsInstanceOfType(c)));
                }
                else if (WiredTypes.Contains(type) && field.GetValue(controller) == null)
                {
                    string name = owner + "." + field.Name;
                    if (type == typeof(GameObject))
                    {
                        GameObject shared;
                        if (!sharedObjects.TryGetValue(field.Name, out shared))
                        {
                            shared = (GameObject)Create(name, type, null);
                            sharedObjects[field.Name] = shared;
                        }
                        field.SetValue(controller, shared);
                    }
                    else
                    {
                        field.SetValue(controller, Create(name, type, null));
                    }
                }
                else if (type.IsArray && WiredTypes.Contains(type.GetElementType()) && field.GetValue(controller) is Array array)
                {
                    for (int i = 0; i < array.Length; i++)
                    {
                        if (array.GetValue(i) == null)
                        {
                            array.SetValue(Create(owner + "." + field.Name + "[" + i + "]", type.GetElementType(), null), i);
                        }
                    }
                }
            }
            if (controller is MamonoControll mamono)
            {
                for (int i = 0; i < 72; i++)
                {
                    Create("MamonoControll.ListScrollView/Button[" + i + "]", typeof(Button), mamono.ListScrollView);
                }
            }
        }

        object Create(string name, Type type, GameObject parent)
        {
            var go = new GameObject(name);
            objects.Add(go);
            if (parent != null)
            {
                go.transform.parent = parent.transform;
            }
            object made = type == typeof(GameObject) ? go : (object)go.AddComponent(type);
            if (type == typeof(GameObject) || type == typeof(Button))
            {
                go.AddComponent<Image>();
                var child = new GameObject(name + "/Text");
                objects.Add(child);
                child.AddComponent<Text>();
                child.transform.parent = go.transform;
            }
            if (type == typeof(AudioSource))
            {
                ((AudioSource)made).clip = new AudioClip { name = name };
            }
            return made;
        }

        static void Send(MonoBehaviour target, string message, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethod(message, AnyInstance, null, args.Select(a => a.GetType()).ToArray(), null);
            if (method != null)
            {
                method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
        }

        // 1フレーム
        public void Frame()
        {
            foreach (var controller in controllers.ToArray())
            {
                // A scene load or quit asked for in one Update takes effect before the next
                // controller's Update and skips the rest of the frame, coroutines included,
                // whereas Unity would finish the frame first.
                Send(controller, "Update");
                if (AfterCall())
                {
                    return;
                }
            }
            MonoBehaviour.StepCoroutines();
            Input.mouseUp = false;
            AfterCall();
        }

        // シーン切り替えと終了の確認
        bool AfterCall()
        {
            if (Application.quitRequested)
            {
                Quit();
                return true;
            }
            if (SceneManager.pending != null)
            {
                Input.mouseUp = false;
                LoadScene(SceneManager.pending);
                return true;
            }
            return false;
        }

        public void Wait(float seconds)
        {
            for (int i = 0; i < (int)Math.Round(seconds / Time.deltaTime) && !Ended; i++)
            {
                Frame();
            }
        }

        public void Tap(float x, float y)
        {
            Input.mouseUp = true;
            Input.mousePosition = new Vector3(x, y, 0f);
            Frame();
        }

        public void Pause(bool pause)
        {
            foreach (var controller in controllers.ToArray())
            {
                Send(controller, "OnApplicationPause", pause);
            }
            AfterCall();
        }

        public void Quit()
        {
            if (Ended)
            {
                return;
            }
            Ended = true;
            foreach (var controller in controllers.ToArray())
            {
                Send(controller, "OnApplicationQuit");
            }
            PlayerPrefs.Save();
        }

        /// <summary>A button's click: a public method of the scene, "Method" or "Controll.Method", with an optional int,
        /// then the frame in which the finger is lifted off the button.</summary>
        public void Click(string name, int? arg = null)
        {
            string owner = name.Contains('.') ? name.Substring(0, name.IndexOf('.')) : null;
            string method = owner == null ? name : name.Substring(owner.Length + 1);
            var found = controllers
                .Where(c => owner == null || c.GetType().Name == owner)
                .SelectMany(c => c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == method && m.GetParameters().Length == (arg.HasValue ? 1 : 0))
                    .Select(m => new { c, m }))
                .ToList();
            if (found.Count == 0)
            {
                Console.WriteLine("[player] no button " + name + " in " + SceneName);
                return;
            }
            if (found.Count > 1)
            {
                Console.WriteLine("[player] " + name + " is ambiguous: " + string.Join(", ", found.Select(f => f.c.GetType().Name + "." + method)));
                return;
            }
            string field;
            Button button = BoundButton(found[0].c, method, arg, out field);
            if (button != null && !button.interactable)
            {
                Console.WriteLine("[player] " + found[0].c.GetType().Name + "." + field + " is disabled");
                return;
            }
            object[] args = arg.HasValue ? new[] { Convert.ChangeType(arg.Value, found[0].m.GetParameters()[0].ParameterType) } : null;
            found[0].m.Invoke(found[0].c, BindingFlags.DoNotWrapExceptions, null, args, null);
            // ボタンを離した指はゲーム画面の外 (メニューの帯) で、そのフレームを進める
            if (!AfterCall())
            {
                Input.mouseUp = true;
                Input.mousePosition = new Vector3(540f, 50f, 0f);
                Frame();
            }
        }

        // シーンがメソッドに割り当てたボタン (ButtonX → XButton)
        static Button BoundButton(MonoBehaviour controller, string method, int? arg, out string field)
        {
            field = method == "ButtonStoryEnding" ? "EndingButton"
                : method == "ButtonFukkatu" ? "FukkatsuButton"
                : method.StartsWith("ButtonUp") ? method.Substring(8) + "UpButton"
                : method.StartsWith("Button") ? method.Substring(6) + "Button" : "";
            object value = controller.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public)?.GetValue(controller);
            if (value is Button[] buttons && arg.HasValue)
            {
                field += "[" + arg.Value + "]";
                return buttons[arg.Value];
            }
            return value as Button;
        }

        public string Show()
        {
            var lines = new List<string> { "== " + SceneName + " ==" };
            lines.Add("stage " + TitleControll.g_info_gameStage + " | magic " + TitleControll.g_info_maryokuCnt
                + " | jewels " + TitleControll.g_info_jewelCnt + " | attack " + TitleControll.g_info_attackCnt
                + " | castle HP " + TitleControll.g_info_castleHp + " | demon lord Lv " + TitleControll.g_info_maouLv);
            var shown = sharedObjects.Values.Where(o => o.transform.localPosition != new Vector2(5000f, 5000f));
            lines.Add("on screen: " + string.Join(", ", shown.Select(o => o.name)));
            foreach (var go in objects)
            {
                var text = go.GetComponent<Text>();
                if (text != null && text.text != "")
                {
                    lines.Add(go.name + ": " + text.text.Replace("\n", " / "));
                }
            }
            return string.Join(Environment.NewLine, lines);
        }

        /// <summary>Runs typed commands, one a line, until quit or the end of input.</summary>
        public void Run(TextReader input)
        {
            string line;
            while (!Ended && (line = input.ReadLine()) != null)
            {
                string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                {
                    continue;
                }
                Console.WriteLine("> " + line.Trim());
                try
                {
                    Command(words);
                }
                catch (FormatException)
                {
                    Console.WriteLine("[player] cannot read: " + line);
                }
            }
            Quit();
        }

        void Command(string[] words)
        {
            int needed = words[0] == "tap" ? 3 : words[0] == "wait" ? 2 : 1;
            if (words.Length < needed)
            {
                throw new FormatException();
            }
            switch (words[0])
            {
                case "tap": Tap(Number(words[1]), Number(words[2])); break;
                case "wait": Wait(Number(words[1])); break;
                case "pause": Pause(true); break;
                case "resume": Pause(false); break;
                case "show": Console.WriteLine(Show()); break;
                case "quit": Quit(); break;
                default: Click(words[0], words.Length > 1 ? int.Parse(words[1], CultureInfo.InvariantCulture) : (int?)null); break;
            }
        }

        static float Number(string word)
        {
            return float.Parse(word, CultureInfo.InvariantCulture);
        }
    }
}
