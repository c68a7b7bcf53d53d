// Stand-in for the game's server: games and their turn loop (start, turns, shots, half and full time, penalties).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace GameServer
{
	public class Game
	{
		public const int TotalTurns = 30, HalfTurn = 15, Cols = 22, Rows = 14;
		public int Gi, HomeId, AwayId;
		public bool Solo, Tut, SecondHalf, AwaitCgp, Paused;
		/// <summary>0 playing, 1 penalty shoot-out, 2 over.</summary>
		public int Phase;
		/// <summary>The turn whose data was sent last (0: the start).</summary>
		public int Tn;
		public int Hs, As, Pot, Hps, Aps, QuitBy = -1;
		public string HomeName, AwayName;
		public int HomePc, HomeSc, HomeMdt, AwayPc, AwaySc, AwayMdt;
		public List<Player> HomePlayers, AwayPlayers;
		/// <summary>Cells by player id after the last rendered turn; the ball's holder (a field id, -3/-2 a keeper, -1 none) and cell.</summary>
		public Dictionary<int, int[]> Pos = new Dictionary<int, int[]>();
		public int Holder = -1, Bc = 10, Br = 6;
		/// <summary>The kept turns: [0] the start, [n] turn n's data completed with its outcome (replays and resumes read them).</summary>
		public List<JsonObject> Turns = new List<JsonObject>();
		public JsonObject Rpd;
		public JsonObject[] Cste = new JsonObject[2], Crs = new JsonObject[2];
		public int[][] PenPicks = new int[2][];
		public int ShotTeam = -1;
		public bool ShotGoal;
		public string[] Marks = { "", "" };
		public int[] BoostsUsed = new int[2];
		public Random Rng;
		/// <summary>Replies already given, by "type:turn", so both clients and retries get the same one.</summary>
		public Dictionary<string, JsonObject> Replies = new Dictionary<string, JsonObject>();
		/// <summary>The game's state after each confirmed turn, by turn (resumes go back to one).</summary>
		public List<Snapshot> States = new List<Snapshot>();
		/// <summary>Whether each side has been shown the result (else the game stays in its resumable list).</summary>
		public bool[] Seen = new bool[2];
		public int PausedBy = -1;
		public DateTime Ended;

		public List<Player> Team(int side) { return side == 0 ? HomePlayers : AwayPlayers; }
		public int SideOfPlayer(int id)
		{
			if (id == -3) return 0;
			if (id == -2) return 1;
			if (HomePlayers.Any(p => p.I == id && !p.Gk)) return 0;
			if (AwayPlayers.Any(p => p.I == id && !p.Gk)) return 1;
			return -1;
		}
		/// <summary>Home plays on the left in the first half, on the right in the second.</summary>
		public bool OnRight(int side) { return (side == 0) == SecondHalf; }
	}

	public class Snapshot
	{
		public Dictionary<int, int[]> Pos;
		public int Holder, Bc, Br, Pot, Hs, As;
		public bool SecondHalf;
		public string[] Marks;
		public int[] BoostsUsed;
	}

	public partial class State
	{
		JsonObject MatchMessage(string ty, JsonObject m, Account a)
		{
			if (ty == "CSG") return a == null ? J.Msg("ERROR") : StartSolo(a, J.B(m, "tut"));
			string[] inGame = { "CRS", "PTDR", "CSTE", "PRTDR", "CGP", "CPPSOD", "CCPSRC", "CMILPD" };
			if (!inGame.Contains(ty)) return null;
			Game g;
			if (!Games.TryGetValue(J.I(m, "gi", -1), out g)) return J.Msg("ERROR");
			int side = SideOf(g, J.I(m, ty == "CSTE" ? "hpi" : "h", -1), a);
			int tn = J.I(m, "tn");
			if (!g.Solo && a != null && ((g.QuitBy != -1 && a.Id != g.QuitBy) || (g.Paused && a.Id != g.PausedBy))) return QuitNotice(g, side);
			switch (ty) {
			case "CSTE":
				if (g.Phase == 0 && tn == g.Tn + 1) g.Cste[side] = m;
				return J.Msg(g.Solo && side == 0 ? "NSRAI" : "SRATD");
			case "PRTDR":
				return Cached(g, ty + ":" + tn) ?? (g.Phase == 2 ? EndOfGame(g, side) : NextTurn(g, tn));
			case "CRS":
				if (g.Phase == 0 && tn == g.Tn) g.Crs[side] = m;
				return J.Msg("SRRR");
			case "PTDR":
				if (g.Phase == 2) return EndOfGame(g, side);
				return Cached(g, ty + ":" + tn) ?? Confirm(g, tn, side);
			case "CGP":
				if (g.Phase == 2) return EndOfGame(g, side);
				return Cached(g, ty + ":" + tn) ?? KickOff(g, tn, side);
			case "CPPSOD":
				return Cached(g, ty) ?? Penalties(g, side, m);
			case "CMILPD":
				return Cached(g, "CPPSOD") ?? J.Msg("PRNR");
			case "CCPSRC":
				if (g.Phase == 0) return J.Msg("VOID");
				if (g.Phase == 1) {
					if (g.Rpd == null) return J.Msg("PRNR");
					Finish(g);
				}
				return EndOfGame(g, side);
			}
			return null;
		}

		int SideOf(Game g, int hi, Account a)
		{
			if (hi == AiHi && g.Solo) return 1;
			Account who = Accounts.FirstOrDefault(x => x.Hi == hi) ?? a;
			return who != null && who.Id == g.AwayId ? 1 : 0;
		}

		internal int HiOfSide(Game g, int side)
		{
			int id = side == 0 ? g.HomeId : g.AwayId;
			return id == AiHi ? AiHi : (ById(id)?.Hi ?? id);
		}

		static JsonObject Cached(Game g, string key)
		{
			return g.Replies.TryGetValue(key, out JsonObject r) ? (JsonObject)r.DeepClone() : null;
		}

		static JsonObject Keep(Game g, string key, JsonObject reply)
		{
			g.Replies[key] = (JsonObject)reply.DeepClone();
			return reply;
		}

		static List<Player> Copy(List<Player> ps)
		{
			return ps.Select(p => p.Clone()).ToList();
		}

		/// <summary>CSG: a game against the computer (tut: the tutorial, with the starting formation whatever was saved).</summary>
		JsonObject StartSolo(Account a, bool tut)
		{
			Game g = new Game { Gi = nextGameId++, HomeId = a.Id, AwayId = AiHi, Solo = true, Tut = tut,
				HomeName = a.Team, HomePc = a.Pc, HomeSc = a.Sc, HomeMdt = a.Mdt, HomePlayers = Copy(a.Players),
				AwayName = "Evil Machines", AwayPc = 0, AwaySc = 3, AwayMdt = 0, AwayPlayers = AiPlayers() };
			g.Rng = new Random(g.Gi * 7919);
			if (tut) {
				for (int k = 0; k < 5; k++) {
					int[] c = DefaultCells(k);
					Player p = g.HomePlayers[k];
					p.Cwb = c[0]; p.Rwb = c[1]; p.Cwob = c[2]; p.Rwob = c[3];
				}
			}
			a.FirstGame = false;
			Games[g.Gi] = g;
			return StartMessage(g);
		}

		/// <summary>Turn 0: both teams in full, the kick-off, and the fields a replay reads as the start's outcome.</summary>
		internal JsonObject StartMessage(Game g)
		{
			JsonObject ht = TeamJson(g, 0, 0, true), at = TeamJson(g, 1, 0, true);
			SetKickOff(g, 0);
			Account home = ById(g.HomeId), away = ById(g.AwayId);
			JsonObject o = J.Msg("SPT");
			o["tn"] = 0; o["gi"] = g.Gi; o["tt"] = Game.TotalTurns; o["tl"] = 1.0; o["sg"] = g.Solo;
			o["ppg"] = 1; o["pfw"] = 3; o["pfq"] = 0;
			o["htr"] = Rank(home?.Points ?? 0); o["atr"] = Rank(away?.Points ?? home?.Points ?? 0);
			o["ht"] = ht; o["at"] = at;
			o["bd"] = new JsonObject { ["ppid"] = g.Holder, ["c"] = g.Bc, ["r"] = g.Br };
			o["hs"] = 0; o["as"] = 0; o["pot"] = 0; o["ste"] = 0; o["gs"] = false; o["mo"] = new JsonArray(); o["ctt"] = -1; o["ctpi"] = -1;
			AddOutcome(g, o);
			if (g.Solo) o["autoStartedAIGame"] = true;
			g.Turns.Clear();
			g.Turns.Add((JsonObject)o.DeepClone());
			g.States.Clear();
			KeepState(g, 0);
			return o;
		}

		/// <summary>A team: in full for a start (names, skills), else ids and reset cells for a kick-off by kickSide.</summary>
		JsonObject TeamJson(Game g, int side, int kickSide, bool full)
		{
			JsonArray ps = new JsonArray();
			foreach (Player p in g.Team(side)) {
				JsonObject o = new JsonObject { ["i"] = p.I, ["gk"] = p.Gk };
				if (!p.Gk) {
					int[] cell = ResetCell(g, p, side, side == kickSide);
					o["rc"] = cell[0]; o["rr"] = cell[1];
				}
				if (full) {
					o["pnm"] = p.N; o["mdt"] = p.Mdt;
					if (p.Gk) {
						o["gss"] = p.Gss; o["gsta"] = p.Gsta; o["gstd"] = p.Gstd;
					} else {
						o["pt"] = p.Pt; o["ptt"] = p.Ptt; o["psps"] = p.Psps; o["pspt"] = p.Pspt; o["pspa"] = p.Pspa; o["pspd"] = p.Pspd; o["pspr"] = p.Pspr;
					}
				}
				ps.Add(o);
			}
			JsonObject t = new JsonObject { ["hi"] = HiOfSide(g, side), ["n"] = side == 0 ? g.HomeName : g.AwayName, ["ps"] = ps };
			if (full) {
				t["pc"] = side == 0 ? g.HomePc : g.AwayPc; t["sc"] = side == 0 ? g.HomeSc : g.AwaySc; t["mdt"] = side == 0 ? g.HomeMdt : g.AwayMdt;
			}
			return t;
		}

		static int[] ResetCell(Game g, Player p, int side, bool withBall)
		{
			int c = withBall ? p.Cwb : p.Cwob, r = withBall ? p.Rwb : p.Rwob;
			return new[] { g.OnRight(side) ? Game.Cols - 1 - c : c, r };
		}

		/// <summary>Puts every field player on its reset cell for a kick-off by kickSide; whoever stands on the kick-off cell holds the ball.</summary>
		static void SetKickOff(Game g, int kickSide)
		{
			g.Bc = g.OnRight(kickSide) ? 11 : 10;
			g.Br = 6;
			g.Holder = -1;
			g.Pot = kickSide;
			for (int side = 0; side < 2; side++) {
				foreach (Player p in g.Team(side).Where(p => !p.Gk)) {
					int[] cell = ResetCell(g, p, side, side == kickSide);
					g.Pos[p.I] = cell;
					if (side == kickSide && cell[0] == g.Bc && cell[1] == g.Br) g.Holder = p.I;
				}
			}
		}

		/// <summary>The fields of a confirmation (SRC) that the client reads for the ball, possession and markings.</summary>
		void AddOutcome(Game g, JsonObject o)
		{
			o["app"] = g.Holder >= 0 ? g.Holder : -1;
			o["acc"] = g.Bc; o["acr"] = g.Br; o["bc"] = g.Bc; o["br"] = g.Br;
			o["pot"] = g.Pot;
			o["htpi"] = HiOfSide(g, 0);
			o["htmd"] = Marks(g, 0); o["atmd"] = Marks(g, 1);
		}

		/// <summary>The side's marking data "marker:target,..." from its last turn, without markers that now hold the ball.</summary>
		static string Marks(Game g, int side)
		{
			List<string> keep = new List<string>();
			foreach (string pair in g.Marks[side].Split(',', StringSplitOptions.RemoveEmptyEntries)) {
				string[] ids = pair.Split(':');
				if (ids.Length != 2 || !int.TryParse(ids[0], out int marker) || !int.TryParse(ids[1], out int target)) continue;
				if (marker == g.Holder || !g.Pos.ContainsKey(marker) || (target != -1 && !g.Pos.ContainsKey(target))) continue;
				keep.Add(marker + ":" + target);
			}
			return string.Join(",", keep);
		}

		/// <summary>PRTDR: once both sides' intents are in, turn data merged from them.</summary>
		JsonObject NextTurn(Game g, int tn)
		{
			if (g.Phase != 0 || tn != g.Tn + 1 || g.Cste[0] == null || g.Cste[1] == null) return J.Msg("PRNR");
			JsonObject td = BuildTurn(g, tn, g.Cste);
			g.Tn = tn;
			g.Cste = new JsonObject[2];
			g.Crs = new JsonObject[2];
			g.Turns.Add((JsonObject)td.DeepClone());
			return Keep(g, "PRTDR:" + tn, td);
		}

		JsonObject BuildTurn(Game g, int tn, JsonObject[] cste)
		{
			JsonArray mo = new JsonArray();
			Dictionary<int, int[]> dest = g.Pos.ToDictionary(kv => kv.Key, kv => kv.Value);
			Dictionary<int, int> speed = new Dictionary<int, int>();
			void Move(int pi, int c, int r)
			{
				int[] from = g.Pos[pi];
				c = Math.Clamp(c, 0, Game.Cols - 1); r = Math.Clamp(r, 0, Game.Rows - 1);
				if (from[0] == c && from[1] == r) return;
				int s = Math.Clamp(Math.Max(Math.Abs(c - from[0]), Math.Abs(r - from[1])), 1, 4);
				mo.Add(new JsonObject { ["mvt"] = 0, ["pi"] = pi, ["tc"] = c, ["tr"] = r, ["s"] = s, ["fc"] = from[0], ["fr"] = from[1] });
				dest[pi] = new[] { c, r };
				speed[pi] = s;
			}
			IEnumerable<JsonNode> Intents(int side, int mvt) { return J.A(cste[side], "mi").Where(x => J.I(x, "mvt", -1) == mvt); }

			for (int side = 0; side < 2; side++)
				foreach (JsonNode mv in Intents(side, 0))
					if (g.SideOfPlayer(J.I(mv, "pi")) == side && !speed.ContainsKey(J.I(mv, "pi"))) Move(J.I(mv, "pi"), J.I(mv, "dc"), J.I(mv, "dr"));
			// A marker runs up to md cells toward its target's new cell: next to it, or onto it when the target has the ball.
			for (int side = 0; side < 2; side++) {
				foreach (JsonNode mv in Intents(side, 6)) {
					int pi = J.I(mv, "pi"), target = J.I(mv, "mpi", -1);
					if (g.SideOfPlayer(pi) != side || speed.ContainsKey(pi) || !dest.ContainsKey(target)) continue;
					int[] at = (int[])g.Pos[pi].Clone(), to = dest[target];
					int stop = target == g.Holder ? 0 : 1;
					for (int step = J.I(mv, "md", 3); step > 0 && Math.Max(Math.Abs(to[0] - at[0]), Math.Abs(to[1] - at[1])) > stop; step--) {
						at[0] += Math.Sign(to[0] - at[0]);
						at[1] += Math.Sign(to[1] - at[1]);
					}
					Move(pi, at[0], at[1]);
				}
			}
			JsonNode[] combo = new JsonNode[2];
			for (int side = 0; side < 2; side++) {
				foreach (JsonNode mv in Intents(side, 7)) {
					mo.Add(new JsonObject { ["mvt"] = 7, ["pi"] = J.I(mv, "pi") });
					combo[side] = mv;
				}
			}

			// The ball: what its holder's side intends for it.
			JsonObject bd = new JsonObject();
			JsonNode shot = null;
			int shotSide = -1;
			int holderSide = g.SideOfPlayer(g.Holder);
			if (g.Holder >= 0 && holderSide >= 0) {
				int[] at = g.Pos[g.Holder];
				bd["c"] = at[0]; bd["r"] = at[1];
				JsonNode act = J.A(cste[holderSide], "mi").LastOrDefault(x => J.I(x, "pi", -99) == g.Holder && new[] { 1, 3, 4 }.Contains(J.I(x, "mvt", -1)));
				int mvt = act == null ? -1 : J.I(act, "mvt");
				if (mvt == 1 || mvt == 3) {
					bd["mt"] = mvt == 3 ? 2 : 3; bd["dc"] = Math.Clamp(J.I(act, "dc"), 0, Game.Cols - 1); bd["dr"] = Math.Clamp(J.I(act, "dr"), 0, Game.Rows - 1);
					bd["s"] = 1; bd["kpid"] = g.Holder;
					if (combo[holderSide] != null) { shot = combo[holderSide]; shotSide = holderSide; }
				} else if (mvt == 4) {
					bd["mt"] = 4; bd["dc"] = at[0]; bd["dr"] = at[1]; bd["s"] = 1; bd["kpid"] = g.Holder;
					shot = act; shotSide = holderSide;
				} else if (speed.ContainsKey(g.Holder)) {
					bd["mt"] = 1; bd["dc"] = dest[g.Holder][0]; bd["dr"] = dest[g.Holder][1]; bd["s"] = speed[g.Holder]; bd["kpid"] = -1;
				} else {
					bd["mt"] = 0; bd["dc"] = at[0]; bd["dr"] = at[1]; bd["s"] = 0; bd["kpid"] = -1;
				}
			} else if (g.Holder == -2 || g.Holder == -3) {
				int side = g.Holder == -3 ? 0 : 1;
				JsonNode thr = Intents(side, 5).LastOrDefault();
				bool right = g.OnRight(side);
				bd["c"] = g.Bc; bd["r"] = g.Br; bd["mt"] = 5; bd["s"] = 1; bd["kpid"] = g.Holder;
				bd["dc"] = thr != null ? Math.Clamp(J.I(thr, "dc"), 0, Game.Cols - 1) : right ? 14 : 7;
				bd["dr"] = thr != null ? Math.Clamp(J.I(thr, "dr"), 0, Game.Rows - 1) : right ? 8 : 7;
			} else {
				bd["c"] = g.Bc; bd["r"] = g.Br; bd["mt"] = 0; bd["dc"] = g.Bc; bd["dr"] = g.Br; bd["s"] = 0; bd["kpid"] = -1;
			}

			JsonObject td = J.Msg("SPT");
			td["gi"] = g.Gi; td["tn"] = tn; td["sg"] = g.Solo; td["hs"] = g.Hs; td["as"] = g.As; td["pot"] = g.Pot;
			td["ste"] = tn == Game.HalfTurn ? 1 : tn == Game.TotalTurns ? 2 : 0;
			td["ctt"] = -1; td["ctpi"] = -1;
			g.ShotTeam = -1;
			if (shot != null) {
				bool accuracy = J.A(cste[shotSide], "a").Any(x => J.Num(x) == 1);
				int sd = Math.Clamp(J.I(shot, "sd"), 0, 2), psps = J.I(shot, "psps"), dtg = J.I(shot, "dtg", 8);
				(int bsd, int bsad, bool goal) = DecideShot(g, shotSide, sd, psps, dtg, accuracy);
				bd["bsh"] = HiOfSide(g, shotSide); bd["bsd"] = bsd; bd["bsad"] = bsad; bd["dtg"] = dtg;
				td["se"] = 1; td["ctt"] = 4; td["ctpi"] = J.I(shot, "pi");
				g.ShotTeam = shotSide;
				g.ShotGoal = goal;
			}
			td["mo"] = mo;
			td["bd"] = bd;
			for (int side = 0; side < 2; side++) {
				List<JsonNode> boosts = J.A(cste[side], "a").Where(x => J.Num(x) >= 0 && J.Num(x) <= 5).Select(x => (JsonNode)new JsonObject { ["bt"] = J.Num(x) }).ToList();
				g.BoostsUsed[side] += boosts.Count;
				if (boosts.Count > 0) td[side == 0 ? "hba" : "aba"] = Arr(boosts);
				int delayed = J.I(cste[side], "dlp", -1);
				if (delayed != -1) td[side == 0 ? "dlph" : "dlpa"] = delayed;
				g.Marks[side] = J.S(cste[side], "mpd");
			}
			// Reset cells: at half time those of the second half's kick-off, else the current half's shape.
			bool second = g.SecondHalf;
			g.SecondHalf = tn >= Game.HalfTurn;
			int kick = tn == Game.HalfTurn ? 1 : g.Pot;
			td["ht"] = TeamJson(g, 0, kick, false);
			td["at"] = TeamJson(g, 1, kick, false);
			g.SecondHalf = second;
			return td;
		}

		/// <summary>A plain rule from the skills the messages carry: far shots miss more, a keeper better than the shooter saves more.</summary>
		static (int bsd, int bsad, bool goal) DecideShot(Game g, int side, int sd, int psps, int dtg, bool accuracy)
		{
			if (g.Tut && side == 0) return (sd, (sd + 1) % 3, true);
			int gss = g.Team(1 - side).Last().Gss;
			double miss = accuracy ? 0 : Math.Clamp(0.08 + 0.025 * Math.Max(0, dtg - 4) - psps / 1000.0, 0.02, 0.35);
			double save = Math.Clamp(0.3 + (gss - psps) / 300.0, 0.1, 0.6) * (accuracy ? 0.5 : 1);
			if (g.Rng.NextDouble() < miss) return (sd + 3, g.Rng.Next(3), false);
			if (g.Rng.NextDouble() < save) return (sd, sd, false);
			return (sd, (sd + 1 + g.Rng.Next(2)) % 3, true);
		}

		/// <summary>PTDR: once the rendering report is in (both reports online; the home one decides), the outcome: SRC, SPGD on a goal, or the end.</summary>
		JsonObject Confirm(Game g, int tn, int side)
		{
			JsonObject report = g.Crs[0];
			if (g.Phase != 0 || tn != g.Tn || report == null || (!g.Solo && g.Crs[1] == null)) return J.Msg("PRNR");
			JsonNode crd = report["crd"];
			foreach (JsonNode p in J.A(crd, "ppo"))
				if (g.Pos.ContainsKey(J.I(p, "i"))) g.Pos[J.I(p, "i")] = new[] { J.I(p, "c"), J.I(p, "r") };
			int acpp = J.I(report, "acpp", -1);
			bool rendered = J.B(report, "gr");
			bool shot = g.ShotTeam >= 0 && rendered && acpp == -1;
			JsonObject kept = tn > 0 && tn < g.Turns.Count ? g.Turns[tn] : null;
			if (shot && g.ShotGoal) {
				if (g.ShotTeam == 0) g.Hs++; else g.As++;
				int kick = 1 - g.ShotTeam;
				if (tn >= Game.HalfTurn) { g.SecondHalf = true; if (tn == Game.HalfTurn) kick = 1; }
				g.ShotTeam = -1;
				SetKickOff(g, kick);
				g.Marks = new[] { "", "" };
				JsonObject spgd = J.Msg("SPGD");
				spgd["gi"] = g.Gi; spgd["tn"] = tn; spgd["gs"] = true; spgd["hs"] = g.Hs; spgd["as"] = g.As;
				spgd["ht"] = TeamJson(g, 0, kick, false); spgd["at"] = TeamJson(g, 1, kick, false);
				if (kept != null) {
					kept["gs"] = true; kept["ht"] = spgd["ht"].DeepClone(); kept["at"] = spgd["at"].DeepClone();
					AddOutcome(g, kept);
					kept["bd"]["ppid"] = g.Holder;
				}
				g.AwaitCgp = true;
				KeepState(g, tn);
				return Keep(g, "PTDR:" + tn, spgd);
			}
			if (shot) {
				g.Holder = g.ShotTeam == 0 ? -2 : -3;
				g.Pot = 1 - g.ShotTeam;
				g.Bc = J.I(report, "acbc", g.Bc); g.Br = J.I(report, "acbr", g.Br);
			} else if (acpp != -1 && g.SideOfPlayer(acpp) >= 0) {
				g.Holder = acpp;
				g.Pot = g.SideOfPlayer(acpp);
				g.Bc = g.Pos[acpp][0]; g.Br = g.Pos[acpp][1];
			} else {
				// A pass, lob or throw that no one took lies where it was aimed (the client's acbc/acbr is still the kick's cell).
				JsonNode bd = kept?["bd"];
				bool flew = bd != null && new[] { 2, 3, 5 }.Contains(J.I(bd, "mt", -1));
				g.Holder = -1;
				g.Bc = flew ? J.I(bd, "dc") : J.I(report, "acbc", g.Bc); g.Br = flew ? J.I(bd, "dr") : J.I(report, "acbr", g.Br);
			}
			g.ShotTeam = -1;
			JsonObject src = J.Msg("SRC");
			src["gi"] = g.Gi; src["tn"] = tn; src["hs"] = g.Hs; src["as"] = g.As;
			if (crd != null) src["crd"] = crd.DeepClone();
			src["bd"] = new JsonObject { ["ppid"] = g.Holder };
			AddOutcome(g, src);
			if (kept != null) {
				kept["gs"] = false;
				AddOutcome(g, kept);
				if (crd != null) kept["crd"] = crd.DeepClone();
				kept["bd"]["ppid"] = g.Holder;
			}
			if (tn == Game.HalfTurn) {
				g.SecondHalf = true;
				SetKickOff(g, 1);
				g.Marks = new[] { "", "" };
			}
			KeepState(g, tn);
			if (tn >= Game.TotalTurns) return EndOfMatch(g, "PTDR:" + tn, side);
			return Keep(g, "PTDR:" + tn, src);
		}

		static void KeepState(Game g, int tn)
		{
			if (g.States.Count > tn) g.States[tn] = Snap(g); else g.States.Add(Snap(g));
		}

		/// <summary>CGP after a goal: the kick-off by the side that conceded (the reset itself comes from SPGD's cells).</summary>
		JsonObject KickOff(Game g, int tn, int side)
		{
			if (!g.AwaitCgp) return J.Msg("PRNR");
			g.AwaitCgp = false;
			if (tn >= Game.TotalTurns) return EndOfMatch(g, "CGP:" + tn, side);
			JsonObject src = J.Msg("SRC");
			src["gi"] = g.Gi; src["tn"] = tn; src["hs"] = g.Hs; src["as"] = g.As;
			src["bd"] = new JsonObject { ["ppid"] = g.Holder };
			AddOutcome(g, src);
			return Keep(g, "CGP:" + tn, src);
		}

		/// <summary>Full time: a draw goes to penalties (SPSOS), else the game ends (SGE).</summary>
		JsonObject EndOfMatch(Game g, string key, int side)
		{
			if (g.Hs == g.As && !g.Tut) {
				g.Phase = 1;
				return Keep(g, key, new JsonObject { ["ty"] = "SPSOS", ["gi"] = g.Gi });
			}
			Finish(g);
			return EndOfGame(g, side);
		}

		/// <summary>CPPSOD: the picks are the sender's five kicks; the computer's kicks and both keepers' dives are drawn, and a level shoot-out is broken on the last kick.</summary>
		JsonObject Penalties(Game g, int side, JsonObject m)
		{
			if (g.Phase != 1) return J.Msg("VOID");
			g.PenPicks[side] = Enumerable.Range(1, 5).Select(i => Math.Clamp(J.I(m, "g" + i), 0, 2)).ToArray();
			if (g.Solo) g.PenPicks[1] = Enumerable.Range(0, 5).Select(i => g.Rng.Next(3)).ToArray();
			if (g.PenPicks[0] == null || g.PenPicks[1] == null) return J.Msg("PRNR");
			// aks is the home keeper's skill and hks the away keeper's (the client's pairing).
			int[] keeperSkill = { J.I(m, "aks", BaseSkill), J.I(m, "hks", BaseSkill) };
			int[][] dives = new int[2][];
			int[] goals = new int[2];
			for (int kicker = 0; kicker < 2; kicker++) {
				double save = Math.Clamp(0.2 + keeperSkill[1 - kicker] / 500.0, 0.2, 0.5);
				dives[1 - kicker] = g.PenPicks[kicker].Select(k => g.Rng.NextDouble() < save ? k : (k + 1 + g.Rng.Next(2)) % 3).ToArray();
				goals[kicker] = Enumerable.Range(0, 5).Count(i => dives[1 - kicker][i] != g.PenPicks[kicker][i]);
			}
			if (goals[0] == goals[1]) {
				int last = g.PenPicks[1][4];
				bool scored = dives[0][4] != last;
				dives[0][4] = scored ? last : (last + 1) % 3;
				goals[1] += scored ? -1 : 1;
			}
			g.Hps = goals[0]; g.Aps = goals[1];
			JsonObject r = J.Msg("SMRPS");
			r["gi"] = g.Gi;
			r["psdhts"] = Arr(g.PenPicks[0].Select(x => (JsonNode)x)); r["psdats"] = Arr(g.PenPicks[1].Select(x => (JsonNode)x));
			r["psdhtsa"] = Arr(dives[0].Select(x => (JsonNode)x)); r["psdatsa"] = Arr(dives[1].Select(x => (JsonNode)x));
			g.Rpd = (JsonObject)r.DeepClone();
			return Keep(g, "CPPSOD", r);
		}

		/// <summary>Ends the game once: the result's points are added to the accounts.</summary>
		internal void Finish(Game g)
		{
			if (g.Phase == 2) return;
			g.Phase = 2;
			g.Paused = false;
			g.Ended = DateTime.Now;
			for (int side = 0; side < 2; side++) {
				Account a = ById(side == 0 ? g.HomeId : g.AwayId);
				if (a == null || g.Tut) continue;
				int result = Result(g, side);
				if (result == 1) a.Wins++; else if (result == 2) a.Draws++; else a.Losses++;
				a.Points += Points(g, side);
				a.Up += 10 * Points(g, side);
			}
		}

		/// <summary>1 win, 0 loss, 2 draw, 3 forfeited by this side.</summary>
		internal int Result(Game g, int side)
		{
			int mine = side == 0 ? g.Hs : g.As, theirs = side == 0 ? g.As : g.Hs;
			if (g.QuitBy != -1) return g.QuitBy == (side == 0 ? g.HomeId : g.AwayId) ? 3 : 1;
			if (mine == theirs && g.Rpd != null) { mine = side == 0 ? g.Hps : g.Aps; theirs = side == 0 ? g.Aps : g.Hps; }
			return mine > theirs ? 1 : mine < theirs ? 0 : 2;
		}

		/// <summary>Win 3 (2 on penalties), draw or a lost shoot-out 1, loss or forfeit 0; nothing for the tutorial.</summary>
		internal int Points(Game g, int side)
		{
			if (g.Tut) return 0;
			int result = Result(g, side);
			bool pens = g.Rpd != null && g.QuitBy == -1;
			return result == 1 ? (pens ? 2 : 3) : result == 2 || (result == 0 && pens) ? 1 : 0;
		}

		/// <summary>SGE for one side: its new points total under its human id, and what the post-game screen shows.</summary>
		internal JsonObject EndOfGame(Game g, int side)
		{
			g.Seen[side] = true;
			JsonObject o = J.Msg("SGE");
			o["gi"] = g.Gi;
			for (int s = 0; s < 2; s++) {
				Account a = ById(s == 0 ? g.HomeId : g.AwayId);
				if (a != null) o[a.Hi.ToString()] = a.Points;
			}
			Account me = ById(side == 0 ? g.HomeId : g.AwayId);
			o["hs"] = g.Hs; o["as"] = g.As; o["htn"] = g.HomeName; o["atn"] = g.AwayName;
			if (g.Rpd != null) { o["hps"] = g.Hps; o["aps"] = g.Aps; }
			o["res"] = Result(g, side); o["pts"] = Points(g, side);
			o["p"] = me?.Points ?? 0; o["rk"] = Rank(me?.Points ?? 0);
			return o;
		}
	}
}
