using UnityEngine;
using Xunit;

public class Jobs
{
	[Fact]
	public void ArrowKeysGiveVelocityAndMaterial()
	{
		Engine.scene.Clear();
		var player = new GameObject("player");
		var body = player.AddComponent<Rigidbody>();
		var look = player.AddComponent<MeshRenderer>();
		var move = player.AddComponent<Simple2DMoveController>();
		move.speed = 4;
		move.left = new Material { name = "left" };
		move.back = new Material { name = "back" };
		Input.held = new HashSet<KeyCode> { KeyCode.LeftArrow };
		Engine.Play(0.25f);
		Assert.False(body.useGravity);
		Assert.True(body.constraints.HasFlag(RigidbodyConstraints.FreezePositionZ));
		Assert.Equal(new Vector3(-4, 0, 0), body.velocity);
		Assert.Equal(new Vector3(-1, 0, 0), player.transform.position);
		Assert.Equal("left", look.material.name);
		Input.held = new HashSet<KeyCode> { KeyCode.RightArrow, KeyCode.UpArrow };
		Engine.Play(0.25f);
		Assert.Equal(new Vector3(4, 4, 0), body.velocity);
		Assert.Equal("back", look.material.name);
	}
}
