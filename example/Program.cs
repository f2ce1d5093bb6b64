// Does the engine's part for a level: builds it, then runs one frame for each line of standard
// input: the KeyCode names held in that frame; a number N for N frames with no key; or what the
// absent physics engine would report: land, hit, finish. Prints the state after each line.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

LevelScene.Open();
string line;
while ((line = Console.ReadLine()) != null)
{
	var words = line.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 1 && int.TryParse(words[0], out int frames))
		for (int i = 0; i < frames; i++) Engine.Frame();
	else
	{
		var level = LevelScene.current;
		if (line == "land") level.Land(4);
		else if (line == "hit") level.Hit();
		else if (line == "finish") level.Finish();
		Engine.Frame(words.Length == 1 && !Enum.IsDefined(typeof(KeyCode), words[0]) ? new KeyCode[0] : Array.ConvertAll(words, Enum.Parse<KeyCode>));
	}
	var pawn = LevelScene.current?.pawn;
	Console.WriteLine("scene={0} stars={1} timeScale={2}" + (pawn == null ? "" : " alive={3} step={4} hip={5} knee={6}"), SceneManager.GetActiveScene().name,
		PlayerPrefs.GetInt("JF_Stars"), Time.timeScale, pawn?.isAlive, LevelScene.current?.controller.st, pawn?.leftHips.rotation, pawn?.leftKnee.rotation);
}
