// Stand-in for the game's server, which can't be had here: a console program listening on the
// address in server.txt (the game's setting), or in GAME_SERVER where that is set. One text line
// a message: "login" is answered "login UID NAME LEVEL ICON" with a new player, "match" with
// "match NAME LEVEL ICON", an opponent.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

public static class Program {
	/// <summary>
	/// Head icons run from 0 to below the game's Var.MAX_ICON_COUNT.
	/// </summary>
	const int MAX_ICON_COUNT=7;
	static readonly Random random=new Random();
	static int players;
	
	public static void Main() {
		string address=Environment.GetEnvironmentVariable("GAME_SERVER")
			?? File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "server.txt")).Trim();
		string[] hostPort=address.Split(':');
		TcpListener listener=new TcpListener(IPAddress.Parse(hostPort[0]), int.Parse(hostPort[1]));
		listener.Start();
		Console.WriteLine("listening on "+address);
		while(true) {
			TcpClient client=listener.AcceptTcpClient();
			new Thread(() => Serve(client)) { IsBackground=true }.Start();
		}
	}
	
	static string NewPlayer() {
		lock(random) {
			players++;
			return "Archer"+players+" "+random.Next(1, 31)+" "+random.Next(MAX_ICON_COUNT);
		}
	}
	
	static void Serve(TcpClient client) {
		using(client) {
			StreamReader reader=new StreamReader(client.GetStream());
			StreamWriter writer=new StreamWriter(client.GetStream()) { AutoFlush=true };
			try {
				string line;
				while((line=reader.ReadLine())!=null) {
					Console.WriteLine("got "+line);
					if(line=="login") {
						writer.WriteLine("login "+Guid.NewGuid().ToString("N")+" "+NewPlayer());
					} else if(line=="match") {
						writer.WriteLine("match "+NewPlayer());
					}
				}
			} catch(IOException) {
			}
		}
	}
}
