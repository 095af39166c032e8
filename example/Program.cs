// Starts the game off Unity in the scene named by the argument (else "MainMenu"), then plays one typed
// line a step until the input ends or the game quits; lines read from a file or pipe are echoed.
var player = new Player (args.Length > 0 ? args [0] : "MainMenu");
string line;
while ((line = System.Console.ReadLine ()) != null) {
	if (System.Console.IsInputRedirected)
		System.Console.WriteLine ("> " + line);
	if (!player.Step (line))
		break;
}
