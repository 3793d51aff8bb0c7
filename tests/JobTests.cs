/*
 * The tests reset the stored prefs, the static draw index and the quit flag, then build a fresh
 * Scene and run one empty frame, so each case starts on the Home screen with no draw recorded
 * today. Each case then feeds commands through Scene.Frame and checks the Text fields and the
 * stored prefs. Prefs live in a file, so one case's writes reach the next unless this reset clears
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The jobs of the app, driven through the example host's scene as the engine drives the scripts.
// All in one class, so they run one after another over the shared prefs and index.
public class JobTests {
	const string Prompt = "ИЗТЕГЛИ КЪСМЕТ";
	readonly Scene scene;

	public JobTests () {
		PlayerPrefs.SetInt ("checkDay", 0);
		PlayerPrefs.SetString ("lastLuck", "");
		PlayerPrefs.SetString ("history", "");
		GenerateLuck.index = 0;
		Application.quitCalled = false;
		scene = new Scene ();
		scene.Frame ("");
	}

	[Fact]
	public void J1_ShowsPromptUntilTodaysDrawThenTheKeptSayingAfterARestart () {
		Assert.Equal (Prompt, scene.saying.text);
		// Drawn on the same day number a month ago.
		PlayerPrefs.SetInt ("checkDay", int.Parse (DateTime.Now.AddMonths (-1).ToString ("yyyyMMdd")));
		PlayerPrefs.SetString ("lastLuck", "ЛЮБОВ");
		scene.Frame ("");
		// A saying kept from another day is not shown; the prompt comes back.
		Assert.Equal (Prompt, scene.saying.text);

		scene.Frame ("draw");
		// A new Scene over the same prefs file acts as a restart and must show today's saying.
		Scene restarted = new Scene ();
		restarted.Frame ("");
		Assert.NotEqual (Prompt, restarted.saying.text);
		Assert.Equal (scene.saying.text, restarted.saying.text);
	}

	[Fact]
	public void J2_TapDrawsOneRandomSayingOnceADayAndOnlyAtIndexZero () {
		// While the static index is not zero a tap must not draw, so checkDay stays 0.
		GenerateLuck.index = 1;
		scene.Frame ("draw");
		Assert.Equal (0, PlayerPrefs.GetInt ("checkDay"));
		GenerateLuck.index = 0;

		scene.Frame ("draw");
		string drawn = scene.saying.text;
		// Each draw appends a separator and then the saying, so one draw onto an empty history
		// gives "|" plus the saying.
		Assert.Equal ("|" + drawn, PlayerPrefs.GetString ("history"));
		Assert.Equal (drawn, PlayerPrefs.GetString ("lastLuck"));
		Assert.Equal (int.Parse (DateTime.Now.ToString ("yyyyMMdd")), PlayerPrefs.GetInt ("checkDay"));
		scene.Frame ("draw");
		Assert.Equal ("|" + drawn, PlayerPrefs.GetString ("history"));

		HashSet<string> sayings = new HashSet<string> ();
		for (int day = 0; day < 20; day++) {
			// Resetting checkDay to 0 lets each pass draw again; 20 draws all giving one saying
			// would fail the check below.
			PlayerPrefs.SetInt ("checkDay", 0);
			scene.Frame ("draw");
			sayings.Add (scene.saying.text);
		}
		Assert.True (sayings.Count > 1);
	}

	[Fact]
	public void J3_CountdownToMidnightShowsOnlyAfterTodaysDraw () {
		Assert.Equal ("", scene.header.text + scene.hour.text + scene.minute.text + scene.second.text);
		DateTime before = DateTime.Now;
		scene.Frame ("draw");
		DateTime after = DateTime.Now;
		Assert.Contains ("СЛЕДВАЩ КЪСМЕТ СЛЕД", scene.header.text);
		// The screen is read between two clock samples, so either may match; at 21:15:40 it shows
		// 2, 44 and 19.
		Assert.Contains (string.Join ("|", scene.hour.text, scene.minute.text, scene.second.text),
			new[] { before, after }.Select (now => $"{23 - now.Hour}\n ЧАСА|{59 - now.Minute}\n МИНУТИ|{59 - now.Second}\n СЕКУНДИ"));
	}

	[Fact]
	public void J4_HistoryPagesWholeEarlierSayingsAndReturnsHome () {
		PlayerPrefs.SetString ("history", "|ДНЕС Е ТВОЯТ ДЕН, ПОКАЖИ ГО");
		scene.Frame ("history");
		Assert.Equal ("Нямате предишни късмети!", scene.earlier.text);
		scene.Frame ("newer");

		PlayerPrefs.SetString ("history", "|НАПРАВИ ГО|ДНЕС Е ТВОЯТ ДЕН, ПОКАЖИ ГО|ЛЮБОВ");
		scene.Frame ("history");
		// Of three entries the last is skipped, so the middle one shows first; "older" stops at
		// the first.
		Assert.Equal ("ДНЕС Е ТВОЯТ ДЕН, ПОКАЖИ ГО", scene.earlier.text);
		scene.Frame ("older");
		Assert.Equal ("НАПРАВИ ГО", scene.earlier.text);
		scene.Frame ("older");
		Assert.Equal ("НАПРАВИ ГО", scene.earlier.text);
		scene.Frame ("newer");
		Assert.Equal ("ДНЕС Е ТВОЯТ ДЕН, ПОКАЖИ ГО", scene.earlier.text);
		// "newer" past the newest earlier saying returns to Home.
		scene.Frame ("newer");
		Assert.True (scene.Home.activeSelf);
		Assert.False (scene.History.activeSelf);
		scene.Frame ("draw");
		// A draw onto three sayings makes four, and the leading separator adds an empty piece,
		// giving 5.
		Assert.Equal (5, PlayerPrefs.GetString ("history").Split ('|').Length);
	}

	[Fact]
	public void J5_BackKeyQuits () {
		Assert.False (Application.quitCalled);
		scene.Frame ("back");
		Assert.True (Application.quitCalled);
	}
}
