// The start: does the engine host's part – the server, the folders, the scene table, the first scene, frames and the user's commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Hosting;

namespace Host
{
	/// <summary>
	/// Boots the game as the engine would on launch and runs it frame by frame under the commands
	/// frames, until, click, hold, type, slide, gui, drag, pinch, touch, key, pause, resume, page, load, set, scene, screen, maintenance and quit.
	/// The program and the tests use it alike.
	/// </summary>
	public class GameHost : IDisposable
	{
		/// <summary>The scenes whose root scripts are not just the class named like the scene.</summary>
		static readonly Dictionary<string, string[]> sSceneScripts = new Dictionary<string, string[]> {
			{ "AppMainScene", new[] { "AppManager" } },
			{ "BattleScene", new[] { "BattleSceneManager" } },
			{ "FriendScene", new[] { "FriendMenuScene" } },
			{ "StoryScene", new[] { "StoryScene", "StoryEventScript" } },
			{ "StoryCheckScene", new[] { "StoryScene", "StoryEventScript", "StoryCheckScene" } },
			{ "CreatePlayerScene", new[] { "CreatePlayerSceneManager" } },
		};

		/// <summary>The prefabs (or a prefab's object, as Prefab/Object) that carry a script which nothing else adds or starts in time, and that script.</summary>
		static readonly Dictionary<string, string> sPrefabScripts = new Dictionary<string, string> { { "WebView", "WebView" }, { "StartupAgreementWebView", "StartupAgreementWebView" }, { "CreatePlayerUI", "CreatePlayerScene" }, { "GachaUI_Top/Grid", "UICenterOnChildCustom" } };

		/// <summary>Components the code checks for null to decide something: a placeholder never has them.</summary>
		static readonly string[] sOptionalComponents = { "StoryCheckScene", "UIButtonScaleCustom", "UICenterOnChildCustom", "InvEquipment" };

		const int DefaultUntilFrames = 300;

		static readonly Assembly sGame = typeof(AppManager).Assembly;
		static readonly Assembly sSydeRel = typeof(SydeRel.CSydeRel).Assembly;

		readonly TextWriter mOut;
		readonly string mSaveFolder;
		readonly bool mOwnSaveFolder;
		GameServer.Server mServer;
		/// <summary>The engine's settings before this host, given back by Dispose.</summary>
		readonly (string, string, Func<string, Type[]>, Func<string, Type[]>, ICollection<string>) mSettings =
			(Engine.DataFolder, Engine.SaveFolder, Engine.SceneScripts, Engine.PrefabScripts, Engine.OptionalComponents);

		/// <summary>The game server stand-in the host started, or null when it was given one.</summary>
		public GameServer.Server Server { get { return mServer; } }
		public string ServerUrl { get; private set; }

		/// <summary>Every exception logged so far, with its stack.</summary>
		public readonly List<string> Exceptions = new List<string>();

		/// <summary>serverUrl null starts the server stand-in; dataFolder null keeps the engine's; saveFolder null takes a fresh folder that Dispose removes.</summary>
		public GameHost(string serverUrl = null, string dataFolder = null, string saveFolder = null, TextWriter output = null)
		{
			mOut = output ?? Console.Out;
			if (dataFolder != null) {
				Engine.DataFolder = Path.GetFullPath(dataFolder);
			}
			mOwnSaveFolder = saveFolder == null;
			mSaveFolder = saveFolder ?? Path.Combine(Path.GetTempPath(), "lordania-save-" + Guid.NewGuid().ToString("N"));
			ServerUrl = serverUrl;
		}

		/// <summary>Starts the server unless one was given, sets up the engine and launches AppMainScene with AppManager.</summary>
		public void Boot()
		{
			if (ServerUrl == null) {
				mServer = new GameServer.Server();
				ServerUrl = mServer.Start(0, Engine.DataFolder);
			}
			ServerUrl = ServerUrl.TrimEnd('/');
			ResetStatics();
			Config.mAppUrl = ServerUrl;
			Engine.SaveFolder = mSaveFolder;
			Engine.SceneScripts = ScriptsOf;
			Engine.PrefabScripts = name => sPrefabScripts.TryGetValue(name, out string script) ? new[] { GameType(script) } : null;
			Engine.OptionalComponents = new HashSet<string>(sOptionalComponents);
			Engine.Log += OnLog;
			mOut.WriteLine("server " + ServerUrl);
			Engine.LoadScene("AppMainScene");
		}

		/// <summary>A launch (and an exit) leaves the program's code as a new process finds it, however often the game ran in
		/// this one: every static field of the game, NGUI, SydeRel and the SDK and device stand-ins (the singletons' instances
		/// among them) goes back to its first value; the engine has Engine.Reset. Reflection runs a type initializer only once,
		/// so its code is called directly.</summary>
		static unsafe void ResetStatics()
		{
			HashSet<Type> types = new HashSet<Type>();
			Assembly[] code = { sGame, sSydeRel, typeof(Engine).Assembly };
			foreach (Assembly a in code) {
				foreach (Type t in a.GetTypes()) {
					for (Type b = t; b != null && Array.IndexOf(code, b.Assembly) >= 0; b = b.BaseType) {
						if (!b.ContainsGenericParameters && !(b.Namespace ?? "").StartsWith("UnityEngine")) {
							types.Add(b);
						}
					}
				}
			}
			foreach (Type t in types) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (!f.IsLiteral && !f.IsInitOnly) {
						f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
					}
				}
				if (t.TypeInitializer != null) {
					((delegate*<void>)t.TypeInitializer.MethodHandle.GetFunctionPointer())();
				}
			}
		}

		public void Dispose()
		{
			Engine.Log -= OnLog;
			Engine.Reset();
			ResetStatics();
			(Engine.DataFolder, Engine.SaveFolder, Engine.SceneScripts, Engine.PrefabScripts, Engine.OptionalComponents) = mSettings;
			mServer?.Stop();
			if (mOwnSaveFolder && Directory.Exists(mSaveFolder)) {
				Directory.Delete(mSaveFolder, true);
			}
		}

		static Type GameType(string name)
		{
			return sGame.GetType(name) ?? sSydeRel.GetType(name);
		}

		static Type[] ScriptsOf(string scene)
		{
			string[] names;
			if (!sSceneScripts.TryGetValue(scene, out names)) {
				names = new[] { scene };
			}
			List<Type> types = new List<Type>();
			foreach (string name in names) {
				Type t = GameType(name);
				if (t != null && typeof(MonoBehaviour).IsAssignableFrom(t)) {
					types.Add(t);
				}
			}
			return types.ToArray();
		}

		void OnLog(string message, string stack, LogType type)
		{
			if (type == LogType.Exception) {
				Exceptions.Add(message + "\n" + stack);
			}
			mOut.WriteLine("[" + type + "] " + message);
			if (type == LogType.Exception || type == LogType.Error) {
				mOut.WriteLine(stack.TrimEnd());
			}
		}

		// ---- commands ----

		/// <summary>Runs the commands of the reader, one a line, until quit, the game's own quit or the end.</summary>
		public void RunScript(TextReader reader)
		{
			string line;
			while ((line = reader.ReadLine()) != null) {
				if (!Run(line)) {
					return;
				}
			}
		}

		/// <summary>Runs one command; false once the run is over (quit, or the game asked to quit).</summary>
		public bool Run(string line)
		{
			string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0 || words[0].StartsWith("#")) {
				return true;
			}
			mOut.WriteLine("> " + line.Trim());
			switch (words[0]) {
				case "frames":
					Frames(words.Length > 1 ? int.Parse(words[1]) : 1);
					break;
				case "until":
					Until(Arg(words, 1), words.Length > 2 ? int.Parse(words[2]) : DefaultUntilFrames);
					break;
				case "click":
					Click(Arg(words, 1));
					break;
				case "hold":
					Click(Arg(words, 1), DefaultUntilFrames, int.Parse(Arg(words, 2)));
					break;
				case "type":
					Type(Arg(words, 1) == "\"\"" ? string.Empty : words[1], words.Length > 2 ? words[2] : string.Empty);
					break;
				case "slide":
					Slide(Arg(words, 1), float.Parse(Arg(words, 2), System.Globalization.CultureInfo.InvariantCulture));
					break;
				case "gui":
					Gui(line.Trim().Substring(3).Trim());
					break;
				case "drag":
					Drag(line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries));
					break;
				case "pinch":
					Pinch(line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries));
					break;
				case "touch":
					Engine.Tap(new Vector2(Engine.ScreenWidth / 2f, Engine.ScreenHeight / 2f));
					Frames(2);
					break;
				case "key":
					Engine.PressKey(Enum.Parse<KeyCode>(Arg(words, 1)));
					Frames(1);
					break;
				case "pause":
				case "resume":
					Engine.Pause(words[0] == "pause");
					Frames(1);
					break;
				case "page":
					Page(Arg(words, 1), words.Length > 2 ? words[2] : string.Empty);
					break;
				case "load":
					Engine.LoadScene(Arg(words, 1));
					break;
				case "set":
					string[] memberValue = Arg(words, 2).Split(' ', 2);
					Set(words[1], memberValue[0], memberValue.Length > 1 ? memberValue[1] : string.Empty);
					break;
				case "scene":
					mOut.WriteLine(Application.loadedLevelName);
					break;
				case "screen":
					mOut.Write(Screen());
					break;
				case "maintenance": // "maintenance on|off": every request to the host's own server answers maintenance while on
					if (mServer == null) {
						mOut.WriteLine("maintenance needs the host's own server");
					} else {
						mServer.Game.Maintenance = Arg(words, 1) == "on";
					}
					break;
				case "quit":
					return false;
				default:
					mOut.WriteLine("unknown command: " + words[0]);
					break;
			}
			if (Engine.QuitRequested) {
				mOut.WriteLine("the game quit");
				return false;
			}
			return true;
		}

		static string Arg(string[] words, int i)
		{
			if (words.Length <= i) {
				throw new ArgumentException(words[0] + " needs a name");
			}
			return words[i];
		}

		/// <summary>Runs frames; stops early when the game asks to quit.</summary>
		public void Frames(int count)
		{
			for (int i = 0; i < count && !Engine.QuitRequested; i++) {
				Engine.Frame();
			}
		}

		/// <summary>Runs frames until an active object of the name or path exists, at most the count; true when found.</summary>
		public bool Until(string name, int maxFrames = DefaultUntilFrames)
		{
			for (int i = 0; i <= maxFrames; i++) {
				if (Find(name) != null) {
					mOut.WriteLine(name + " after " + i + " frames");
					return true;
				}
				if (i < maxFrames) {
					Frames(1);
				}
				if (Engine.QuitRequested) {
					break;
				}
			}
			mOut.WriteLine(name + " not there after " + maxFrames + " frames");
			return false;
		}

		/// <summary>Waits, as a user would, until the active object of the name or path is there and takes input (at most the count
		/// of frames), then presses, releases and clicks it, as NGUI delivers a tap on it, the press and release a frame apart, or
		/// holdFrames more frames apart for a long press. One that never takes input is reported, and not pressed while its collider is off.</summary>
		public void Click(string name, int maxFrames = DefaultUntilFrames, int holdFrames = 0)
		{
			GameObject go = FindButton(name);
			bool ready = false;
			for (int i = 0; i <= maxFrames && !Engine.QuitRequested; i++) {
				ready = go != null && TakesInput(go);
				if (ready || i == maxFrames) {
					break;
				}
				Frames(1);
				go = FindButton(name);
			}
			if (go == null) {
				mOut.WriteLine("no active " + name);
				return;
			}
			if (!ready) {
				mOut.WriteLine(name + " does not take input");
				if (Own<Collider>(go)?.enabled == false) {
					return; // NGUI sends no tap to an object whose collider is off; a locked button takes it and its own code ignores it
				}
			}
			// The finger goes down on the object in one frame and up in the next, through the input the game reads too.
			Camera cam = NGUITools.FindCameraForLayer(go.layer);
			Vector2 at = cam != null ? (Vector2)cam.WorldToScreenPoint(go.transform.position) : new Vector2(Engine.ScreenWidth / 2f, Engine.ScreenHeight / 2f);
			Engine.Press(at);
			Frames(1);
			UICamera.Notify(go, "OnPress", true);
			Frames(holdFrames);
			Engine.Release(at);
			Frames(1);
			UICamera.Notify(go, "OnPress", false);
			UICamera.Notify(go, "OnClick", null);
		}

		/// <summary>A finger on the screen: presses at the first point of "drag X1 Y1 X2 Y2 ...", moves through the others a frame apart
		/// and lifts at the last, then runs two frames.</summary>
		void Drag(string[] words)
		{
			if (words.Length < 5 || words.Length % 2 == 0) {
				throw new ArgumentException("drag needs two points or more (X Y each)");
			}
			Vector2 at = default;
			for (int i = 1; i < words.Length; i += 2) {
				at = new Vector2(float.Parse(words[i], System.Globalization.CultureInfo.InvariantCulture), float.Parse(words[i + 1], System.Globalization.CultureInfo.InvariantCulture));
				if (i == 1) {
					Engine.Press(at);
				} else {
					Engine.Move(at);
				}
				Frames(1);
			}
			Engine.Release(at);
			Frames(2);
		}

		/// <summary>Two fingers on the screen: "pinch X Y FROM TO" presses them FROM apart on a level line around the point, holds them
		/// there for a frame, moves them TO apart in the next and lifts them, then runs two frames.</summary>
		void Pinch(string[] words)
		{
			if (words.Length != 5) {
				throw new ArgumentException("pinch needs X Y FROM TO");
			}
			float[] v = words.Skip(1).Select(w => float.Parse(w, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
			Engine.Press(new Vector2(v[0] - v[2] / 2f, v[1]), 0);
			Engine.Press(new Vector2(v[0] + v[2] / 2f, v[1]), 1);
			foreach (float apart in new[] { v[2], v[3] }) {
				Frames(1);
				Engine.Move(new Vector2(v[0] - apart / 2f, v[1]), 0);
				Engine.Move(new Vector2(v[0] + apart / 2f, v[1]), 1);
			}
			Frames(1);
			Engine.Release(new Vector2(v[0] - v[3] / 2f, v[1]), 0);
			Engine.Release(new Vector2(v[0] + v[3] / 2f, v[1]), 1);
			Frames(2);
		}

		/// <summary>Taps the middle of the part on the screen of the control (not a label) the last GUI pass showed with the text, then runs three frames; false when none shows.</summary>
		public bool Gui(string text)
		{
			foreach (GuiControl c in Engine.GuiShown) {
				if (c.Text == text && c.Kind != "label") {
					TapGui(c.Screen, (Mathf.Max(c.Screen.xMin, 0f) + Mathf.Min(c.Screen.xMax, UnityEngine.Screen.width)) / 2f);
					return true;
				}
			}
			mOut.WriteLine("no GUI control " + text);
			return false;
		}

		/// <summary>Taps a GUI control's part on the screen at x, half way down it, then runs three frames.</summary>
		void TapGui(Rect r, float x)
		{
			Engine.Tap(new Vector2(x, UnityEngine.Screen.height - (r.y + r.height / 2f)));
			Frames(3); // the press, the release and a pass that shows what the tap changed
		}

		/// <summary>Sets the text of the input of the name or path and submits it, or the text of its label where it has no input (the
		/// keyboard fills the label of an input field); or retypes the GUI field showing the name (an empty name: the first empty field).</summary>
		public void Type(string name, string text)
		{
			GameObject go = name.Length > 0 ? Find(name) : null;
			UIInput input = go == null ? null : Own<UIInput>(go);
			UILabel label = go == null ? null : Own<UILabel>(go);
			if (input == null && label != null) {
				label.text = text;
				return;
			}
			if (input == null && Gui(name)) { // a GUI field showing that text: erase it and type the new one
				Engine.TypeText(new string('\b', name.Length) + text);
				Frames(2); // the keys, and a pass that shows the field and what follows it as they now are
				return;
			}
			if (input == null) {
				mOut.WriteLine("no active input " + name);
				return;
			}
			input.value = text;
			input.Submit();
		}

		/// <summary>A finger moves the slider of the name or path to the value (its onChange fires) and lets go (its onDragFinished);
		/// or taps the GUI slider showing the name (its value) where its thumb's middle stands at the value (0 the left end, 1 the right).</summary>
		public void Slide(string name, float value)
		{
			GameObject go = Find(name);
			UIProgressBar slider = go == null ? null : Own<UIProgressBar>(go);
			GuiControl[] shown = Engine.GuiShown.Where(c => c.Kind == "slider" && c.Text == name).ToArray();
			if (slider == null && shown.Length > 0) {
				Rect r = shown[0].Screen;
				TapGui(r, r.x + r.height / 2f + value * (r.width - r.height));
				return;
			}
			if (slider == null) {
				mOut.WriteLine("no active slider " + name);
				return;
			}
			slider.value = value;
			slider.onDragFinished?.Invoke();
			Frames(1);
		}

		/// <summary>The page shown in the native web view of the object sends the game a message (CallFromJS), then a frame runs.</summary>
		public void Page(string objectName, string message)
		{
			Android.WebViewPlugin view = Android.WebViewPlugin.Open.Find(v => v.ObjectName == objectName && v.Visible);
			if (view == null) {
				mOut.WriteLine("no web view shown by " + objectName);
				return;
			}
			view.CallFromPage(message);
			Frames(1);
		}

		/// <summary>Sets a public field or property of a component of the active object of the name or path, as a scene file would:
		/// text, a number, true or false, a list as a|b|c, an engine object as the blank asset of that name. A member named
		/// Script.member is that script's, added first where the object does not carry it yet (a placeholder of a scene's object).</summary>
		public void Set(string name, string member, string value)
		{
			GameObject go = Find(name);
			Component[] components = go == null ? new Component[0] : go.GetComponents<Component>();
			int dot = member.LastIndexOf('.');
			if (go != null && dot >= 0) {
				components = components.Where(c => c.GetType().Name == member.Substring(0, dot)).ToArray();
				components = components.Length > 0 ? components : new[] { go.AddComponent(member.Substring(0, dot)) };
			}
			member = member.Substring(dot + 1);
			foreach (Component c in components.Where(c => c != null)) {
				FieldInfo field = c.GetType().GetField(member);
				PropertyInfo property = field == null ? c.GetType().GetProperty(member) : null;
				if (field != null) {
					field.SetValue(c, Value(field.FieldType, value));
					return;
				}
				if (property != null && property.CanWrite) {
					property.SetValue(c, Value(property.PropertyType, value));
					return;
				}
			}
			mOut.WriteLine("no " + member + " on an active " + name);
		}

		static object Value(Type type, string text)
		{
			Type item = type.IsArray ? type.GetElementType() : type.IsGenericType && typeof(System.Collections.IList).IsAssignableFrom(type) ? type.GetGenericArguments()[0] : null;
			if (item != null) {
				string[] texts = text.Split('|', StringSplitOptions.RemoveEmptyEntries);
				System.Collections.IList list = type.IsArray ? Array.CreateInstance(item, texts.Length) : (System.Collections.IList)Activator.CreateInstance(type);
				for (int i = 0; i < texts.Length; i++) {
					if (type.IsArray) {
						list[i] = Value(item, texts[i]);
					} else {
						list.Add(Value(item, texts[i]));
					}
				}
				return list;
			}
			if (typeof(UnityEngine.Object).IsAssignableFrom(type)) {
				return Resources.Load(text, type);
			}
			return type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type, System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>The component the object has, never one a placeholder would make on request.</summary>
		static T Own<T>(GameObject go) where T : Component
		{
			T[] found = go.GetComponents<T>();
			return found.Length > 0 ? found[0] : null;
		}

		/// <summary>The first active object, depth first as the game searches, whose name is the path's last part and whose parents match the rest.</summary>
		public static GameObject Find(string path)
		{
			return Matches(path).FirstOrDefault();
		}

		/// <summary>The first match of Find that carries an NGUI button (of several, the first that takes input), else Find's.</summary>
		static GameObject FindButton(string path)
		{
			GameObject[] buttons = Matches(path).Where(go => go.GetComponents<UIButtonOnClick>().Length + go.GetComponents<UIButton>().Length
				+ go.GetComponents<UIButtonMessage>().Length + go.GetComponents<UIEventListener>().Length > 0).ToArray();
			return buttons.FirstOrDefault(go => Own<UIButtonOnClick>(go) != null && TakesInput(go)) ?? buttons.FirstOrDefault() ?? Find(path);
		}

		/// <summary>A tap reaches the object as NGUI's would: its collider (where it has one) on; a UIButtonOnClick takes it while active.</summary>
		static bool TakesInput(GameObject go)
		{
			UIButtonOnClick b = Own<UIButtonOnClick>(go);
			return (b == null || b.IsActive() && b.IsOnClickActive) && Own<Collider>(go)?.enabled != false;
		}

		static IEnumerable<GameObject> Matches(string path)
		{
			string[] parts = path.Split('/', StringSplitOptions.RemoveEmptyEntries);
			foreach (GameObject go in Active()) {
				Transform t = go.transform;
				int i = parts.Length - 1;
				while (i >= 0 && t != null && t.name == parts[i]) {
					t = t.parent;
					i--;
				}
				if (i < 0) {
					yield return go;
				}
			}
		}

		/// <summary>Every active object of the loaded scenes, in hierarchy order.</summary>
		static IEnumerable<GameObject> Active()
		{
			Stack<Transform> todo = new Stack<Transform>();
			GameObject[] roots = Engine.Roots();
			for (int i = roots.Length - 1; i >= 0; i--) {
				todo.Push(roots[i].transform);
			}
			while (todo.Count > 0) {
				Transform t = todo.Pop();
				if (!t.gameObject.activeSelf) {
					continue;
				}
				yield return t.gameObject;
				for (int i = t.childCount - 1; i >= 0; i--) {
					todo.Push(t.GetChild(i));
				}
			}
		}

		/// <summary>The active UI in hierarchy order: each root's name, each visible label's text and each button's name; then each control the last GUI pass showed.</summary>
		public static string Screen()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			foreach (GameObject go in Active()) {
				if (go.transform.parent == null) {
					sb.Append("[").Append(go.name).Append("]\n");
				}
				foreach (Component c in go.GetComponents<Component>()) {
					Behaviour b = c as Behaviour;
					if (b == null || !b.enabled) {
						continue;
					}
					if (c is UILabel label) {
						if (label.text.Length > 0 && label.finalAlpha > 0f) {
							sb.Append("  label  ").Append(label.text.Replace("\n", "\\n")).Append('\n');
						}
					} else if (c is UIButtonOnClick) {
						sb.Append("  button ").Append(go.name).Append('\n');
					}
				}
			}
			foreach (GuiControl c in Engine.GuiShown) {
				sb.Append("  gui    ").Append(c.Kind).Append(' ').Append(c.Text.Replace("\n", "\\n")).Append('\n');
			}
			return sb.ToString();
		}
	}
}
