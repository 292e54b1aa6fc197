// The start example: it does Unity's part and no more. It points the stand-in's folders at the
// working folder, gives EldemexFlashManager the game's main, runs frames through the stand-in's
// frame step, and prints how many ran and the display list it ends with.
using System;
using System.IO;
using Assets.Plugins.Eldemex;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		int frames = args.Length > 0 ? int.Parse(args[0]) : 60;
		Application.streamingAssetsPath = Path.Combine(Environment.CurrentDirectory, "StreamingAssets");
		UnityEngine.Resources.folder = Path.Combine(Environment.CurrentDirectory, "Resources");

		EmptyMainGame main = new EmptyMainGame();
		main.name = "main";
		EldemexFlashManager.getInstance().main = main;

		for (int i = 0; i < frames; i++)
		{
			EngineLoop.RunFrame(1f / 60f);
		}

		Console.WriteLine("Frames run: " + frames);
		print(main, 0);
		return 0;
	}

	static void print(DisplayObject d, int depth)
	{
		Console.WriteLine(new string(' ', depth * 2) + d.getTypeOfDisplayObject() + " " + d.name);
		DisplayObjectContainer container = d as DisplayObjectContainer;
		for (DisplayObject child = container == null ? null : container.firstChild; child != null; child = child.nextSibling)
		{
			print(child, depth + 1);
		}
	}
}
