// The host: plays the game from typed input, one command a line (see README.md).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

Cenas.Registrar();
PlayerPrefs.file = "PlayerPrefs.txt";
// Arguments are joined with spaces, so a two-word scene such as Menu Principal can be given
// unquoted. With no arguments the game starts at Mensagem.
EngineLoop.LoadScene(args.Length > 0 ? string.Join(" ", args) : "Mensagem");
for (string linha; !EngineLoop.quit && (linha = Console.ReadLine()) != null;)
{
	string[] p = linha.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	// Invariant culture keeps 0.5 a half whatever the machine's locale.
	float N(int i) => float.Parse(p[i], CultureInfo.InvariantCulture);
	switch (p.FirstOrDefault())
	{
		case "screen": Screen.width = (int)N(1); Screen.height = (int)N(2); break;
		case "seed": UnityEngine.Random.InitState((int)N(1)); break;
		case "axis": Input.axes[p[1]] = N(2); break;
		case "tilt": Input.acceleration = new Vector3(N(1), N(2), 0); break;
		// Time advances only here, in 0.02 s frames, so wait 1 runs 50 frames.
		case "wait": EngineLoop.Wait(N(1)); break;
		// A tap lasts one frame, because Frame clears the touch after OnGUI.
		case "tap": GUI.touch = new Vector2 { x = N(1), y = N(2) }; break;
		case "click": EngineLoop.Click(string.Join(" ", p.Skip(1))); break;
		case "show":
			foreach (GameObject o in EngineLoop.objects)
				Console.WriteLine(o.name + " [" + LayerMask.LayerToName(o.layer) + "] " + o.transform.position);
			foreach ((Rect rect, string content) in GUI.drawn) Console.WriteLine("GUI " + rect + " " + content);
			break;
	}
}
