// Plays the example host as a player would, each game in its own process with the player's own
// save file: typed commands in, printed lines out.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

public sealed class Player : IDisposable {
	readonly string folder=Directory.CreateTempSubdirectory("archery").FullName;
	readonly List<Process> servers=new List<Process>();
	public readonly Dictionary<string, string> settings=new Dictionary<string, string>();
	
	string SaveFile {
		get { return Path.Combine(folder, "prefs.txt"); }
	}
	
	public static int Today {
		get { return (int)(DateTime.Today-new DateTime(1970, 1, 1)).TotalDays; }
	}
	
	/// <summary>
	/// A player who launched before and took today's bonus, with the given saved data.
	/// </summary>
	public static Player Returning(params string[] saved) {
		return new Player().Save("opened=1", "bonusDay="+Today).Save(saved);
	}
	
	public Player Save(params string[] saved) {
		File.AppendAllLines(SaveFile, saved);
		return this;
	}
	
	public string Saved(string key) {
		return File.ReadAllLines(SaveFile).Last(line => line.StartsWith(key+"=")).Substring(key.Length+1);
	}
	
	public string Play(params string[] commands) {
		ProcessStartInfo start=new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Example.dll")) {
			RedirectStandardInput=true,
			RedirectStandardOutput=true,
			WorkingDirectory=folder,
		};
		start.Environment.Remove("PLATFORM_MEMORY");
		start.Environment["PLAYERPREFS_FILE"]=SaveFile;
		foreach(KeyValuePair<string, string> setting in settings) {
			start.Environment[setting.Key]=setting.Value;
		}
		using(Process game=Process.Start(start)) {
			try {
				foreach(string command in commands.Append("quit")) {
					game.StandardInput.WriteLine(command);
				}
				game.StandardInput.Close();
			} catch(IOException) {
			}
			string output=game.StandardOutput.ReadToEnd();
			game.WaitForExit();
			Assert.DoesNotContain("Exception", output);
			return output;
		}
	}
	
	/// <summary>
	/// What the last show printed.
	/// </summary>
	public static string LastShow(string output) {
		return output.Substring(output.LastIndexOf("> show"));
	}
	
	/// <summary>
	/// A free port of this machine, which GAME_SERVER then names.
	/// </summary>
	public int UseFreePort() {
		TcpListener listener=new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port=((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		settings["GAME_SERVER"]="127.0.0.1:"+port;
		return port;
	}
	
	/// <summary>
	/// The game server stand-in, listening on a free port that the game is pointed at.
	/// </summary>
	public void StartServer() {
		UseFreePort();
		ProcessStartInfo start=new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "GameServer.dll")) {
			RedirectStandardOutput=true,
		};
		start.Environment["GAME_SERVER"]=settings["GAME_SERVER"];
		Process server=Process.Start(start);
		servers.Add(server);
		Assert.StartsWith("listening", server.StandardOutput.ReadLine());
	}
	
	public void Dispose() {
		foreach(Process server in servers) {
			server.Kill();
			server.Dispose();
		}
		Directory.Delete(folder, true);
	}
}
