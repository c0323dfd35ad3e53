/*
 * Checks the chase camera, the booster pad's sprite animation, spin and gizmo, the crowd audio and
 * the moveleft speed store. Each test starts the training level afresh through Game.Begin and then
 * steps frames with Game.Frames. Positions and angles are compared to four, three or one decimal
 * places, because they come from float maths carried over frames.
 */
using System;
using UnityEngine;
using Xunit;

public class EffectsTests {
	[Fact]
	public void ChaseCameraSitsFiveUnitsBehindTheCarAndLooksAtIt() {
		Game.Begin("training");
		Transform camera = GameObject.Find("camera").transform, car = Game.Car.transform;
		car.position = new Vector3(3, 1, 4);
		// A second camera script on a bare object acts as a control: the last assertion expects it
		// to still be at the origin after the frame.
		Transform idle = new GameObject("idle").AddComponent<BasicCameraScript>().transform;
		Game.Frames(1);
		Assert.Equal(3f, camera.position.x, 4);
		Assert.Equal(2.4f + 1f / 15, camera.position.y, 4);
		Assert.Equal(-1f, camera.position.z, 4);
		Vector3 toCar = car.position - camera.position;
		float distance = MathF.Sqrt(toCar.x * toCar.x + toCar.y * toCar.y + toCar.z * toCar.z);
		Assert.Equal(toCar.y / distance, camera.forward.y, 4);
		Assert.Equal(toCar.z / distance, camera.forward.z, 4);
		Assert.Equal(new Vector3(), idle.position);
	}

	[Fact]
	public void ChaseCameraEasesTowardTheCarsHeadingRatherThanSnapping() {
		Game.Begin("training");
		Game.Car.transform.rotation = Quaternion.Euler(0, 90, 0);
		Transform camera = GameObject.Find("camera").transform;
		Game.Frames(1);
		// After one frame the camera has turned 90 × 4 / 60 = 6 degrees of the 90, not all of it.
		// The 120 further frames bring it within one decimal place of the car's heading.
		Assert.Equal(90f * 4 / 60, camera.eulerAngles.y, 3);
		Game.Frames(120);
		Assert.Equal(90f, camera.eulerAngles.y, 1);
	}

	[Fact]
	public void BoosterPadAnimatesItsSpriteSheetAndWrapsAfterTotalCells() {
		Game.Begin("training");
		Material sheet = Game.Find<Renderer>("booster pad").material;
		// Frame counts add up, so the checks fall after frames 1, 21 and 27. By frame 27 the x
		// offset has wrapped back to 0 while y stays at 0.75.
		foreach (var (frames, offsetX) in new[] { (1, 0f), (20, 0.75f), (6, 0f) }) {
			Game.Frames(frames);
			Assert.Equal(offsetX, sheet.mainTextureOffset.x, 4);
			Assert.Equal(0.75f, sheet.mainTextureOffset.y, 4);
		}
		Assert.Equal(new Vector2(0.25f, 0.25f), sheet.mainTextureScale);
	}

	[Fact]
	public void BoosterPadSpinsOneDegreeAFrameAboutItsUpAxis() {
		Game.Begin("training");
		Game.Frames(10);
		Assert.Equal(10f, GameObject.Find("booster pad").transform.eulerAngles.y, 3);
	}

	[Fact]
	public void CrowdStartsPlayingWhenTheSceneStarts() {
		Game.Begin("training");
		Game.Frames(1);
		Assert.True(Game.Find<AudioSource>("crowd").isPlaying);
	}

	[Fact]
	public void BoosterGizmoIsAHalfTransparentUnitCubeAtThePad() {
		Game.Begin("training");
		Game.Frames(1);
		// Assert.Single also fails if any other gizmo cube was drawn in that frame.
		var cube = Assert.Single(Gizmos.cubes);
		Assert.Equal(new Vector3(0, 0, 10), cube.center);
		Assert.Equal(new Vector3(1, 1, 1), cube.size);
		Assert.Equal(0.5f, cube.color.a);
	}

	[Fact]
	public void MoveleftStoresSpeedFiveAndReadsItBack() {
		Game.Begin("training");
		moveleft mover = new GameObject("mover").AddComponent<moveleft>();
		Game.Frames(1);
		Assert.Equal(5, mover.movementSpeed);
		// Game.Begin cleared PlayerPrefs, so the stored 5 can only come from the mover's own
		// frame.
		Assert.Equal(5, PlayerPrefs.GetInt("speed"));
	}
}
