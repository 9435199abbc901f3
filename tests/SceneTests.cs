/*
 * Each test builds a fresh Scene through Play and drives it with frames, reached targets, sent
 * collisions or Escape presses. It then checks what is active, where objects sit and what
 * Application recorded.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Plays the example's scene; one class, as the engine stand-in is static.
public class SceneTests {
	/// <summary>
	/// One frame by default, so every Awake, every Start and one Update have run before a check.
	/// </summary>
	static Scene Play (int level, int frames = 1) {
		Scene s = new Scene(level);
		s.Frames(frames);
		return s;
	}

	[Fact]
	public void OnlyTheCarMovesTheCargoChainOn () {
		Scene s = Play(1);
		s.pickup.SendMessage("OnTriggerEnter", new GameObject("Other").AddComponent<SphereCollider>());
		Assert.False(s.drop.activeSelf || s.message.activeSelf);
		s.Reach(s.pickup);
		Assert.True(s.drop.activeSelf && s.message.activeSelf);
		Assert.False(s.pickup.GetComponent<Renderer>().enabled || s.pickup.GetComponent<SphereCollider>().enabled || s.pickup.transform.GetChild(0).gameObject.activeSelf);
	}

	[Fact]
	public void LastTargetFreezesTheCarAndLoadsLevelEndAfterThreeSeconds () {
		Scene s = Play(1);
		s.Reach(s.pickup);
		s.Reach(s.drop);
		Assert.True(s.car.GetComponent<Rigidbody>().isKinematic && s.panel.activeSelf);
		// Reach's frame and 28 more make 2.9 s of stub time, just short of the three-second wait;
		// two more frames pass it.
		s.Frames(28);
		Assert.Null(Application.loadedLevelName);
		s.Frames(2);
		Assert.Equal("LevelEnd", Application.loadedLevelName);
	}

	[Fact]
	public void OnlyTheSavedLevelsCarIsActive () {
		Assert.Equal(new[] { false, true, false }, Play(2).cars.Select(c => c.activeSelf));
	}

	[Fact]
	public void OnlyTheSavedLevelsObjectivesAreActive () {
		Assert.Equal(new[] { false, true, false }, Play(2).sets.Select(o => o.activeSelf));
	}

	[Theory]
	[InlineData(3, true)]
	[InlineData(2, false)]
	public void ExtraShowsOnlyOnItsLevels (int level, bool shown) {
		Assert.Equal(shown, Play(level).extra.activeSelf);
	}

	[Fact]
	public void ArrowFacesTheLastActiveTarget () {
		Scene s = Play(1);
		// The arrow sits at the origin: the pickup at (20, 0, 0) gives atan2(20, 0) = 90 degrees,
		// and the drop at (20, 0, 20) gives 45.
		Assert.Equal(90, s.arrow.transform.localEulerAngles.y, 3);
		s.Reach(s.pickup);
		Assert.Equal(45, s.arrow.transform.localEulerAngles.y, 3);
	}

	[Fact]
	public void WheelsTakeOnlyTheReferenceWheelsXAngle () {
		Scene s = Play(1);
		RotationForWheel wheels = s.car.GetComponent<RotationForWheel>();
		wheels.Wheeeel.transform.localEulerAngles = new Vector3(30, 15, 5);
		s.Frames(1);
		Assert.All(wheels.wheeelarray, w => Assert.Equal(new Vector3(30, 0, 0), w.transform.localEulerAngles));
	}

	[Fact]
	public void TrafficStopsBeforeTheCarAndGoesOnWhenTheWayIsClear () {
		Scene s = Play(1, 80);
		float stopped = s.traffic.transform.position.z;
		// Unhindered, 80 frames at 0.5 would bring the traffic to z 0; it must halt short of the
		// car's radius-2 collider.
		Assert.InRange(stopped, -12.5f, -2);
		s.Reach(s.pickup);
		s.Frames(1);
		Assert.True(s.traffic.transform.position.z > stopped);
	}

	[Fact]
	public void OnlyMossLosesItsParent () {
		Scene s = Play(1);
		// The car's own collision child must keep its parent.
		s.wall.SendMessage("OnCollisionEnter", new Collision { gameObject = s.carCollider.gameObject });
		s.wall.SendMessage("OnCollisionEnter", new Collision { gameObject = s.moss });
		Assert.Equal(s.car.transform, s.carCollider.transform.parent);
		Assert.Null(s.moss.transform.parent);
	}

	[Fact]
	public void FirstEscapeShowsTheAdAndTheSecondQuits () {
		Scene s = Play(1);
		s.Escape();
		Assert.False(Application.hasQuit);
		s.Escape();
		Assert.True(Application.hasQuit);
	}
}
