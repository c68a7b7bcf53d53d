using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public class BannedWordChecker : MonoBehaviour
{
	private List<string> array;

	/// <summary>
	/// Lower-cases the name and strips everything but ASCII letters and digits, then rejects it if
	/// any listed word appears as a substring. Listed words with accented letters can therefore
	/// never match. Harmless names that contain a short entry are rejected too.
	/// </summary>
	public bool validate(string checkString)
	{
		string text = checkString.ToLower();
		text = text.Replace(" ", string.Empty);
		Regex regex = new Regex("[^a-zA-Z0-9]");
		text = regex.Replace(text, string.Empty);
		List<string> arrayOfBannedWords = getArray();
		foreach (string item in arrayOfBannedWords)
		{
			if (text.Contains(item))
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// The list is built on first use and then cached. Duplicate entries are harmless.
	/// </summary>
	public List<string> getArray()
	{
		if (array == null)
		{
			array = new List<string>();
			array.Add("anal");
			array.Add("anus");
			array.Add("ass");
			array.Add("cock");
			array.Add("coon");
			array.Add("cunt");
			array.Add("dick");
			array.Add("fag");
			array.Add("fuck");
			array.Add("homo");
			array.Add("penis");
			array.Add("queer");
			array.Add("shit");
			array.Add("vagina");
			array.Add("whore");
			array.Add("nigger");
			array.Add("nigga");
			array.Add("kanker");
			array.Add("flikker");
			array.Add("tering");
			array.Add("neger");
			array.Add("teef");
			array.Add("homofiel");
			array.Add("mongool");
			array.Add("klootzak");
			array.Add("kankermoslim");
			array.Add("putain");
			array.Add("pépdé");
			array.Add("négro");
			array.Add("bite");
			array.Add("pétasse");
			array.Add("salope");
			array.Add("pute");
			array.Add("fotze");
			array.Add("schlampe");
			array.Add("wichser");
			array.Add("arschloch");
			array.Add("arschgesicht");
			array.Add("schwanzlutscher");
			array.Add("ficker");
			array.Add("fickfehler");
			array.Add("arschlecker");
			array.Add("schlitzpisser");
			array.Add("schwuchtel");
			array.Add("nutte");
			array.Add("arschgeburt");
			array.Add("cazzo");
			array.Add("figa");
			array.Add("vaffanculo");
			array.Add("coglione");
			array.Add("merda");
			array.Add("negro");
			array.Add("frocio");
			array.Add("porcodio");
			array.Add("minchia");
			array.Add("stronzo");
			array.Add("puttana");
			array.Add("baldracca");
			array.Add("zoccola");
			array.Add("fottiti");
			array.Add("negro");
			array.Add("negra");
			array.Add("homosexual");
			array.Add("lesbiana");
			array.Add("pendej");
			array.Add("desgraciad");
			array.Add("maldit");
			array.Add("gilipollas");
			array.Add("zorra");
			array.Add("merda");
			array.Add("caralho");
			array.Add("bosta");
			array.Add("pinto");
			array.Add("piroca");
			array.Add("rola");
			array.Add("cuzão");
			array.Add("puta");
			array.Add("puto");
			array.Add("viado");
			array.Add("bixa");
			array.Add("porra");
		}
		return array;
	}
}
