using System;

// Starts the game at the Menu scene and reads the host's commands from standard input.
public static class Program
{
	public static void Main ()
	{
		Host.Start ();
		Console.Write (Host.View ());
		string line;
		while ((line = Console.ReadLine ()) != null && line.Trim () != "quit")
		{
			Console.WriteLine ("> " + line);
			try { Host.Run (line); }
			catch (Exception e) { Console.WriteLine ("error: " + e.Message); }
			string view = Host.View ();
			Console.Write (view);
			if (view.Contains ("log: Quit")) break;
		}
	}
}
