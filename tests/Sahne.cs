// Shared scene building for the tests: each test starts from an empty scene and empty PlayerPrefs,
// builds its objects as a scene would, and fails if a script threw.
global using UnityEngine;
global using Xunit;
global using Object = UnityEngine.Object;
global using Random = UnityEngine.Random;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Sahne : IDisposable
{
	protected Sahne() => Host.Reset();

	public void Dispose() => Assert.Empty(Host.Errors);

	protected static GameObject Go(string path, bool active = true)
	{
		var g = Host.Make(path);
		if (!active) g.SetActive(false);
		return g;
	}

	protected static Transform T(string path, bool active = true) => Go(path, active).transform;

	protected static C Add<C>(string path, Action<C> set = null) where C : Component =>
		(C)Host.Add(Host.Make(path), typeof(C), c => set?.Invoke((C)c));

	protected static bool On(string path) => Host.Find(path).activeInHierarchy;

	protected static string Text(string path) => Host.Find(path).GetComponent<TextMesh>().text;

	protected static void Run(double seconds) => Host.Frames((int)Math.Round(seconds * 30));

	// The First Person Controller's UI: children 0..9 of its child 0, hidden, as the levels look them up.
	protected const string F = "First Person Controller/Kamera/";

	protected static void FPC()
	{
		for (int i = 0; i < 10; i++) Go(F + i, false);
	}

	protected static void Click(string path) => Host.Click(Host.Find(path));
}
