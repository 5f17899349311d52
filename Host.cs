// The host: plays Unity's part for the game's scripts.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using MadLevelManager;
using UnityEngine;
using UnityEngine.UI;

// label is set by the Init scene, which loads first, so it is never null when the loop reads it.
Text label = null;
StartUI menu = null;
GameManager game = null;
var enemies = new Queue<GameObject>();
// scene names the last scene opened; shown holds the label text last printed, so each change is
// printed once.
string scene = null, shown = null;
float ready = 0;

void Scene(string name, Action build) => Application.scenes[name] = () =>
{
	scene = name;
	ready = Time.realtimeSinceStartup + 0.5f;
	Console.WriteLine($"{name} opens at {Time.realtimeSinceStartup:0.00} s");
	build();
};
Scene("Init", () => new GameObject().AddComponent<InitGame>().textLoading = label = new GameObject().AddComponent<Text>());
Scene("Start", () => menu = new GameObject().AddComponent<StartUI>());
Scene("Level List", () => new GameObject().AddComponent<UILevelList>());
Scene("Level", () =>
{
	new GameObject().tag = "Player";
	var root = new GameObject().transform;
	foreach (var x in new[] { 100, 250, 300, 450, 700 })
		root.children.Add(new GameObject { transform = { position = new Vector3(x, 0, 0) } }.AddComponent<ZySpawner>().transform);
	game = new GameObject().AddComponent<GameManager>();
	game.SpawnerRoot = root;
	// Named Enemy so its Instantiate copies are called Enemy(Clone), the name collected after a
	// level loads.
	game.EnemyObject = new[] { new GameObject("Enemy") };
});

var lines = new BlockingCollection<string>();
// Reads standard input on a background thread so frames keep running; CompleteAdding at end of
// input lets the loop finish once every line is taken.
new Thread(() =>
{
	for (string typed; (typed = Console.ReadLine()) != null;)
		lines.Add(typed);
	lines.CompleteAdding();
}) { IsBackground = true }.Start();

// Input is held through the whole Init scene and for 0.5 s of game time after any scene opens,
// which is 25 frames of 0.02 s.
bool Waiting() => scene == "Init" || Time.realtimeSinceStartup < ready;
Application.LoadLevel("Init");
while (Waiting() || !lines.IsCompleted)
{
	string line = null;
	if (!Waiting() && lines.TryTake(out line))
	{
		if (line == "play" && scene == "Start")
			menu.OnPlayClick();
		else if (scene == "Level List" && MadLevel.GetOrdeal(line, MadLevel.Type.Level) > 0)
		{
			MadLevel.LoadLevelByName(line);
			// The enemies the level spawned, kept in spawn order for kill to remove one by one.
			enemies = new(Application.objects.Where(o => o.name == "Enemy(Clone)"));
			foreach (var enemy in enemies)
				Console.WriteLine($"enemy at {enemy.transform.position}, {Vector3.Distance(default, enemy.transform.position)} from the player");
		}
		else if (line == "kill" && enemies.Count > 0)
		{
			game.removeEnemy(enemies.Dequeue());
			Console.WriteLine($"mission complete: {game.isMissionComplete()}, all enemies killed: {game.isKillAllEnemy()}");
		}
	}
	// One 0.02 s frame per pass; a back line becomes the Escape key for that frame only.
	Application.Frame(0.02f, line == "back");
	if (label.text != shown)
		Console.WriteLine(shown = label.text);
	Thread.Sleep(20);
}
