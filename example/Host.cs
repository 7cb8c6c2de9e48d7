// The host: does the engine's part and no more. It builds each scene as its scene file would
// (Scenes), starts on scene 0, runs frames and takes the commands show, click PATH, key NAME,
// wait SECONDS and quit, one a line.
using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using UnityEngine;

public static class Host {
	public static void Main() {
		Start();
		string line;
		while(!EngineLoop.quit && (line=Console.ReadLine())!=null) {
			Run(line);
		}
	}
	
	/// <summary>
	/// Scene 0, then a second of frames, in which the loading screen hands on to the menu.
	/// </summary>
	public static void Start() {
		EngineLoop.sceneBuilder=Scenes.Build;
		EngineLoop.LoadLevel(0);
		Wait(1);
	}
	
	public static void Run(string line) {
		Console.WriteLine("> "+line);
		string[] words=line.Trim().Split(' ', 2);
		switch(words[0]) {
		case "show":
			foreach(GameObject go in EngineLoop.objects.ToArray()) {
				if(go.transform.parent==null) {
					Show(go.transform, 0);
				}
			}
			break;
		case "click":
			Click(words[1]);
			break;
		case "key":
			EngineLoop.keysUp.Add(Enum.Parse<KeyCode>(words[1]));
			EngineLoop.Frame();
			break;
		case "wait":
			Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
			break;
		case "quit":
			EngineLoop.quit=true;
			break;
		default:
			Console.WriteLine("commands: show, click PATH, key Escape|Backspace, wait SECONDS, quit");
			break;
		}
	}
	
	/// <summary>
	/// Frames of 1/30 s, kept from running ahead of real time so that network replies arrive.
	/// </summary>
	static void Wait(float seconds) {
		Stopwatch clock=Stopwatch.StartNew();
		for(int i=1;i<=Math.Round(seconds/EngineLoop.FRAME_TIME) && !EngineLoop.quit;i++) {
			EngineLoop.Frame();
			int ahead=(int)(i*EngineLoop.FRAME_TIME*1000-clock.ElapsedMilliseconds);
			if(ahead>0) {
				Thread.Sleep(ahead);
			}
		}
	}
	
	/// <summary>
	/// A touch, as NGUI delivers it: OnClick to an active object whose button, if any, is enabled;
	/// then a frame.
	/// </summary>
	static void Click(string path) {
		foreach(GameObject root in EngineLoop.objects.ToArray()) {
			Transform target=root.transform.parent==null ? root.transform.Find(path) : null;
			if(target==null) {
				continue;
			}
			UIButton button=target.GetComponent<UIButton>();
			if(!target.gameObject.active || button!=null && !button.isEnabled) {
				Console.WriteLine(path+" takes no touch");
				return;
			}
			target.gameObject.SendMessage("OnClick");
			EngineLoop.Frame();
			return;
		}
		Console.WriteLine("nothing at "+path);
	}
	
	/// <summary>
	/// The active objects as a tree: each label's text, each sprite's name, disabled buttons.
	/// </summary>
	static void Show(Transform t, int depth) {
		GameObject go=t.gameObject;
		if(!go.active) {
			return;
		}
		string line=new string(' ', depth*2)+go.name;
		UILabel label=go.GetComponent<UILabel>();
		if(label!=null) {
			line+=" \""+label.text.Replace("\n", "\\n")+"\"";
		}
		UISprite sprite=go.GetComponent<UISprite>();
		if(sprite!=null) {
			line+=" ["+sprite.spriteName+"]";
		}
		UIButton button=go.GetComponent<UIButton>();
		if(button!=null && !button.isEnabled) {
			line+=" (disabled)";
		}
		Console.WriteLine(line);
		for(int i=0;i<t.childCount;i++) {
			Show(t.GetChild(i), depth+1);
		}
	}
}
