/*
 * xUnit tests that check the behaviour of the game's scripts by playing frames of the level from
 * Level. Each test starts from a freshly built level and drives it with frame strings like
 * "zone+Key". Then it reads the player's Rigidbody, the renderers that are shown, the popup text,
 * the hazard positions and the datas flags. All timings follow from frames of Level.dt = 0.25 s.
 */
using UnityEngine;
using Xunit;
using static Level;

public class Jobs
{
	/// <summary>
	/// xUnit makes a new instance for each test, so each test gets a newly built scene.
	/// </summary>
	public Jobs() => Level.Build();

	static void Play(params string[] frames)
	{
		foreach (var frame in frames)
			Level.Frame(frame);
	}

	static datas Flags => Get("player").GetComponent<datas>();

	[Fact]
	public void ArrowKeysGiveVelocityAndMaterial()
	{
		var player = Get("player");
		var body = player.GetComponent<Rigidbody>();
		Play("+LeftArrow");
		Assert.False(body.useGravity);
		Assert.True(body.constraints.HasFlag(RigidbodyConstraints.FreezePositionZ));
		// Speed 4 to the left gives velocity -4, and one frame moves the player -4 × 0.25 = -1.
		Assert.Equal(new Vector3(-4, 0, 0), body.velocity);
		Assert.Equal(new Vector3(-1, 0, 0), player.transform.position);
		Assert.Equal("left", player.GetComponent<MeshRenderer>().material.name);
		Play("+RightArrow+UpArrow");
		Assert.Equal(new Vector3(4, 4, 0), body.velocity);
		Assert.Equal("back", player.GetComponent<MeshRenderer>().material.name);
	}

	[Fact]
	public void ArcShowsWithSpaceInItsZoneAndHidesOnLeaving()
	{
		Play("arc");
		Assert.False(Shown("arc1"));
		// Entering the arc zone without Space is expected to set bd to 1; leaving sets it back to
		// 0.
		Assert.Equal(1, Flags.bd);
		Play("arc+Space");
		Assert.True(Shown("arc1"));
		Assert.False(Shown("arcdoor"));
		Play("");
		Assert.False(Shown("arc1"));
		Assert.Equal(0, Flags.bd);
	}

	[Theory]
	[InlineData("key", "K", "B", "keydoor")]
	[InlineData("button", "B", "C", "buttondoor")]
	[InlineData("fight", "C", "K", "fightdoor")]
	public void DoorOpensOnlyWithItsOwnKeyInItsZone(string zone, string key, string wrongKey, string door)
	{
		// The first frame holds the right key outside the zone, and the second holds the wrong key
		// inside it; neither may open the door.
		Play("+" + key, zone + "+" + wrongKey);
		Assert.True(Shown(door));
		Play(zone + "+" + key);
		Assert.False(Shown(door));
	}

	[Fact]
	public void GroundHidesWhileThePlayerIsInItsZone()
	{
		Play("", "ground");
		Assert.False(Shown("ground1"));
	}

	[Fact]
	public void ZonesIgnoreAnyoneButThePlayer()
	{
		// The keys are held so that the zones would act if the sender were the player; the block's
		// collider must leave every door, the block and the popup as they were.
		Play("+Space+K+B+C");
		var block = Get("block").GetComponent<Collider>();
		foreach (var zone in new[] { "arc", "key", "button", "fight", "ground", "tp", "sign" })
		{
			Get(zone).SendMessage("OnTriggerEnter", block);
			Get(zone).SendMessage("OnTriggerStay", block);
		}
		Assert.True(new[] { "arcdoor", "keydoor", "buttondoor", "fightdoor", "ground1" }.All(Shown));
		Assert.Equal(Vector3.zero, block.transform.position);
		Assert.Equal(" ", Popup);
	}

	[Fact]
	public void TeleporterMovesThePlayerToItsLanding()
	{
		Play("tp");
		Assert.Equal(new Vector3(5, 3, -1), Get("player").transform.position);
	}

	[Fact]
	public void SignShowsItsTextWhileThePlayerIsInItsZone()
	{
		Play("sign");
		Assert.Equal("hello", Popup);
		Play("");
		Assert.Equal(" ", Popup);
	}

	[Fact]
	public void SpawnerSendsWavesWhileItLives()
	{
		// startwait is 0.5 s, so the first hazard appears on the third frame, and the second one a
		// frame later.
		Play("", "");
		Assert.Empty(Hazards);
		Play("");
		Assert.Equal(new[] { new Vector3(0, 5, 0) }, Hazards);
		Play("");
		Assert.Equal(2, Hazards.Length);
		Play("", "", "", "", "");
		Assert.Contains(new Vector3(0, 5, 0), Hazards);
		GameObject.Destroy(Get("spawner"), 0);
		Play("", "", "", "", "", "", "", "");
		Assert.Empty(Hazards);
	}

	[Fact]
	public void HazardIsDestroyedLifetimeAfterItStarts()
	{
		Play("", "", "", "", "", "", "");
		Assert.Equal(2, Hazards.Length);
		Play("");
		// The first hazard has now lived its lifetime of 1 s and is gone; the second has moved 4
		// frames × 0.5 = 2.
		Assert.Equal(new[] { new Vector3(2, 5, 0) }, Hazards);
	}

	[Fact]
	public void MotorMovesHazardsBySpeedASecond()
	{
		Play("", "", "", "", "");
		// Each frame adds speed × dt = 2 × 0.25 = 0.5. The first hazard has moved for two frames
		// and the second for one.
		Assert.Equal(new[] { new Vector3(1, 5, 0), new Vector3(0.5f, 5, 0) }, Hazards);
	}

	[Fact]
	public void MotorStopsJustPastMaxDistanceAndTurnsWithItsObject()
	{
		Engine.scene.Clear();
		var limited = new GameObject("limited").AddComponent<motor>();
		limited.direction = Vector3.right;
		limited.speed = 2;
		limited.maxDistance = 1;
		var turned = new GameObject("turned").AddComponent<motor>();
		turned.direction = Vector3.right;
		turned.speed = 2;
		turned.useLocalDirection = true;
		// A 90° turn about z (sin 45° in z and w), so the local right points up: 6 frames × 0.5
		// gives y = 3, checked to 3 decimals.
		turned.transform.rotation = new Quaternion { z = 0.70710677f, w = 0.70710677f };
		for (int i = 0; i < 6; i++)
			Engine.Play(Level.dt);
		// Moves 0.5, 1.0 and then 1.5, one step past maxDistance 1, and then stops.
		Assert.Equal(1.5f, limited.transform.position.x);
		Assert.Equal(3, turned.transform.position.y, 3);
	}

	[Fact]
	public void PushMovesALooseBlockSidewaysOnly()
	{
		var block = Get("block").GetComponent<Rigidbody>();
		Play("block+DownArrow");
		Assert.Equal(Vector3.zero, block.velocity);
		Play("block+RightArrow+UpArrow");
		Assert.Equal(new Vector3(8, 0, 0), block.velocity);
		block.isKinematic = true;
		block.velocity = Vector3.zero;
		Play("block+LeftArrow");
		Assert.Equal(Vector3.zero, block.velocity);
		// Has no assertion: it passes as long as a hit on a collider that has no Rigidbody throws
		// nothing.
		Get("player").SendMessage("OnControllerColliderHit", new ControllerColliderHit { collider = new GameObject("wall").AddComponent<Collider>() });
	}
}
