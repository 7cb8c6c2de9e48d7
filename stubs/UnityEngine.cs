// Stand-in for the UnityEngine runtime, not the engine: game objects with their own active flag,
// components, messages found by name, frames, Invoke, coroutines and end-of-frame scene loading, as
// Unity 3.5 runs them where the game depends on it. EngineLoop is the host's side of it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		
		/// <summary>
		/// The game keeps and destroys whole objects only.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) {
			((GameObject)target).kept=true;
		}
		
		public static void Destroy(Object target) {
			EngineLoop.Destroy((GameObject)target);
		}
	}
	
	public class GameObject : Object {
		bool activeSelf=true;
		internal bool kept;
		internal bool destroyed;
		internal readonly List<Component> components=new List<Component>();
		public readonly Transform transform;
		
		public GameObject(string name) {
			this.name=name;
			transform=new Transform();
			transform.gameObject=this;
			components.Add(transform);
			EngineLoop.objects.Add(this);
		}
		
		public GameObject gameObject {
			get { return this; }
		}
		
		/// <summary>
		/// The object's own flag; children keep theirs.
		/// </summary>
		public bool active {
			get { return activeSelf && !destroyed; }
			set {
				activeSelf=value;
				EngineLoop.Notify(this);
			}
		}
		
		/// <summary>
		/// Sets every flag in the tree first, then sends the messages in tree order to the objects
		/// that are still in the new state when their turn comes.
		/// </summary>
		public void SetActiveRecursively(bool state) {
			List<GameObject> tree=new List<GameObject>();
			EngineLoop.Collect(transform, tree);
			foreach(GameObject go in tree) {
				go.activeSelf=state;
			}
			foreach(GameObject go in tree) {
				EngineLoop.Notify(go);
			}
		}
		
		public T GetComponent<T>() where T : Component {
			foreach(Component c in components) {
				if(c is T) {
					return (T)c;
				}
			}
			return null;
		}
		
		public T AddComponent<T>() where T : Component {
			T c=(T)Activator.CreateInstance(typeof(T));
			c.gameObject=this;
			components.Add(c);
			EngineLoop.Notify(this);
			return c;
		}
		
		public void SendMessage(string methodName) {
			foreach(Component c in components.ToArray()) {
				EngineLoop.Send(c, methodName);
			}
		}
	}
	
	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		
		public Transform transform {
			get { return gameObject.transform; }
		}
		
		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}
	
	public class Transform : Component {
		Transform parentTransform;
		readonly List<Transform> children=new List<Transform>();
		public Vector3 localEulerAngles;
		
		public Transform parent {
			get { return parentTransform; }
			set {
				if(parentTransform!=null) {
					parentTransform.children.Remove(this);
				}
				parentTransform=value;
				if(value!=null) {
					value.children.Add(this);
				}
			}
		}
		
		public int childCount {
			get { return children.Count; }
		}
		
		public Transform GetChild(int index) {
			return children[index];
		}
		
		/// <summary>
		/// A descendant by its names from here, "a/b"; null when one is missing.
		/// </summary>
		public Transform Find(string path) {
			Transform t=this;
			foreach(string part in path.Split('/')) {
				t=t.children.Find(c => c.gameObject.name==part);
				if(t==null) {
					return null;
				}
			}
			return t;
		}
	}
	
	public class Behaviour : Component {
		bool enabledSelf=true;
		internal bool awoken;
		internal bool started;
		internal bool live;
		
		public bool enabled {
			get { return enabledSelf; }
			set {
				enabledSelf=value;
				EngineLoop.Notify(gameObject);
			}
		}
	}
	
	public class MonoBehaviour : Behaviour {
		public void Invoke(string methodName, float time) {
			EngineLoop.invokes.Add(new EngineLoop.Call { owner=this, method=methodName, time=Time.time+time });
		}
		
		public void StartCoroutine(IEnumerator routine) {
			EngineLoop.Resume(new EngineLoop.Call { owner=this, routine=routine });
		}
		
		public static void print(object message) {
			Debug.Log(message);
		}
	}
	
	public class WaitForEndOfFrame {
	}
	
	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute {
	}
	
	public static class Application {
		public static int loadedLevel;
		
		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void LoadLevel(int index) {
			EngineLoop.levelToLoad=index;
		}
		
		public static void LoadLevelAsync(int index) {
			LoadLevel(index);
		}
		
		public static void Quit() {
			foreach(GameObject go in EngineLoop.objects.ToArray()) {
				go.SendMessage("OnApplicationQuit");
			}
			EngineLoop.quit=true;
		}
	}
	
	/// <summary>
	/// The host's side: it builds each scene through sceneBuilder, runs frames and releases keys.
	/// </summary>
	public static class EngineLoop {
		public const float FRAME_TIME=1f/30;
		public static readonly List<GameObject> objects=new List<GameObject>();
		public static readonly HashSet<KeyCode> keysUp=new HashSet<KeyCode>();
		public static Action<int> sceneBuilder;
		public static bool quit;
		internal static int levelToLoad=-1;
		static bool building;
		internal static readonly List<Call> invokes=new List<Call>();
		static readonly List<Call> coroutines=new List<Call>();
		static readonly Dictionary<(Type, string), MethodInfo> methods=new Dictionary<(Type, string), MethodInfo>();
		
		internal class Call {
			public MonoBehaviour owner;
			public string method;
			public float time;
			public IEnumerator routine;
			public bool atEndOfFrame;
			public int frame;
		}
		
		/// <summary>
		/// Destroys every object not kept by DontDestroyOnLoad, builds the scene, then wakes its
		/// active objects in the order they were made.
		/// </summary>
		public static void LoadLevel(int level) {
			foreach(GameObject go in objects.ToArray()) {
				if(!Root(go).kept) {
					Destroy(go);
				}
			}
			int first=objects.Count;
			building=true;
			Application.loadedLevel=level;
			sceneBuilder(level);
			building=false;
			foreach(GameObject go in objects.GetRange(first, objects.Count-first)) {
				Notify(go);
			}
		}
		
		public static void Frame() {
			Time.frameCount++;
			Time.deltaTime=FRAME_TIME;
			Time.time+=FRAME_TIME;
			Time.realtimeSinceStartup+=FRAME_TIME;
			foreach(Behaviour b in LiveBehaviours()) {
				if(b.live && !b.started) {
					b.started=true;
					Send(b, "Start");
				}
				if(b.live) {
					Send(b, "Update");
				}
			}
			foreach(Call call in invokes.ToArray()) {
				if(call.time<=Time.time) {
					invokes.Remove(call);
					Send(call.owner, call.method);
				}
			}
			RunCoroutines(false);
			foreach(Behaviour b in LiveBehaviours()) {
				Send(b, "OnGUI");
			}
			RunCoroutines(true);
			keysUp.Clear();
			if(levelToLoad>=0) {
				int level=levelToLoad;
				levelToLoad=-1;
				LoadLevel(level);
			}
		}
		
		static List<Behaviour> LiveBehaviours() {
			List<Behaviour> list=new List<Behaviour>();
			foreach(GameObject go in objects.ToArray()) {
				foreach(Component c in go.components) {
					if(c is Behaviour && ((Behaviour)c).live) {
						list.Add((Behaviour)c);
					}
				}
			}
			return list;
		}
		
		static void RunCoroutines(bool atEndOfFrame) {
			foreach(Call call in coroutines.ToArray()) {
				if(call.atEndOfFrame==atEndOfFrame && (atEndOfFrame || call.frame<Time.frameCount)) {
					coroutines.Remove(call);
					Resume(call);
				}
			}
		}
		
		internal static void Resume(Call call) {
			if(call.owner.gameObject.destroyed || !call.routine.MoveNext()) {
				return;
			}
			call.atEndOfFrame=call.routine.Current is WaitForEndOfFrame;
			call.frame=Time.frameCount;
			coroutines.Add(call);
		}
		
		/// <summary>
		/// Brings the object's behaviours in line with its flag: Awake once when first active,
		/// OnEnable when they become active and enabled, OnDisable when they stop being so.
		/// </summary>
		internal static void Notify(GameObject go) {
			if(building) {
				return;
			}
			foreach(Component c in go.components.ToArray()) {
				Behaviour b=c as Behaviour;
				if(b==null) {
					continue;
				}
				if(go.active && !b.awoken) {
					b.awoken=true;
					Send(b, "Awake");
				}
				bool on=go.active && b.enabled;
				if(on && !b.live) {
					b.live=true;
					Send(b, "OnEnable");
				} else if(!on && b.live) {
					b.live=false;
					Send(b, "OnDisable");
				}
			}
		}
		
		internal static void Collect(Transform t, List<GameObject> tree) {
			tree.Add(t.gameObject);
			for(int i=0;i<t.childCount;i++) {
				Collect(t.GetChild(i), tree);
			}
		}
		
		static GameObject Root(GameObject go) {
			Transform t=go.transform;
			while(t.parent!=null) {
				t=t.parent;
			}
			return t.gameObject;
		}
		
		internal static void Destroy(GameObject target) {
			List<GameObject> tree=new List<GameObject>();
			Collect(target.transform, tree);
			foreach(GameObject go in tree) {
				go.destroyed=true;
				Notify(go);
				objects.Remove(go);
			}
			invokes.RemoveAll(call => call.owner.gameObject.destroyed);
		}
		
		/// <summary>
		/// Calls the named method, public or not, with no arguments, where the component has one;
		/// an exception is logged and the frame goes on, as the engine does.
		/// </summary>
		public static void Send(Component c, string methodName) {
			MethodInfo m;
			if(!methods.TryGetValue((c.GetType(), methodName), out m)) {
				for(Type t=c.GetType(); t!=null && m==null; t=t.BaseType) {
					m=t.GetMethod(methodName, BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic|BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				}
				methods[(c.GetType(), methodName)]=m;
			}
			if(m==null || c.gameObject.destroyed && methodName!="OnDisable") {
				return;
			}
			try {
				m.Invoke(c, null);
			} catch(TargetInvocationException e) {
				Debug.Log("Exception: "+e.InnerException);
			}
		}
	}
}
