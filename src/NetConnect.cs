using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

/// <summary>
/// The TCP connection to the game server, one text line a message, at the address host:port in
/// Resources/server.txt, or in GAME_SERVER where that is set. A background thread connects, logs
/// in and reads the lines into a queue that NetManager empties on the main thread; "closed" is
/// queued when the connection fails or ends.
/// </summary>
public class NetConnect {
	static NetConnect instance;
	public readonly ConCurrentQueue<string> messages=new ConCurrentQueue<string>();
	StreamWriter writer;
	volatile bool connected;
	
	public static NetConnect Instance() {
		if(instance==null) {
			instance=new NetConnect();
		}
		return instance;
	}
	
	public bool GetStatus() {
		return connected;
	}
	
	public void Connect() {
		string address=Environment.GetEnvironmentVariable("GAME_SERVER");
		if(Utils.isNull(address)) {
			address=(Resources.Load("server") as TextAsset).text.Trim();
		}
		Thread thread=new Thread(Read);
		thread.IsBackground=true;
		thread.Start(address);
	}
	
	void Read(object address) {
		try {
			string[] hostPort=((string)address).Split(':');
			TcpClient client=new TcpClient(hostPort[0], int.Parse(hostPort[1]));
			StreamReader reader=new StreamReader(client.GetStream());
			writer=new StreamWriter(client.GetStream());
			writer.AutoFlush=true;
			connected=true;
			Send("login");
			string line;
			while((line=reader.ReadLine())!=null) {
				messages.Enqueue(line);
			}
		} catch(Exception e) {
			LogUtils.w("connection: "+e.Message);
		}
		connected=false;
		messages.Enqueue("closed");
	}
	
	public void Send(string message) {
		if(connected) {
			try {
				writer.WriteLine(message);
			} catch(IOException e) {
				LogUtils.w("connection: "+e.Message);
			}
		}
	}
}
