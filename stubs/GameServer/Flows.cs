// Stand-in for the game's server: the menu's flows (resumes, replays, leaderboard, friends, challenges, custom players, recovery, settings).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace GameServer
{
	public class Challenge
	{
		/// <summary>FromId challenges ToId; ToId -1 is a player waiting for anyone. State 0 waiting, 1 accepted (Gi), 2 declined.</summary>
		public int FromId, ToId = -1, State, Gi;
		public DateTime Polled = DateTime.UtcNow;
	}

	public partial class State
	{
		public readonly List<Challenge> Challenges = new List<Challenge>();
		static readonly TimeSpan OnlineWindow = TimeSpan.FromSeconds(12);

		JsonObject FlowMessage(string ty, JsonObject m, Account a)
		{
			switch (ty) {
			case "CRAE": return RecoveryEmail(J.S(m, "em"));
			case "CRAC": return RecoveryCode(J.S(m, "em"), J.S(m, "cd"));
			case "CNT": case "CARAPD": return null;
			}
			if (a == null) return J.Msg("ERROR");
			Game g = null;
			if (new[] { "CRG", "CWG", "CAG", "CGPGD", "CRLA", "CQ" }.Contains(ty) && !Games.TryGetValue(J.I(m, "gi", -1), out g)) return ty == "CWG" ? With(J.Msg("SWPD"), "nga", true) : J.Msg("ERROR");
			switch (ty) {
			case "PALG": return LivePoll(a);
			case "CRRG": return With(J.Msg("SRGI"), "rg", ResumableList(a));
			case "CRGR": return With(J.Msg("SWRD"), "rwgs", RewatchableList(a));
			case "CRLB": return With(J.Msg("SL"), "lds", Leaderboard());
			case "CRG": return Resume(g, SideOf(g, a.Hi, a));
			case "CWG": return Replay(g);
			case "CGPGD":
				if (g.Phase != 2) return null;
				return With(EndOfGame(g, SideOf(g, a.Hi, a)), "ty", "SPGDRG");
			case "CAG":
			case "CQ":
				if (g.Phase != 2) {
					g.QuitBy = a.Id;
					Finish(g);
				}
				g.Seen[SideOf(g, a.Hi, a)] = true;
				return With(J.Msg("SRGI"), "rg", ResumableList(a));
			case "CRLA":
				if (g.Phase != 2) { g.Paused = true; g.PausedBy = a.Id; }
				return With(J.Msg("SRGI"), "rg", ResumableList(a));
			case "CSFR": return Search(a, J.S(m, "n"));
			case "CAF": return AddFriend(a, J.I(m, "hf", -1));
			case "PROGR": return OnlineReady(a, J.I(m, "fi", -1));
			case "CALC": return AcceptChallenge(a);
			case "CDLC":
				foreach (Challenge c in Challenges.Where(c => c.ToId == a.Id && c.State == 0)) c.State = 2;
				return null;
			case "CC":
				Challenges.RemoveAll(c => c.FromId == a.Id && c.State != 1);
				return null;
			case "CRCP": return CustomPlayers(a);
			case "CSCP": return SaveCustomPlayers(a, J.A(m, "mti"));
			case "CRTP":
				if (a.Rp > 0 && a.Aup > 0) {
					a.Rp--;
					a.Up += a.Aup;
					a.Aup = 0;
					foreach (Player p in a.Players) {
						p.Psps = p.Pspt = p.Pspa = p.Pspd = p.Pspr = p.Gk ? 0 : BaseSkill;
						p.Gss = p.Gsta = p.Gstd = p.Gk ? BaseSkill : 0;
					}
				}
				return CustomPlayers(a);
			case "CSFM":
				foreach (JsonNode f in J.A(m, "fpc")) {
					Player p = a.Players.FirstOrDefault(x => x.I == J.I(f, "i") && !x.Gk);
					if (p == null) continue;
					p.Cwb = Math.Clamp(J.I(f, "cwb"), 1, 10); p.Rwb = Math.Clamp(J.I(f, "rwb"), 1, Game.Rows - 2);
					p.Cwob = Math.Clamp(J.I(f, "cwob"), 1, 10); p.Rwob = Math.Clamp(J.I(f, "rwob"), 1, Game.Rows - 2);
				}
				return null;
			case "CSA":
				a.Mvl = J.D(m, "mvl", a.Mvl); a.Svl = J.D(m, "svl", a.Svl);
				a.Lang = J.S(m, "lang", a.Lang); a.Gl = J.I(m, "gl", a.Gl); a.Tips = J.I(m, "hts", a.Tips ? 1 : 0) != 0; a.Sd = J.I(m, "sd", a.Sd ? 1 : 0) != 0;
				return null;
			case "CSEM": {
				string em = J.S(m, "em").Trim();
				if (em.Contains('@') && em.IndexOf('@') > 0 && em.IndexOf('.', em.IndexOf('@')) > em.IndexOf('@') + 1) {
					a.Email = em;
					return null;
				}
				a.Email = "";
				JsonObject r = J.Msg("VOID");
				r["gmc"] = "That email address does not look right.<BR>Please check it and try again.";
				r["gmc-ef"] = true;
				return r;
			}
			case "RP": a.Reports.Add("player " + J.I(m, "dp") + " in game " + J.I(m, "dg") + " turn " + J.I(m, "dt")); return null;
			case "RB": a.Reports.Add("bug: " + J.S(m, "d")); return null;
			}
			return null;
		}

		static JsonObject With(JsonObject o, string key, JsonNode value)
		{
			o[key] = value;
			return o;
		}

		bool Online(Account a) { return DateTime.UtcNow - a.LastSeen < OnlineWindow; }

		/// <summary>PALG: a friend's waiting challenge (SLAGP), else the resumable list and the friends online (SRGIL).</summary>
		JsonObject LivePoll(Account a)
		{
			// A challenger polls PALG only once it has stopped waiting: its cancel (CC) may have been dropped from the client's queue.
			Challenges.RemoveAll(x => x.FromId == a.Id && x.State == 0);
			Challenge c = Challenges.FirstOrDefault(x => x.ToId == a.Id && x.State == 0);
			Account from = c == null ? null : ById(c.FromId);
			if (from != null && Online(from)) return new JsonObject { ["ty"] = "SLAGP", ["ch"] = from.Team, ["chi"] = from.Hi };
			JsonObject r = J.Msg("SRGIL");
			r["rg"] = ResumableList(a);
			r["of"] = a.Friends.Select(ById).Count(f => f != null && Online(f));
			return r;
		}

		// ---- lists --------------------------------------------------------------------------------

		IEnumerable<(Game g, int side)> GamesOf(Account a)
		{
			return Games.Values.Where(g => !g.Tut && (g.HomeId == a.Id || g.AwayId == a.Id)).OrderByDescending(g => g.Gi)
				.Select(g => (g, g.HomeId == a.Id ? 0 : 1));
		}

		/// <summary>rg: unfinished games, and finished ones whose result this account has not seen. hprt/aprt: the turn that side resumes at, or -1.</summary>
		internal JsonArray ResumableList(Account a)
		{
			return Arr(GamesOf(a).Where(x => x.g.Phase != 2 || !x.g.Seen[x.side]).Select(x => (JsonNode)GameEntry(x.g, x.side)));
		}

		/// <summary>rwg / rwgs: finished games that can be watched again.</summary>
		internal JsonArray RewatchableList(Account a)
		{
			return Arr(GamesOf(a).Where(x => x.g.Phase == 2 && x.g.Turns.Count > 1).Take(20).Select(x => (JsonNode)GameEntry(x.g, x.side)));
		}

		JsonObject GameEntry(Game g, int side)
		{
			bool over = g.Phase == 2;
			JsonObject o = new JsonObject {
				["gi"] = g.Gi, ["htpi"] = HiOfSide(g, 0), ["atpi"] = HiOfSide(g, 1), ["htn"] = g.HomeName, ["atn"] = g.AwayName,
				["hprt"] = over ? -1 : g.Tn, ["aprt"] = over ? -1 : g.Tn, ["tn"] = g.Tn, ["hs"] = g.Hs, ["as"] = g.As, ["sg"] = g.Solo, ["fin"] = over
			};
			if (over) {
				o["res"] = Result(g, side);
				if (g.Rpd != null) { o["hps"] = g.Hps; o["aps"] = g.Aps; }
				o["dt"] = g.Ended.ToString("yyyy-MM-dd HH:mm");
			}
			return o;
		}

		JsonObject AccountEntry(Account a)
		{
			Game last = Games.Values.Where(g => g.Phase == 2 && !g.Tut && (g.HomeId == a.Id || g.AwayId == a.Id)).OrderByDescending(g => g.Gi).FirstOrDefault();
			return new JsonObject { ["hi"] = a.Hi, ["tmn"] = a.Team, ["un"] = a.Un, ["p"] = a.Points, ["rk"] = Rank(a.Points),
				["w"] = a.Wins, ["l"] = a.Losses, ["d"] = a.Draws, ["on"] = Online(a), ["gi"] = last?.Gi ?? -1 };
		}

		/// <summary>lds: every account by points.</summary>
		internal JsonArray Leaderboard()
		{
			return Arr(Accounts.OrderByDescending(x => x.Points).ThenByDescending(x => x.Wins).ThenBy(x => x.Id).Take(50).Select(x => (JsonNode)AccountEntry(x)));
		}

		internal JsonArray FriendList(Account a)
		{
			return Arr(a.Friends.Select(ById).Where(f => f != null).Select(f => (JsonNode)AccountEntry(f)));
		}

		// ---- friends and challenges ---------------------------------------------------------------

		JsonObject Search(Account a, string name)
		{
			name = name.Trim();
			Account f = Accounts.FirstOrDefault(x => name != "" && (string.Equals(x.Un, name, StringComparison.OrdinalIgnoreCase) || string.Equals(x.Team, name, StringComparison.OrdinalIgnoreCase)));
			JsonObject r = f == null ? new JsonObject() : AccountEntry(f);
			r["ty"] = "SSR";
			r["n"] = name;
			r["f"] = f != null;
			r["isf"] = f != null && a.Friends.Contains(f.Id);
			return r;
		}

		JsonObject AddFriend(Account a, int hi)
		{
			Account f = Accounts.FirstOrDefault(x => x.Hi == hi);
			if (f != null && f != a) {
				if (!a.Friends.Contains(f.Id)) a.Friends.Add(f.Id);
				if (!f.Friends.Contains(a.Id)) f.Friends.Add(a.Id);
			}
			return With(J.Msg("SRNFD"), "fri", FriendList(a));
		}

		/// <summary>PROGR: with fi a challenge to that friend, without it a wait for any player; POGNR until the game starts (SPT turn 0), SLAGR when declined.</summary>
		JsonObject OnlineReady(Account a, int friendHi)
		{
			Challenge mine = Challenges.FirstOrDefault(c => c.FromId == a.Id);
			if (mine != null && mine.State == 1) {
				Challenges.Remove(mine);
				return (JsonObject)Games[mine.Gi].Turns[0].DeepClone();
			}
			if (mine != null && mine.State == 2) {
				Challenges.Remove(mine);
				return J.Msg("SLAGR");
			}
			if (friendHi != -1) {
				Account f = Accounts.FirstOrDefault(x => x.Hi == friendHi);
				if (f == null || f == a) return J.Msg("SLAGR");
				if (mine == null) Challenges.Add(mine = new Challenge { FromId = a.Id });
				mine.ToId = f.Id;
			} else {
				Challenge other = Challenges.FirstOrDefault(c => c.ToId == -1 && c.State == 0 && c.FromId != a.Id && DateTime.UtcNow - c.Polled < TimeSpan.FromSeconds(5));
				if (other != null) {
					Challenges.Remove(mine);
					Game g = StartOnline(ById(other.FromId), a);
					other.State = 1;
					other.Gi = g.Gi;
					return (JsonObject)g.Turns[0].DeepClone();
				}
				if (mine == null) Challenges.Add(mine = new Challenge { FromId = a.Id });
				mine.ToId = -1;
			}
			mine.Polled = DateTime.UtcNow;
			return J.Msg("POGNR");
		}

		/// <summary>CALC: the challenged friend accepts; both get turn 0 (the challenger on its next PROGR).</summary>
		JsonObject AcceptChallenge(Account a)
		{
			Challenge c = Challenges.FirstOrDefault(x => x.ToId == a.Id && x.State == 0);
			Account from = c == null ? null : ById(c.FromId);
			if (from == null) return J.Msg("SLAGR");
			Challenges.RemoveAll(x => x.ToId == a.Id && x != c);
			Game g = StartOnline(from, a);
			c.State = 1;
			c.Gi = g.Gi;
			return (JsonObject)g.Turns[0].DeepClone();
		}

		Game StartOnline(Account home, Account away)
		{
			Game g = new Game { Gi = nextGameId++, HomeId = home.Id, AwayId = away.Id, Solo = false,
				HomeName = home.Team, HomePc = home.Pc, HomeSc = home.Sc, HomeMdt = home.Mdt, HomePlayers = Copy(home.Players),
				AwayName = away.Team, AwayPc = away.Pc, AwaySc = away.Sc, AwayMdt = away.Mdt, AwayPlayers = Copy(away.Players) };
			g.Rng = new Random(g.Gi * 7919);
			Games[g.Gi] = g;
			StartMessage(g);
			return g;
		}

		/// <summary>An online opponent's next game message after a quit (SGQ, with the post-game data) or a resume later (SGWFR).</summary>
		JsonObject QuitNotice(Game g, int side)
		{
			if (g.QuitBy != -1) return With(EndOfGame(g, side), "ty", "SGQ");
			return J.Msg("SGWFR");
		}

		// ---- resumes and replays ------------------------------------------------------------------

		internal static Snapshot Snap(Game g)
		{
			return new Snapshot { Pos = g.Pos.ToDictionary(kv => kv.Key, kv => (int[])kv.Value.Clone()), Holder = g.Holder, Bc = g.Bc, Br = g.Br, Pot = g.Pot,
				Hs = g.Hs, As = g.As, SecondHalf = g.SecondHalf, Marks = (string[])g.Marks.Clone(), BoostsUsed = (int[])g.BoostsUsed.Clone() };
		}

		static void Restore(Game g, Snapshot s)
		{
			g.Pos = s.Pos.ToDictionary(kv => kv.Key, kv => (int[])kv.Value.Clone());
			g.Holder = s.Holder; g.Bc = s.Bc; g.Br = s.Br; g.Pot = s.Pot; g.Hs = s.Hs; g.As = s.As; g.SecondHalf = s.SecondHalf;
			g.Marks = (string[])s.Marks.Clone(); g.BoostsUsed = (int[])s.BoostsUsed.Clone();
		}

		static JsonObject Positions(Snapshot s)
		{
			return new JsonObject { ["ppo"] = Arr(s.Pos.Select(kv => (JsonNode)new JsonObject { ["i"] = kv.Key, ["c"] = kv.Value[0], ["r"] = kv.Value[1] })) };
		}

		/// <summary>Per-player skills of the game's teams as the client's replay/resume override reads them.</summary>
		static JsonObject Stats(Game g)
		{
			JsonObject o = new JsonObject();
			foreach (Player p in g.HomePlayers.Concat(g.AwayPlayers).Where(p => !p.Gk)) {
				o[p.I.ToString()] = p.Pspt;
				o[p.I + ":psps"] = p.Psps; o[p.I + ":pspa"] = p.Pspa; o[p.I + ":pspd"] = p.Pspd; o[p.I + ":pspr"] = p.Pspr;
			}
			return o;
		}

		/// <summary>CRG: the game goes on from its last confirmed turn T. T 0 restarts it (SRGD tn 0); otherwise the client replays turns T-1 (pret) and T (ct) from the cells after T-2 (phtd, rbd; the kick-off's for T 1).</summary>
		JsonObject Resume(Game g, int side)
		{
			if (g.Phase == 0 && g.Tn >= Game.TotalTurns && g.Turns[g.Tn].ContainsKey("app")) EndOfMatch(g, "PTDR:" + g.Tn, side);
			if (g.Phase == 2) return With(EndOfGame(g, side), "ty", "SPGDRG");
			g.Paused = false;
			int t = g.Turns.Count - 1;
			if (t > 0 && !g.Turns[t].ContainsKey("app")) t--;
			if (t != g.Tn || g.AwaitCgp) {
				Restore(g, g.States[t]);
				g.Turns.RemoveRange(t + 1, g.Turns.Count - t - 1);
				g.States.RemoveRange(t + 1, g.States.Count - t - 1);
				foreach (string key in g.Replies.Keys.ToList()) if (!key.StartsWith("CPPSOD")) g.Replies.Remove(key);
				g.Tn = t;
				g.ShotTeam = -1;
				g.AwaitCgp = false;
				g.Cste = new JsonObject[2];
			}
			g.Crs = new JsonObject[2];
			JsonObject r = J.Msg("SRGD");
			r["tn"] = t;
			r["buc"] = g.States[t].BoostsUsed[side];
			r["tsd"] = Stats(g);
			JsonObject start = (JsonObject)g.Turns[0].DeepClone();
			start["ht"]["hi"] = HiOfSide(g, 0); start["at"]["hi"] = HiOfSide(g, 1);
			if (t == 0) {
				r["ct"] = start;
				r["rbd"] = start["bd"].DeepClone();
				return r;
			}
			JsonObject pret = (JsonObject)g.Turns[t - 1].DeepClone(), ct = (JsonObject)g.Turns[t].DeepClone();
			// pret starts the game again: it takes the teams in full with its own reset cells, and tt/tl.
			foreach (string team in new[] { "ht", "at" }) {
				JsonObject full = (JsonObject)start[team].DeepClone();
				JsonArray own = J.A(pret[team], "ps");
				foreach (JsonNode p in J.A(full, "ps")) {
					JsonNode mine = own.FirstOrDefault(x => J.I(x, "i") == J.I(p, "i"));
					if (mine != null && mine["rc"] != null) { p["rc"] = J.I(mine, "rc"); p["rr"] = J.I(mine, "rr"); }
				}
				pret[team] = full;
				ct[team]["hi"] = start[team]["hi"].DeepClone();
			}
			pret["tt"] = Game.TotalTurns; pret["tl"] = 1.0;
			Snapshot before = g.States[Math.Max(t - 2, 0)];
			// The kick-off as pret is a turn in which the ball stays still.
			if (t == 1) pret["bd"] = new JsonObject { ["c"] = before.Bc, ["r"] = before.Br, ["mt"] = 0, ["dc"] = before.Bc, ["dr"] = before.Br, ["s"] = 0, ["kpid"] = -1 };
			r["pret"] = pret;
			r["ct"] = ct;
			r["phtd"] = Positions(before);
			// The client starts the ball at a player's feet (a holder of -1 without an interceptor would keep it on a kicker for the whole game):
			// a loose ball at those of the field player who kicked it last, and pret's outcome then puts it where it lay.
			int holder = before.Holder != -1 ? before.Holder : g.Turns.Take(Math.Max(t - 1, 1)).Select(x => J.I(x["bd"], "kpid", J.I(x["bd"], "ppid"))).Last(k => k > 0);
			r["rbd"] = new JsonObject { ["ppid"] = holder, ["c"] = before.Bc, ["r"] = before.Br, ["mt"] = 7 };
			// pret's own outcome fields give its holder after the turn; this puts back the one before it.
			if (before.Holder > 0) r["bd"] = new JsonObject { ["mt"] = 0, ["ippid"] = before.Holder };
			if (g.Phase == 1) r["rfpd"] = true;
			return r;
		}

		/// <summary>CWG: every kept turn of a finished game (atd), its shoot-out (rpd) and the teams' skills (tsd); nga when there is nothing to watch.</summary>
		JsonObject Replay(Game g)
		{
			JsonObject r = J.Msg("SWPD");
			if (g.Phase != 2 || g.Turns.Count < 2) {
				r["nga"] = true;
				return r;
			}
			r["atd"] = Arr(g.Turns.Where(t => t.ContainsKey("app")).Select(t => t.DeepClone()));
			if (g.Rpd != null) r["rpd"] = g.Rpd.DeepClone();
			r["tsd"] = Stats(g);
			return r;
		}

		// ---- custom players -----------------------------------------------------------------------

		JsonObject CustomPlayers(Account a)
		{
			JsonObject r = J.Msg("SCPCI");
			r["aup"] = a.Aup; r["up"] = a.Up; r["mti"] = TeamInfo(a);
			return r;
		}

		/// <summary>CSCP: each entry carries a player's skill changes (one upgrade point per skill point), model, token and name.</summary>
		JsonObject SaveCustomPlayers(Account a, JsonArray changes)
		{
			foreach (JsonNode c in changes) {
				Player p = a.Players.FirstOrDefault(x => x.I == J.I(c, "i"));
				if (p == null) continue;
				string[] keys = p.Gk ? new[] { "gss", "gsta", "gstd" } : new[] { "psps", "pspt", "pspa", "pspd", "pspr" };
				int[] now = p.Gk ? new[] { p.Gss, p.Gsta, p.Gstd } : new[] { p.Psps, p.Pspt, p.Pspa, p.Pspd, p.Pspr };
				int[] next = now.Select((v, k) => Math.Clamp(v + J.I(c, keys[k]), 0, 100)).ToArray();
				int spent = next.Sum() - now.Sum();
				if (spent > a.Up || next.Sum() > 300) continue;
				a.Up -= spent;
				a.Aup += spent;
				if (p.Gk) { p.Gss = next[0]; p.Gsta = next[1]; p.Gstd = next[2]; }
				else { p.Psps = next[0]; p.Pspt = next[1]; p.Pspa = next[2]; p.Pspd = next[3]; p.Pspr = next[4]; }
				p.Mdt = Math.Clamp(J.I(c, "mdt", p.Mdt), 0, 5);
				if (!p.Gk) p.Ptt = Math.Clamp(J.I(c, "ptt", p.Ptt), 0, 2);
				string name = J.S(c, "n").Trim();
				if (name != "") p.N = name;
			}
			return With(J.Msg("SCPFD"), "mti", TeamInfo(a));
		}

		// ---- recovery -----------------------------------------------------------------------------

		Account pendingBind;
		DateTime pendingBindAt;

		/// <summary>CRAE: an account with that email gets a code; the stand-in shows it in a notice (gmc) as it sends no email.</summary>
		JsonObject RecoveryEmail(string em)
		{
			em = em.Trim();
			Account a = Accounts.FirstOrDefault(x => em != "" && string.Equals(x.Email, em, StringComparison.OrdinalIgnoreCase));
			if (a == null) return J.Msg("SCRAAF");
			a.RecoveryCode = Rng.Next(1000, 10000).ToString();
			JsonObject r = J.Msg("SCRAAS");
			r["gmc"] = "Your recovery code is " + a.RecoveryCode + "<BR>(the stand-in server sends no email)";
			return r;
		}

		/// <summary>CRAC: the right code binds the account to the device whose login (CLI) follows.</summary>
		JsonObject RecoveryCode(string em, string cd)
		{
			Account a = Accounts.FirstOrDefault(x => em.Trim() != "" && string.Equals(x.Email, em.Trim(), StringComparison.OrdinalIgnoreCase));
			if (a == null || a.RecoveryCode == "" || a.RecoveryCode != cd.Trim()) return J.Msg("SRAWCE");
			a.RecoveryCode = "";
			pendingBind = a;
			pendingBindAt = DateTime.UtcNow;
			return J.Msg("SRAWCOK");
		}

		/// <summary>The login after a recovery: the account moves to this device under a new human id, so the old device is logged out (FLO).</summary>
		Account BindRecovered(string device, string steam)
		{
			Account a = pendingBind;
			pendingBind = null;
			if (a == null || DateTime.UtcNow - pendingBindAt > TimeSpan.FromMinutes(2)) return null;
			foreach (Account x in Accounts.Where(x => x != a)) {
				if (x.Device == device) x.Device = "";
				if (x.SteamId == steam) x.SteamId = "";
			}
			a.Device = device;
			a.SteamId = steam;
			a.OldHis.Add(a.Hi);
			a.Hi = NextHi++;
			return a;
		}
	}
}
