/*
 * Tests three pieces through their public calls: the translator's language switching and key
 * lookup, the banned-word check on names, and the JSON reading and printing used for server lines.
 * The translator and network tests call EngineLoop.Reset and then build their components on new
 * GameObjects. The assembly attribute keeps the tests in this assembly from running in parallel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LanguageTests
{
	/// <summary>
	/// Returns a translator that is ready for lookups; the first test expects it to start in
	/// English.
	/// </summary>
	static TextTranslator NewTranslator()
	{
		EngineLoop.Reset();
		TextTranslator translator = new GameObject("Lang").AddComponent<TextTranslator>();
		translator.initTextTranslator();
		return translator;
	}

	[Fact]
	public void EachLanguageGivesItsOwnTextAndCyclingWraps()
	{
		TextTranslator translator = NewTranslator();
		Assert.Equal(TextTranslator.TK_ENGLISH, translator.activeLangString);
		string[] order = { TextTranslator.TK_GERMAN, TextTranslator.TK_ENGLISH, TextTranslator.TK_SPANISH, TextTranslator.TK_FRENCH,
			TextTranslator.TK_ITALIAN, TextTranslator.TK_DUTCH, TextTranslator.TK_PORTUGUESE, TextTranslator.TK_RUSSIAN };
		HashSet<string> texts = new HashSet<string>();
		foreach (string lang in order) {
			translator.SetLang(lang);
			Assert.Equal(lang, translator.activeLangString);
			texts.Add(translator.getTextForKey("TK_ERROR_LOGIN_FAILED"));
		}
		// A HashSet drops duplicates, so two languages with the same text for this key would give
		// 7, not 8.
		Assert.Equal(8, texts.Count);

		// From the last language, Russian, the next one wraps to German, and the previous one
		// wraps back.
		translator.SetLang(TextTranslator.TK_RUSSIAN);
		translator.nextLangage();
		Assert.Equal(TextTranslator.TK_GERMAN, translator.activeLangString);
		translator.prevLangage();
		Assert.Equal(TextTranslator.TK_RUSSIAN, translator.activeLangString);
	}

	[Fact]
	public void EachLanguageTellsOnlineFromOfflineLinksToTheGameAndHoldsNoCodeOrBrokenToken()
	{
		TextTranslator translator = NewTranslator();
		foreach (KeyValuePair<string, LangFile> lang in translator.availableLangsMap) {
			Dictionary<string, string> texts = lang.Value.langMap;
			string offline = texts["TK_OFFLINE_FRIENDS"];
			// In each language, the offline-friends word must not appear inside the online-friends
			// title or the play-online button text, with case ignored.
			Assert.All(new[] { "TK_ONLINE_FRIENDS", "TK_BTN_PLAY_ONLINE" }, key => Assert.DoesNotContain(offline, texts[key], StringComparison.OrdinalIgnoreCase));
			string share = texts["TK_SOCIAL_GENERAL_SHARE"];
			// Everything from the first "http" onward must be an absolute URI whose path is more
			// than "/". With no "http", IndexOf gives -1 and Substring throws.
			Assert.NotEqual("/", new Uri(share.Substring(share.IndexOf("http", StringComparison.OrdinalIgnoreCase))).AbsolutePath);
			Assert.All(texts.Values, text => { Assert.DoesNotContain("TextTranslator.", text); Assert.DoesNotContain("TKS-", text); });
		}
	}

	[Fact]
	public void KeysLookUpWithCapsAndUnknownOnesShowTheMarker()
	{
		TextTranslator translator = NewTranslator();
		Assert.Equal("Login Failed", translator.getTextForKey("TK_ERROR_LOGIN_FAILED"));
		// With true as the second argument, the text comes back in capitals.
		Assert.Equal("LOGIN FAILED", translator.getTextForKey("TK_ERROR_LOGIN_FAILED", true));
		Assert.Equal("NO_TRANS_FOUND", translator.getTextForKey("TK_NOT_A_KEY"));
		// An unknown language key leaves English active.
		translator.SetLang("TK_KLINGON");
		Assert.Equal(TextTranslator.TK_ENGLISH, translator.activeLangString);
	}
}

public class NameTests
{
	[Fact]
	public void CleanNamesPassAndBannedWordsAreFoundThroughCaseSpacesAndPunctuation()
	{
		BannedWordChecker checker = new GameObject("Names").AddComponent<BannedWordChecker>();
		Assert.True(checker.validate("Goal Keeper 7"));
		Assert.True(checker.validate(""));
		// Dots, spaces, hyphens and mixed case do not hide a banned word.
		Assert.False(checker.validate("Big P.u T-a"));
		Assert.False(checker.validate("ZoRRa"));
	}
}

public class WireFormatTests
{
	[Fact]
	public void ServerLinesParseAndClientMessagesPrintOnOneLine()
	{
		// The line holds escaped quotes in a string, a float, a bool and an array of objects.
		// Numbers are read into f as floats and cast to int.
		JSONObject line = new JSONObject("{\"ty\":\"CRLI\",\"hi\":12,\"p\":3.5,\"fg\":true,\"un\":\"A \\\"b\\\"\",\"rg\":[{\"gi\":4}]}", -2, false, false);
		Assert.Equal("CRLI", line.GetField("ty").str);
		Assert.Equal(12, (int) line.GetField("hi").f);
		Assert.Equal(3.5f, line.GetField("p").f);
		Assert.True(line.GetField("fg").b);
		Assert.Equal("A \"b\"", line.GetField("un").str);
		Assert.Equal(4, (int) line.GetField("rg").list[0].GetField("gi").f);
		// A missing field gives null from GetField and false from HasField.
		Assert.Null(line.GetField("missing"));
		Assert.False(line.HasField("missing"));

		EngineLoop.Reset();
		GameObject code = new GameObject("Net");
		TTSNetworkManager network = code.AddComponent<TTSNetworkManager>();
		// The client is attached by hand with human id 12, which comes back below in the h field.
		network.evvarexClient = code.AddComponent<EvvarexClient>();
		network.evvarexClient.myHumanId = 12;
		network.requestPostGameDataForCompletedResumableGame(77);
		string printed = network.outgoingMessages[0].ToString();
		// The printed message must fit on one line. Parsed back, it carries CGPGD, game id 77 in
		// gi and the human id in h.
		Assert.DoesNotContain("\n", printed);
		JSONObject back = new JSONObject(printed, -2, false, false);
		Assert.Equal("CGPGD", back.GetField("ty").str);
		Assert.Equal(77, (int) back.GetField("gi").f);
		Assert.Equal(12, (int) back.GetField("h").f);
	}
}
