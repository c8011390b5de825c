using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh engine with the example's scenes registered, and fails if a
/// message threw (the engine logs it, as Unity does).
/// </summary>
public abstract class GameTest : IDisposable {
	readonly CultureInfo culture = CultureInfo.CurrentUICulture;

	protected GameTest() {
		Host.Reset();
		Define.GAME_MODE = Define.DEFINE_NORMAL_MODE;
		Define.DEFINE_DROID_MODE_FLG = false;
		Define.DEFINE_WHITE_MODE_FLG = false;
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Scenes.Register();
	}

	public void Dispose() {
		CultureInfo.CurrentUICulture = culture;
		Assert.DoesNotContain(Host.log, line => line.StartsWith("Exception"));
	}

	protected static void Open(string scene) {
		Host.Load(scene);
		Host.Frame();
	}

	protected static T Get<T>(string name) {
		return Host.Find(name).GetComponent<T>();
	}

	protected static bool Active(string name) {
		GameObject go = Host.Find(name);
		return go != null && go.activeInHierarchy;
	}

	protected static bool Logged(string text) {
		return Host.log.Any(line => line.Contains(text));
	}

	protected static int Count(string text) {
		return Host.log.Count(line => line.Contains(text));
	}

	/// <summary>What a text object shows now.</summary>
	protected static string Shown(string name) {
		string line = Host.Show().FirstOrDefault(l => l.StartsWith(name + ": "));
		return line?.Substring(name.Length + 2, line.LastIndexOf(" at ") - name.Length - 2).Trim('"');
	}

	/// <summary>Reads state that a component keeps to itself.</summary>
	protected static T Field<T>(object target, string name) {
		return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
	}

	protected static GameObject Make(string name) {
		return Host.Make(name);
	}

	/// <summary>Loads GameScene and taps to start: Hand2 lets the first pen fall 120 frames later.</summary>
	protected static Scores StartRound() {
		Open("GameScene");
		Host.Tap("ScreenTouch0");
		return Get<Scores>("Scores");
	}

	/// <summary>
	/// Taps the screen so that the hand is fully closed when the first pen is at the grab point
	/// (offset 0), or that many frames later; then runs until the hand is fully closed.
	/// </summary>
	protected static void TapForFirstPen(int offset) {
		Host.Frame(116 + offset - Host.frames);
		Host.Tap("Screen");
		Host.Frame(3);
	}
}
