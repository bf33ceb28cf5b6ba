// The example that plays the Unity engine's part: it builds a scene (TutorialScene unless one is
// named), starts its scripts and prints the screen; then each typed line is a button's name to
// click, or "wait N" to let N seconds pass, followed by one frame and the screen.
using System;

Stage.Load(args.Length > 0 ? args[0] : "TutorialScene");
Console.WriteLine(Stage.Screen());
string line;
while ((line = Console.ReadLine()) != null) {
	if (line.Trim().Length == 0) continue;
	string said = Stage.Command(line.Trim());
	if (said != null) Console.WriteLine(said);
	Console.WriteLine(Stage.Screen());
}
