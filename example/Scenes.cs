// The game's three scenes, built in code as the editor would have saved them: "load" (the splash),
// "ui" (the menu) and "gameplay".
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public static void Register()
	{
		Engine.scenes["load"] = () => new GameObject("splash").AddComponent<load>();
		Engine.scenes["ui"] = Menu;
		Engine.scenes["gameplay"] = Gameplay;
	}

	static void Menu()
	{
		var menu = new GameObject("menu").AddComponent<gui>();
		menu.Levelbtn = Enumerable.Range(0, 15).Select(i => new GameObject("button" + i).AddComponent<Button>()).ToArray();
		foreach (var button in menu.Levelbtn)
			button.gameObject.AddComponent<Image>();
		Wire(menu, "mainpanel");
		Wire(new GameObject("mute").AddComponent<sound>(), "soundoff");
	}

	static void Gameplay()
	{
		var player = new GameObject("player");
		var game = player.AddComponent<gameplay>();
		var zones = player.AddComponent<triger_0n>();
		var hazards = player.AddComponent<trigger>();
		game.player = player;
		game.levels = Enumerable.Range(0, 15).Select(i => new GameObject("level" + i, false)).ToArray();
		// One panel and one joystick, shared by gameplay and triger_0n.
		game.instructiopanel = zones.instructiopanel = new GameObject("instructiopanel");
		game.josttick = zones.joystick = new GameObject("joystick", false);
		var typewriter = game.instructiopanel.AddComponent<textAnimation>();
		typewriter.Strings = new[] { "Reach the exit" };
		Wire(typewriter, "");
		Wire(game, @"cuub|cube|stone\d?$|zoombi|show_rain|dami|close|camera\d");
		Wire(zones, "khaba_dami|closedoor");
		Wire(hazards, "camera_fales|livemale");
		game.levelcomplete.AddComponent<Level_complete>();

		var route = new GameObject("route").AddComponent<pathHolderScript>();
		for (var i = 0; i < 3; i++)
		{
			var waypoint = new GameObject("waypoint" + i);
			waypoint.transform.position = new Vector3(i * 10, 0, 10 - i * 5);
			waypoint.transform.SetParent(route.transform);
		}
		Engine.Send(route, "OnDrawGizmos");
		game.car1.AddComponent<pathtofollow>().followPath = route;

		new GameObject("arrow").AddComponent<target>().pointer =
			Enumerable.Range(0, 15).Select(i => new GameObject("pointer" + i) { transform = { position = new Vector3(i * 10, 0, 50) } }.transform).ToArray();
	}

	/// <summary>
	/// Gives each unassigned public field a placeholder object named after it (with the script's name
	/// in front where the name is taken), with the component that its type needs. Those whose field
	/// names match shown start shown; the rest are only shown later by the scripts.
	/// </summary>
	static void Wire(MonoBehaviour script, string shown)
	{
		foreach (var field in script.GetType().GetFields().Where(f => f.GetValue(script) == null))
		{
			var name = Engine.Find(field.Name) == null ? field.Name : script.GetType().Name + "." + field.Name;
			var o = new GameObject(name, Regex.IsMatch(field.Name, shown));
			field.SetValue(script, field.FieldType == typeof(GameObject) ? o : o.AddComponent(field.FieldType));
		}
	}
}
