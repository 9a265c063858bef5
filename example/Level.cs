// The start: builds a level from the scripts and plays one frame an argument, as place+key+key.
using UnityEngine;
using UnityEngine.UI;

// Builds one level out of the game's scripts, then plays one frame for each command-line argument
// and prints the state after it. Each argument is a zone name, then the held keys, each after a
// '+'. Frame sets the held keys, advances the engine by dt, and then sends the player's collider
// to the zones by hand, because Engine.Play raises no trigger events itself. When the zone name
// changes, the old zone gets exit and the new one gets enter. The zone the player is in gets stay
// on every frame.
Level.Build();
foreach (var frame in args)
	Console.WriteLine(Level.Frame(frame));

public static class Level
{
	/// <summary>
	/// Seconds per frame. At speed 4, one frame moves the player 4 × 0.25 = 1 unit.
	/// </summary>
	public const float dt = 0.25f;
	/// <summary>
	/// Name of the zone the player is in; "" means none, and then each Get(at)?. call is skipped.
	/// </summary>
	static string at;

	/// <summary>
	/// Gives the first object with that name, or null. Shown and Popup then throw on a missing
	/// name.
	/// </summary>
	public static GameObject Get(string name) => Engine.scene.Find(g => g.name == name);

	public static bool Shown(string name) => Get(name).GetComponent<MeshRenderer>().enabled;
	public static string Popup => Get("popup").GetComponent<Text>().text;
	public static Vector3[] Hazards => Engine.scene.Where(g => g.name == "hazard").Select(g => g.transform.position).ToArray();

	/// <summary>
	/// A Renderer starts enabled, so the object counts as shown until a script hides it.
	/// </summary>
	static GameObject Visible(string name)
	{
		var visible = new GameObject(name);
		visible.AddComponent<MeshRenderer>();
		return visible;
	}

	/// <summary>
	/// Returns the added component so the caller can set its fields in the same expression.
	/// </summary>
	static T Zone<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	public static void Build()
	{
		Engine.scene.Clear();
		// Clearing this makes the first frame that names a zone send OnTriggerEnter to it.
		at = "";
		var player = new GameObject("player") { tag = "Player" };
		player.AddComponent<Rigidbody>();
		player.AddComponent<MeshRenderer>();
		player.AddComponent<Collider>();
		player.AddComponent<datas>();
		var move = player.AddComponent<Simple2DMoveController>();
		move.speed = 4;
		move.left = new Material { name = "left" };
		move.right = new Material { name = "right" };
		move.front = new Material { name = "front" };
		move.back = new Material { name = "back" };
		player.AddComponent<moveblocks>();
		var arc1 = Visible("arc1");
		arc1.tag = "arc";
		arc1.GetComponent<MeshRenderer>().enabled = false;
		Zone<arc>("arc").door1 = Visible("arcdoor");
		Zone<opendoorkey>("key").door1 = Visible("keydoor");
		Zone<opendoorbutton>("button").door1 = Visible("buttondoor");
		Zone<opendoorfight>("fight").door1 = Visible("fightdoor");
		Zone<buttonground>("ground").ground1 = Visible("ground1");
		var tp = Zone<tpto>("tp");
		tp.landx = 5;
		tp.landy = 3;
		Zone<textpopup>("sign").texting = "hello";
		new GameObject("popup") { tag = "poppup" }.AddComponent<Text>().text = " ";
		var hazard = new GameObject("hazard");
		// Taken out of the scene so Engine.Play neither starts nor moves this template; it remains
		// only as the spawner's hazard field.
		Engine.scene.Remove(hazard);
		var m = hazard.AddComponent<motor>();
		m.direction = Vector3.right;
		m.speed = 2;
		hazard.AddComponent<destroytime>().lifetime = 1;
		var s = Zone<spawn>("spawner");
		s.transform.position = new Vector3(0, 5, 0);
		s.hazard = hazard;
		s.hazardcount = 2;
		// One frame between hazards, and two frames before the first.
		s.spawnwait = dt;
		s.startwait = 2 * dt;
		s.wavewait = 1;
		// Has no script; it is only the target of the player's push.
		var block = new GameObject("block");
		block.AddComponent<Rigidbody>();
		block.AddComponent<Collider>();
	}

	public static string Frame(string frame)
	{
		var keys = frame.Split('+');
		// "arc+Space" gives zone "arc" and held {Space}; "+LeftArrow" gives zone "" and held
		// {LeftArrow}. A key that is not in KeyCode makes Enum.Parse throw.
		Input.held = keys.Skip(1).Select(Enum.Parse<KeyCode>).ToHashSet();
		// The engine runs first, so the trigger messages below arrive after this frame's Update
		// and movement.
		Engine.Play(dt);
		var player = Get("player");
		var body = player.GetComponent<Rigidbody>();
		var collider = player.GetComponent<Collider>();
		if (keys[0] != at)
		{
			Get(at)?.SendMessage("OnTriggerExit", collider);
			at = keys[0];
			Get(at)?.SendMessage("OnTriggerEnter", collider);
		}
		Get(at)?.SendMessage("OnTriggerStay", collider);
		if (at == "block")
			player.SendMessage("OnControllerColliderHit", new ControllerColliderHit { collider = Get("block").GetComponent<Collider>(), moveDirection = body.velocity });
		var shown = new[] { "arc1", "arcdoor", "keydoor", "buttondoor", "fightdoor", "ground1" }.Where(Shown);
		return $"{frame}: player {player.transform.position} v {body.velocity} {player.GetComponent<MeshRenderer>().material?.name} | shown {string.Join(" ", shown)} | popup '{Popup}' | hazards {string.Join(" ", Hazards)} | block v {Get("block").GetComponent<Rigidbody>().velocity}";
	}
}
