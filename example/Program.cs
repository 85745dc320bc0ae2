// The start: loads the scene, runs it, then presses each button named on the command line ("Component.Method").
using System;

GameScene.Load();
GameScene.Start();
foreach (var button in args)
{
	if (!GameScene.Press(button))
	{
		Console.Error.WriteLine("No button " + button + " in the scene");
		return 1;
	}
}
return 0;
