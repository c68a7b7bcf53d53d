// Stand-in for the game's server: accounts, their teams, login and signup, and the message dispatch.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace GameServer
{
	public class Player
	{
		/// <summary>Pt the role (0 defender, 1 centre, 2 attacker), Ptt the token shape the user picks (same codes).</summary>
		public int I, Pt, Ptt, Mdt;
		public string N = "";
		public bool Gk;
		public int Psps, Pspt, Pspa, Pspd, Pspr, Gss, Gsta, Gstd;
		// Formation cells on the left half: with the ball (kick-off) and without it.
		public int Cwb, Rwb, Cwob, Rwob;

		public Player Clone() { return (Player)MemberwiseClone(); }

		public int Total => Gk ? Gss + Gsta + Gstd : Psps + Pspt + Pspa + Pspd + Pspr;

		public JsonObject Info()
		{
			JsonObject o = new JsonObject { ["n"] = N, ["psptot"] = Total, ["i"] = I, ["mdt"] = Mdt, ["ptt"] = Ptt, ["gk"] = Gk };
			if (Gk) {
				o["gss"] = Gss; o["gsta"] = Gsta; o["gstd"] = Gstd;
			} else {
				o["psps"] = Psps; o["pspt"] = Pspt; o["pspa"] = Pspa; o["pspd"] = Pspd; o["pspr"] = Pspr;
				o["cwb"] = Cwb; o["rwb"] = Rwb; o["cwob"] = Cwob; o["rwob"] = Rwob;
			}
			return o;
		}
	}

	public class Account
	{
		public int Id, Hi;
		public List<int> OldHis = new List<int>();
		public string Device = "", SteamId = "", SteamName = "", Un = "", Team = "", Lang = "TK_ENGLISH", Email = "", RecoveryCode = "";
		public int Formation, Points, Pc = 1, Sc = 2, Mdt, Gl = 3, Up = 50, Rp = 1, Aup, Wins, Losses, Draws;
		public bool FirstGame = true, Tips = true, Sd = true, Vsync;
		public double Mvl = 1, Svl = 1;
		public List<Player> Players = new List<Player>();
		public List<int> Friends = new List<int>();
		public List<int> Boosts = new List<int> { 5, 5, 5, 5, 5, 5 };
		public List<string> Reports = new List<string>();
		[JsonIgnore] public DateTime LastSeen;
	}

	public partial class State
	{
		public const int AiHi = 1;
		public const int BaseSkill = 20;
		// Field players 1-5 (attacker, attacker, centre, defender, defender): cwb, rwb, cwob, rwob on the left half.
		static readonly int[][] HumanCells = { new[] { 10, 6, 8, 3 }, new[] { 8, 10, 8, 10 }, new[] { 6, 6, 6, 6 }, new[] { 3, 4, 3, 4 }, new[] { 3, 9, 3, 9 } };
		static readonly int[][] AiCells = { new[] { 10, 6, 8, 2 }, new[] { 8, 10, 8, 11 }, new[] { 6, 6, 6, 7 }, new[] { 3, 4, 3, 3 }, new[] { 3, 9, 3, 10 } };
		static readonly int[] Types = { 2, 2, 1, 0, 0 };

		public List<Account> Accounts = new List<Account>();
		public readonly Dictionary<int, Game> Games = new Dictionary<int, Game>();
		/// <summary>Sent as "V" on every reply; above 40 the client shows its out-of-date page.</summary>
		public int Version = 40;
		public int NextHi = 2;
		int nextGameId = 1;
		readonly string file;
		string saved;
		static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions { IncludeFields = true, WriteIndented = true };
		internal readonly Random Rng = new Random(12358);

		class Saved { public int NextHi; public List<Account> Accounts; }

		public State(string accountsFile = null)
		{
			file = accountsFile;
			if (file != null && File.Exists(file)) {
				saved = File.ReadAllText(file);
				Saved s = JsonSerializer.Deserialize<Saved>(saved, JsonOptions);
				Accounts = s.Accounts ?? new List<Account>();
				NextHi = Math.Max(s.NextHi, 2);
			}
		}

		void Save()
		{
			if (file == null) return;
			string text = JsonSerializer.Serialize(new Saved { NextHi = NextHi, Accounts = Accounts }, JsonOptions);
			if (text == saved) return;
			File.WriteAllText(file, text);
			saved = text;
		}

		/// <summary>Handles one request line and returns the one reply line.</summary>
		public string Handle(string line)
		{
			lock (this) {
				JsonObject m = null;
				try { m = JsonNode.Parse(line) as JsonObject; } catch (Exception) { }
				JsonObject reply;
				if (m == null) {
					reply = J.Msg("ERROR");
				} else {
					string ty = J.S(m, "ty");
					int h = J.I(m, "h", -1);
					Account a = Accounts.FirstOrDefault(x => x.Hi == h && h > 0);
					if (a != null) a.LastSeen = DateTime.UtcNow;
					try {
						// A login goes by its device and Steam ids, whatever old id it still carries.
						if (a == null && h > 0 && ty != "CLI" && Accounts.Any(x => x.OldHis.Contains(h))) reply = J.Msg("FLO");
						else reply = Dispatch(ty, m, a) ?? J.Msg("VOID");
					} catch (Exception e) {
						Console.Error.WriteLine("game server: " + ty + ": " + e);
						reply = J.Msg("ERROR");
					}
					if (Environment.GetEnvironmentVariable("GAME_SERVER_VERBOSE") == "1")
						Console.WriteLine(line + "\n  -> " + reply.ToJsonString());
				}
				reply["V"] = Version;
				Save();
				return reply.ToJsonString();
			}
		}

		JsonObject Dispatch(string ty, JsonObject m, Account a)
		{
			switch (ty) {
			case "CLI": return Login(m);
			case "CCR": return Signup(m);
			}
			return MatchMessage(ty, m, a) ?? FlowMessage(ty, m, a);
		}

		JsonObject Login(JsonObject m)
		{
			string device = J.S(m, "kjigger"), steam = J.S(m, "kjagger");
			Account a = BindRecovered(device, steam) ?? Accounts.FirstOrDefault(x => x.Device == device) ?? Accounts.FirstOrDefault(x => steam != "" && x.SteamId == steam);
			if (a == null) return J.Msg("CNA");
			a.LastSeen = DateTime.UtcNow;
			AddSteamFriends(a, m);
			return LoginInfo(a);
		}

		JsonObject Signup(JsonObject m)
		{
			string name = J.S(m, "un").Trim();
			if (name == "" || Accounts.Any(x => string.Equals(x.Un, name, StringComparison.OrdinalIgnoreCase))) return J.Msg("SCRE");
			Account a = CreateAccount(J.S(m, "kjigger"), J.S(m, "kjagger"), name, J.S(m, "lang", "TK_ENGLISH"));
			a.SteamName = J.S(m, "sn");
			AddSteamFriends(a, m);
			return LoginInfo(a);
		}

		/// <summary>A new account with a plain starting team: five field players named after it and a keeper.</summary>
		public Account CreateAccount(string device, string steamId, string name, string lang = "TK_ENGLISH")
		{
			Account a = new Account { Id = NextHi, Hi = NextHi, Device = device ?? "", SteamId = steamId ?? "", Un = name, Team = name, Lang = lang == "" ? "TK_ENGLISH" : lang };
			NextHi++;
			for (int k = 0; k < 5; k++) {
				int[] c = HumanCells[k];
				a.Players.Add(new Player { I = a.Id * 10 + k + 1, N = name + " " + (k + 1), Pt = Types[k], Ptt = Types[k], Psps = BaseSkill, Pspt = BaseSkill, Pspa = BaseSkill,
					Pspd = BaseSkill, Pspr = BaseSkill, Cwb = c[0], Rwb = c[1], Cwob = c[2], Rwob = c[3] });
			}
			a.Players.Add(new Player { I = a.Id * 10 + 6, N = "GoalKeeper", Gk = true, Gss = BaseSkill, Gsta = BaseSkill, Gstd = BaseSkill });
			a.LastSeen = DateTime.UtcNow;
			Accounts.Add(a);
			return a;
		}

		/// <summary>The computer's team: ids 1-5 and keeper 6, under EvvarexClient.AI_TEAM_NAME.</summary>
		internal static List<Player> AiPlayers()
		{
			List<Player> ps = new List<Player>();
			for (int k = 0; k < 5; k++) {
				int[] c = AiCells[k];
				ps.Add(new Player { I = k + 1, N = "Bot " + (k + 1), Pt = Types[k], Ptt = Types[k], Psps = BaseSkill, Pspt = BaseSkill, Pspa = BaseSkill, Pspd = BaseSkill,
					Pspr = BaseSkill, Cwb = c[0], Rwb = c[1], Cwob = c[2], Rwob = c[3] });
			}
			ps.Add(new Player { I = 6, N = "Bot Keeper", Gk = true, Gss = BaseSkill + 10, Gsta = BaseSkill, Gstd = BaseSkill });
			return ps;
		}

		/// <summary>The starting formation cells of field player k (0-4), used for the tutorial whatever the saved formation.</summary>
		internal static int[] DefaultCells(int k) { return HumanCells[k]; }

		void AddSteamFriends(Account a, JsonObject m)
		{
			foreach (JsonNode f in J.A(m, "sf")) {
				string sid = J.S(f, "i");
				Account fa = Accounts.FirstOrDefault(x => x.SteamId == sid && sid != "");
				if (fa == null || fa == a) continue;
				if (!a.Friends.Contains(fa.Id)) a.Friends.Add(fa.Id);
				if (!fa.Friends.Contains(a.Id)) fa.Friends.Add(a.Id);
			}
		}

		internal Account ById(int id) { return Accounts.FirstOrDefault(x => x.Id == id); }

		internal static string Rank(int points)
		{
			int level = points < 10 ? 1 : points < 30 ? 2 : points < 75 ? 3 : points < 150 ? 4 : points < 300 ? 5 : 6;
			return "TK_PLAYER_LEVEL_" + level;
		}

		internal static JsonArray Arr(IEnumerable<JsonNode> items)
		{
			JsonArray arr = new JsonArray();
			foreach (JsonNode n in items) arr.Add(n);
			return arr;
		}

		/// <summary>CRLI: every field the client reads without a check, from the account.</summary>
		internal JsonObject LoginInfo(Account a)
		{
			JsonObject o = J.Msg("CRLI");
			o["hi"] = a.Hi; o["tmn"] = a.Team; o["tf"] = a.Formation; o["p"] = a.Points; o["rk"] = Rank(a.Points);
			o["pc"] = a.Pc; o["sc"] = a.Sc; o["mdt"] = a.Mdt; o["un"] = a.Un; o["fg"] = a.FirstGame; o["gl"] = a.Gl; o["hts"] = a.Tips;
			o["up"] = a.Up; o["rp"] = a.Rp; o["aup"] = a.Aup; o["sd"] = a.Sd; o["mvl"] = a.Mvl; o["svl"] = a.Svl; o["lang"] = a.Lang; o["vanu"] = a.Vsync;
			if (a.Email != "") o["ems"] = a.Email;
			o["mti"] = TeamInfo(a);
			o["rg"] = ResumableList(a);
			o["fri"] = FriendList(a);
			o["lds"] = Leaderboard();
			o["bod"] = Arr(a.Boosts.Select((av, ty) => (JsonNode)new JsonObject { ["ty"] = ty, ["av"] = av }));
			o["rwg"] = RewatchableList(a);
			return o;
		}

		internal static JsonArray TeamInfo(Account a) { return Arr(a.Players.Select(p => (JsonNode)p.Info())); }
	}
}
