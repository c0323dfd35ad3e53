/*
 * Drives the arena car through whole frames by key names and checks its position, heading, thrust
 * and boost. Expected distances come from GOdrive's mph-to-metres factor and the stub's fixed 60
 * frames a second. Several checks depend on frame timing: a change shows up a frame late, and a
 * start waits three seconds.
 */
using UnityEngine;
using Xunit;

public class DriveTests {
	/// <summary>
	/// 0.44704 m/s per mph over one 1/60 s frame, about 0.00745 m. So 59 frames at 33 mph cover
	/// about 14.5 m.
	/// </summary>
	const float MetresAFrameAtOneMph = 0.44704f / 60;

	[Fact]
	public void HoldingSpaceDrivesTheCarStraightAheadAtUpTo33Mph() {
		Game.Begin("training");
		Game.Frames(60, "space");
		Transform car = Game.Car.transform;
		Assert.Equal(0f, car.eulerAngles.y, 3);
		// A thrust of 200 is far above topSpeedMPH, so GOdrive's clamp holds the speed at 33, as
		// the distance below assumes.
		Assert.Equal(200f, Game.Car.thrust);
		// The driver moves with the thrust set the frame before, so 59 frames at the top speed.
		Assert.Equal(car.forward.x * 59 * 33 * MetresAFrameAtOneMph, car.position.x, 3);
		Assert.Equal(car.forward.z * 59 * 33 * MetresAFrameAtOneMph, car.position.z, 3);
	}

	[Fact]
	public void DownBacksTheCarUpAndTheSideKeysSteerIt() {
		Game.Begin("training");
		Game.Frames(30, "down");
		Transform car = Game.Car.transform;
		// 29 frames at 1 mph backwards, about -0.216 m, so reversing is expected at 1 mph, again
		// one frame behind.
		Assert.Equal(-29 * MetresAFrameAtOneMph, car.position.z, 4);
		Game.Frames(30, "space", "right");
		Game.Frames(2);
		float heading = car.eulerAngles.y;
		Assert.True(heading > 40);
		// Pressing Space again while driving keeps the heading.
		Game.Frames(1, "space");
		Assert.Equal(heading, car.eulerAngles.y, 3);
		Game.Frames(10, "space", "left");
		Assert.True(car.eulerAngles.y < heading - 10);
	}

	[Fact]
	public void OtherLevelsWaitThreeSecondsOrForTheirPlayers() {
		// At 60 frames a second, 170 frames is short of three seconds (180) and 190 frames is past
		// it. The car stays at the origin until then.
		Game.Begin("verseBots");
		Game.Frames(170, "space");
		Assert.Equal(new Vector3(), Game.Car.transform.position);
		Game.Frames(20, "space");
		Assert.True(Game.Car.transform.position.z > 0);

		foreach (string level in new[] { "2", "4" }) {
			Game.Begin(level);
			// These two objects are added after the scene is laid out, so the level's start counts
			// the second Player and removes the blocker.
			new GameObject("second car") { tag = "Player" };
			GameObject blocker = new GameObject("blocker") { tag = "blocker" };
			Game.Frames(10, "space");
			// Two cars start level 2 at once, but not level 4; either way they clear the blockers.
			Assert.Equal(level == "2", Game.Car.transform.position.z > 0);
			Assert.False(blocker);
		}
	}

	[Fact]
	public void BoosterFillsTheBoostWhichRaisesTopSpeedWhileUpIsHeld() {
		Game.Begin("training");
		Game.Frames(1);
		GUIDEdrive drive = Game.Car;
		GameObject trail = drive.transform.FindChild("boostEffect").gameObject;
		drive.OnTriggerEnter(Game.Find<Collider>("booster pad"));
		// Boost is expected to read 0 the frame after the trigger and 100 the frame after that, so
		// the fill shows two frames late.
		Game.Frames(1);
		Assert.Equal(0, drive.boost);
		Game.Frames(1);
		Assert.Equal(100, drive.boost);
		Assert.False(trail.activeSelf);
		Game.Frames(1, "space", "up");
		Assert.True(trail.activeSelf);
		// Holding Up with boost raises the top speed from 33 to 49 mph, and newBoost is expected
		// to be one below boost.
		Assert.Equal(49f, drive.GetComponent<GOdrive>().topSpeedMPH);
		Assert.Equal(drive.boost - 1, drive.newBoost);
	}

	[Fact]
	public void RespawnFlagAndReturnToStartPutTheCarBack() {
		Game.Begin("training");
		Game.Frames(30, "space");
		Transform car = Game.Car.transform;
		PlayerPrefs.SetInt("respawn", 1);
		// One frame is enough for the respawn flag to reset the car and clear the flag.
		Game.Frames(1);
		Assert.Equal(new Vector3(), car.position);
		Assert.Equal(0f, car.eulerAngles.y, 3);
		Assert.Equal(0, PlayerPrefs.GetInt("respawn"));
		Game.Frames(10, "space");
		Assert.True(car.position.z > 0);
		Game.Car.ReturnToStart();
		Assert.Equal(new Vector3(), car.position);
	}

	[Fact]
	public void ThrustCoastsDownOneAFrameToZeroAndStaysThere() {
		Game.Begin("training");
		Game.Frames(10, "space");
		Game.Frames(1);
		// Thrust drops by one on the first frame without Space, from 200 to 199. 250 more frames
		// take it to 0, and the car then stays still.
		Assert.Equal(199f, Game.Car.thrust);
		Game.Frames(250);
		Assert.Equal(0f, Game.Car.thrust);
		Vector3 stopped = Game.Car.transform.position;
		Game.Frames(5);
		Assert.Equal(stopped, Game.Car.transform.position);
	}

	[Fact]
	public void SpaceBeforeTheStartStartsTheGameOnlyWhenStarterIsOneAndNeverStopsAStartedGame() {
		Game.Begin("verseBots");
		Game.Frames(1);
		PlayerPrefs.SetInt("starter", 1);
		Game.Frames(1, "space");
		Assert.True(Game.Car.canStart);
		Game.Begin("verseBots");
		// After a fresh Begin, Space before the start is expected to do nothing and leave thrust
		// at 0. Only after 191 frames, past the 180-frame wait, does Space start the car.
		Game.Frames(1, "space");
		Assert.False(Game.Car.canStart);
		Assert.Equal(0f, Game.Car.thrust);
		Game.Frames(190);
		Game.Frames(10, "space");
		Assert.True(Game.Car.canStart);
		Assert.True(Game.Car.transform.position.z > 0);
	}

	[Fact]
	public void BoostIsSpentDownToZeroAndThenTopSpeedFallsBack() {
		Game.Begin("training");
		Game.Frames(1);
		GUIDEdrive drive = Game.Car;
		drive.OnTriggerEnter(Game.Find<Collider>("booster pad"));
		// Boost of 100 spent one a frame lasts 100 frames, well within 300. After that the top
		// speed falls back to 33 and the trail hides.
		Game.Frames(300, "space", "up");
		Assert.Equal(0, drive.boost);
		Assert.Equal(0, drive.newBoost);
		Assert.Equal(33f, drive.GetComponent<GOdrive>().topSpeedMPH);
		Assert.False(drive.transform.FindChild("boostEffect").gameObject.activeSelf);
	}
}
