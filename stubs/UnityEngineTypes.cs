// Stand-in for the UnityEngine values and services that the game calls: maths types, Time and Input
// from the host's frame clock, Resources from the Resources folder beside the program, PlayerPrefs in
// a text file, logging, and a GUI, lightmaps and audio that draw and play nothing. Not the engine.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	public struct Vector3 {
		public float x;
		public float y;
		public float z;
		
		public Vector3(float x, float y, float z) {
			this.x=x;
			this.y=y;
			this.z=z;
		}
	}
	
	public struct Quaternion {
		public float x;
		public float y;
		public float z;
		public float w;
	}
	
	public struct Color {
		public float r;
		public float g;
		public float b;
		public float a;
		
		public Color(float r, float g, float b, float a=1) {
			this.r=r;
			this.g=g;
			this.b=b;
			this.a=a;
		}
	}
	
	public struct Rect {
		public float x;
		public float y;
		public float width;
		public float height;
		
		public Rect(float x, float y, float width, float height) {
			this.x=x;
			this.y=y;
			this.width=width;
			this.height=height;
		}
	}
	
	public static class Mathf {
		public static float Abs(float f) {
			return Math.Abs(f);
		}
		
		public static float Clamp(float value, float min, float max) {
			return Math.Min(Math.Max(value, min), max);
		}
	}
	
	public static class Random {
		static readonly System.Random random=new System.Random();
		
		public static float value {
			get { return (float)random.NextDouble(); }
		}
	}
	
	/// <summary>
	/// The frame clock, which the host advances.
	/// </summary>
	public static class Time {
		public static float deltaTime;
		public static float time;
		public static float realtimeSinceStartup;
		public static float timeScale=1;
		public static int frameCount;
	}
	
	public enum KeyCode {
		Backspace,
		Escape,
	}
	
	public static class Input {
		/// <summary>
		/// True in the frame in which the host released the key.
		/// </summary>
		public static bool GetKeyUp(KeyCode key) {
			return EngineLoop.keysUp.Contains(key);
		}
	}
	
	public static class Screen {
		public static int width=1280;
		public static int height=720;
	}
	
	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}
	
	public class Texture : Object {
	}
	
	public class Texture2D : Texture {
	}
	
	public class TextAsset : Object {
		public string text;
	}
	
	public static class Resources {
		public static Object Load(string path) {
			return Load(path, typeof(Object));
		}
		
		/// <summary>
		/// Resources/path.txt as a TextAsset, Resources/path.png as a Texture2D, else null.
		/// </summary>
		public static Object Load(string path, Type type) {
			string file=Path.Combine(AppContext.BaseDirectory, "Resources", path);
			if(File.Exists(file+".txt")) {
				return new TextAsset { name=path, text=File.ReadAllText(file+".txt") };
			}
			if(File.Exists(file+".png")) {
				return new Texture2D { name=path };
			}
			return null;
		}
	}
	
	/// <summary>
	/// Kept in a text file of key=value lines: the file named by PLAYERPREFS_FILE, else
	/// playerprefs.txt in the working folder. Each change is written at once.
	/// </summary>
	public static class PlayerPrefs {
		static Dictionary<string, string> values;
		
		static string FilePath() {
			return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";
		}
		
		static Dictionary<string, string> Values() {
			if(values==null) {
				values=new Dictionary<string, string>();
				if(File.Exists(FilePath())) {
					foreach(string line in File.ReadAllLines(FilePath())) {
						int split=line.IndexOf('=');
						if(split>0) {
							values[line.Substring(0, split)]=line.Substring(split+1);
						}
					}
				}
			}
			return values;
		}
		
		public static int GetInt(string key, int defaultValue) {
			string value;
			return Values().TryGetValue(key, out value) ? int.Parse(value) : defaultValue;
		}
		
		public static void SetInt(string key, int value) {
			Values()[key]=value.ToString();
			List<string> lines=new List<string>();
			foreach(KeyValuePair<string, string> pair in values) {
				lines.Add(pair.Key+"="+pair.Value);
			}
			File.WriteAllLines(FilePath(), lines);
		}
	}
	
	public static class GUI {
		public static int depth;
		public static Color color;
		
		public static void DrawTexture(Rect position, Texture image) {
		}
	}
	
	public class LightmapData {
		public Texture2D lightmapFar;
	}
	
	public static class LightmapSettings {
		public static LightmapData[] lightmaps;
	}
	
	/// <summary>
	/// Plays nothing; each start and stop prints one line.
	/// </summary>
	public class AudioSource : Behaviour {
		public bool isPlaying;
		
		public void Play() {
			isPlaying=true;
			Debug.Log("[audio] play "+gameObject.name);
		}
		
		public void Stop() {
			isPlaying=false;
			Debug.Log("[audio] stop "+gameObject.name);
		}
	}
}
