// Stand-in for the game's server: TCP transport and dispatch, one JSON line in and one line out per connection.
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;

namespace GameServer
{
	public static class Server
	{
		public const int DefaultPort = 12358;

		/// <summary>Listens on 127.0.0.1:port and answers in the background until the result is stopped.</summary>
		public static Running Start(int port = DefaultPort, string accountsFile = null)
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Running running = new Running(listener, new State(accountsFile));
			// Own threads, not the thread pool: in-process (tests) a busy pool delayed replies by up to a second.
			new Thread(running.AcceptLoop) { IsBackground = true }.Start();
			return running;
		}

		/// <summary>Usage: GameServer [--port N] [--accounts file.json]; GAME_SERVER_PORT also sets the port (for tests).</summary>
		public static void Main(string[] args)
		{
			int port = DefaultPort;
			string file = null;
			string envPort = Environment.GetEnvironmentVariable("GAME_SERVER_PORT");
			if (!string.IsNullOrEmpty(envPort)) port = int.Parse(envPort, CultureInfo.InvariantCulture);
			for (int i = 0; i + 1 < args.Length; i += 2) {
				if (args[i] == "--port") port = int.Parse(args[i + 1], CultureInfo.InvariantCulture);
				else if (args[i] == "--accounts") file = args[i + 1];
			}
			using (Running running = Start(port, file)) {
				Console.WriteLine("Game server stand-in listening on 127.0.0.1:" + port + (file != null ? ", accounts in " + file : ""));
				Thread.Sleep(Timeout.Infinite);
			}
		}
	}

	public sealed class Running : IDisposable
	{
		readonly TcpListener listener;
		volatile bool stopped;
		public readonly State State;

		internal Running(TcpListener listener, State state)
		{
			this.listener = listener;
			State = state;
		}

		internal void AcceptLoop()
		{
			while (!stopped) {
				TcpClient client;
				try { client = listener.AcceptTcpClient(); } catch { break; }
				new Thread(() => Serve(client)) { IsBackground = true }.Start();
			}
		}

		void Serve(TcpClient client)
		{
			using (client) {
				try {
					client.NoDelay = true;
					client.ReceiveTimeout = client.SendTimeout = 10000;
					NetworkStream ns = client.GetStream();
					string line = new StreamReader(ns, new UTF8Encoding(false)).ReadLine();
					if (line == null || stopped) return;
					ns.Write(Encoding.UTF8.GetBytes(State.Handle(line) + "\n"));
					client.Client.Shutdown(SocketShutdown.Send);
				} catch (Exception) {
				}
			}
		}

		public void Stop()
		{
			stopped = true;
			listener.Stop();
		}

		public void Dispose() { Stop(); }
	}

	/// <summary>Reading the client's JSONObject text: numbers may come as numbers, strings or bools.</summary>
	static class J
	{
		public static int I(JsonNode n, string key, int def = 0)
		{
			JsonValue v = n?[key] as JsonValue;
			if (v == null) return def;
			if (v.TryGetValue(out int i)) return i; // values the server set itself (in-memory ints read no other way)
			if (v.TryGetValue(out double d)) return (int)Math.Round(d);
			if (v.TryGetValue(out bool b)) return b ? 1 : 0;
			if (v.TryGetValue(out string s) && double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return (int)Math.Round(d);
			return def;
		}

		public static double D(JsonNode n, string key, double def = 0)
		{
			JsonValue v = n?[key] as JsonValue;
			if (v == null) return def;
			if (v.TryGetValue(out double d)) return d;
			if (v.TryGetValue(out string s) && double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d;
			return def;
		}

		public static bool B(JsonNode n, string key)
		{
			JsonValue v = n?[key] as JsonValue;
			if (v == null) return false;
			if (v.TryGetValue(out bool b)) return b;
			if (v.TryGetValue(out double d)) return d != 0;
			if (v.TryGetValue(out string s)) return s == "true" || s == "1";
			return false;
		}

		public static string S(JsonNode n, string key, string def = "")
		{
			JsonValue v = n?[key] as JsonValue;
			if (v == null) return def;
			if (v.TryGetValue(out string s)) return s;
			return v.ToJsonString();
		}

		public static JsonArray A(JsonNode n, string key)
		{
			return n?[key] as JsonArray ?? new JsonArray();
		}

		public static int Num(JsonNode n)
		{
			JsonValue v = n as JsonValue;
			if (v == null) return 0;
			if (v.TryGetValue(out double d)) return (int)Math.Round(d);
			if (v.TryGetValue(out string s) && double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return (int)Math.Round(d);
			return 0;
		}

		public static JsonObject Msg(string ty) { return new JsonObject { ["ty"] = ty }; }
	}
}
