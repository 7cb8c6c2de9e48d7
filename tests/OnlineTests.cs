/*
 * Drives the VS button under network conditions set per test: no network, a GameServer process
 * from StartServer, a port with no listener, or an in-test listener that logs in but never
 * matches. Each piece split at "> show" holds a show's tree and what follows it.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;

public class OnlineTests {
	[Fact]
	public void Vs_without_network_access_warns_until_closed() {
		using(Player player=new Player()) {
			// With network access reported off, VS warns instead of connecting, and OK leaves no
			// NetManager behind.
			player.settings["PLATFORM_NETWORK"]="0";
			string[] shows=player.Play("click buttonVS", "wait 1", "show", "click dialogWarning/panel/BtOK", "show").Split("> show");
			Assert.Contains("TextScore \"No network access, please check it.\"", shows[1]);
			Assert.DoesNotContain("dialogWarning", shows[2]);
			Assert.DoesNotContain("NetManager", shows[2]);
		}
	}
	
	[Fact]
	public void Vs_connects_and_logs_in_then_goes_on_to_the_matching_screen() {
		using(Player player=new Player()) {
			player.StartServer();
			// Right after the click the dialog says it is connecting; 2.4 seconds are enough to
			// log in and reach matching.
			string[] shows=player.Play("click buttonVS", "show", "wait 2.4", "show").Split("> show");
			Assert.Contains("TextScore \"connecting to the server, please wait...\"", shows[1]);
			Assert.Contains("Level\n  matching", shows[2]);
			Assert.Matches("playerMine\n      playerHead\n        head \\[head[0-6]\\]\n      playerLevel \"Lv.\\d+\"\n      playerName \"Archer\\d+\"\n      playerCoin \"\\*100\"", shows[2]);
		}
	}
	
	[Fact]
	public void Matching_shows_the_opponent_and_the_reward_then_starts_the_online_game() {
		using(Player player=new Player()) {
			player.StartServer();
			string output=player.Play("click buttonVS", "wait 2.4", "show", "wait 3");
			Assert.Matches("playerOppo\n      playerHead\n        head \\[head[0-6]\\]\n      playerLevel \"Lv.\\d+\"\n      playerName \"Archer\\d+\"", Player.LastShow(output));
			Assert.Contains("rewardObject", Player.LastShow(output));
			Assert.Contains("mode VsOnline", output);
		}
	}
	
	[Fact]
	public void Vs_with_no_server_closes_the_dialog_and_says_the_connect_failed() {
		using(Player player=new Player()) {
			// UseFreePort names a port that was free a moment ago and starts no server, so the
			// connect fails.
			player.UseFreePort();
			string output=player.Play("click buttonVS", "wait 2", "show");
			Assert.Contains("[Platform] ShowToast 110", output);
			Assert.DoesNotContain("dialogWarning", Player.LastShow(output));
		}
	}
	
	[Fact]
	public void Matching_gives_up_after_58_seconds_and_returns_to_the_menu() {
		// Port 0 lets the system pick a free port. The task answers one login, then reads until
		// the client closes without ever sending a match, so matching can only time out.
		TcpListener silent=new TcpListener(IPAddress.Loopback, 0);
		silent.Start();
		Task.Run(() => {
			using(TcpClient client=silent.AcceptTcpClient()) {
				StreamReader reader=new StreamReader(client.GetStream());
				StreamWriter writer=new StreamWriter(client.GetStream());
				reader.ReadLine();
				writer.WriteLine("login u1 Robin 3 2");
				writer.Flush();
				while(reader.ReadLine()!=null) {
				}
			}
		});
		using(Player player=new Player()) {
			player.settings["GAME_SERVER"]="127.0.0.1:"+((IPEndPoint)silent.LocalEndpoint).Port;
			// At 57 seconds the countdown still reads 00:5x. The next four seconds pass the
			// 58-second limit, so the toast prints into piece 1.
			string output=player.Play("click buttonVS", "wait 57", "show", "wait 4", "show");
			Assert.Contains("textCountingDown \"00:5", output.Split("> show")[1]);
			Assert.Contains("[Platform] ShowToast 104", output.Split("> show")[1]);
			Assert.Contains("Menu\n", Player.LastShow(output));
			silent.Stop();
		}
	}
}
