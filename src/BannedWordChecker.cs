/*
 * Decides whether a string passes a banned-word filter. validate lowercases the input, strips
 * everything except ASCII letters and digits, then rejects it if any entry from getArray appears
 * anywhere inside it. The word list is built on first use and then reused for later calls.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public class BannedWordChecker : MonoBehaviour
{
	/// <summary>
	/// Filled lazily by getArray and kept for the component's lifetime.
	/// </summary>
	private List<string> bannedWords;

	/// <summary>
	/// Returns false on the first banned entry found as a substring. For example, "Sha R-k 9" is
	/// checked as "shark9", and any entry hidden inside a longer word also rejects it. A null input
	/// throws at ToLower.
	/// </summary>
	public bool validate(string checkString)
	{
		string text = checkString.ToLower();
		text = text.Replace(" ", string.Empty);
		// This step also removes accented letters such as é, along with spaces, punctuation and
		// symbols.
		Regex regex = new Regex("[^a-zA-Z0-9]");
		text = regex.Replace(text, string.Empty);
		List<string> arrayOfBannedWords = getArray();
		foreach (string bannedWord in arrayOfBannedWords)
		{
			if (text.Contains(bannedWord))
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Builds the list on the first call only. Later calls return the same instance, so changes to
	/// it persist. Entries are lowercase and matched as substrings; duplicates only repeat a check.
	/// </summary>
	public List<string> getArray()
	{
		if (bannedWords == null)
		{
			bannedWords = new List<string>();
			bannedWords.Add("anal");
			bannedWords.Add("anus");
			bannedWords.Add("ass");
			bannedWords.Add("cock");
			bannedWords.Add("coon");
			bannedWords.Add("cunt");
			bannedWords.Add("dick");
			bannedWords.Add("fag");
			bannedWords.Add("fuck");
			bannedWords.Add("homo");
			bannedWords.Add("penis");
			bannedWords.Add("queer");
			bannedWords.Add("shit");
			bannedWords.Add("vagina");
			bannedWords.Add("whore");
			bannedWords.Add("nigger");
			bannedWords.Add("nigga");
			bannedWords.Add("kanker");
			bannedWords.Add("flikker");
			bannedWords.Add("tering");
			bannedWords.Add("neger");
			bannedWords.Add("teef");
			bannedWords.Add("homofiel");
			bannedWords.Add("mongool");
			bannedWords.Add("klootzak");
			bannedWords.Add("kankermoslim");
			bannedWords.Add("putain");
			bannedWords.Add("pépdé");
			bannedWords.Add("négro");
			bannedWords.Add("bite");
			bannedWords.Add("pétasse");
			bannedWords.Add("salope");
			bannedWords.Add("pute");
			bannedWords.Add("fotze");
			bannedWords.Add("schlampe");
			bannedWords.Add("wichser");
			bannedWords.Add("arschloch");
			bannedWords.Add("arschgesicht");
			bannedWords.Add("schwanzlutscher");
			bannedWords.Add("ficker");
			bannedWords.Add("fickfehler");
			bannedWords.Add("arschlecker");
			bannedWords.Add("schlitzpisser");
			bannedWords.Add("schwuchtel");
			bannedWords.Add("nutte");
			bannedWords.Add("arschgeburt");
			bannedWords.Add("cazzo");
			bannedWords.Add("figa");
			bannedWords.Add("vaffanculo");
			bannedWords.Add("coglione");
			bannedWords.Add("merda");
			bannedWords.Add("negro");
			bannedWords.Add("frocio");
			bannedWords.Add("porcodio");
			bannedWords.Add("minchia");
			bannedWords.Add("stronzo");
			bannedWords.Add("puttana");
			bannedWords.Add("baldracca");
			bannedWords.Add("zoccola");
			bannedWords.Add("fottiti");
			bannedWords.Add("negro");
			bannedWords.Add("negra");
			bannedWords.Add("homosexual");
			bannedWords.Add("lesbiana");
			bannedWords.Add("pendej");
			bannedWords.Add("desgraciad");
			bannedWords.Add("maldit");
			bannedWords.Add("gilipollas");
			bannedWords.Add("zorra");
			bannedWords.Add("merda");
			bannedWords.Add("caralho");
			bannedWords.Add("bosta");
			bannedWords.Add("pinto");
			bannedWords.Add("piroca");
			bannedWords.Add("rola");
			bannedWords.Add("cuzão");
			bannedWords.Add("puta");
			bannedWords.Add("puto");
			bannedWords.Add("viado");
			bannedWords.Add("bixa");
			bannedWords.Add("porra");
		}
		return bannedWords;
	}
}
