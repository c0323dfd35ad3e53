/*
 * Calls ballScore's goal trigger by hand on the training level. The tests check the scores kept in
 * PlayerPrefs, the banners, confetti and sounds, and the timed reset that lets scoring start
 * again.
 */
using UnityEngine;
using Xunit;

public class GoalTests {
	static ballScore StartArena() {
		Game.Begin("training");
		Game.Frames(1);
		return Game.Find<ballScore>("ball");
	}

	static Collider Goal(string name) => Game.Find<Collider>(name);

	[Fact]
	public void BallInGoal1ScoresForTeam1WithTheBlueBannerConfettiAndCheer() {
		ballScore ball = StartArena();
		// The score is set after the first frame, so the goal adds one to a known value: 4 becomes
		// 5.
		PlayerPrefs.SetInt("team1current", 4);
		Game.Frames(1);
		ball.OnTriggerEnter(Goal("goal1"));
		Assert.Equal(5, PlayerPrefs.GetInt("team1current"));
		Assert.True(ball.bluee.activeSelf && ball.blueconfetti.activeSelf);
		Assert.False(ball.redd.activeSelf || ball.redconfetti.activeSelf);
		Assert.Equal(new[] { ball.goalSound, ball.cheer }, AudioSource.played);
	}

	[Fact]
	public void ThreeSecondsAfterAGoalTheBallCarAndBannersReset() {
		ballScore ball = StartArena();
		Vector3 ballStart = ball.transform.position;
		Game.Frames(30, "space");
		ball.transform.position = new Vector3(0, 1, 59);
		ball.rb.velocity = new Vector3(0, 0, 9);
		ball.OnTriggerEnter(Goal("goal1"));
		int frames = 0;
		// Counts frames until the blue banner hides. The 180 or 181 frames allowed match the three
		// seconds in the test name.
		for (; ball.bluee.activeSelf; frames++) {
			Game.Frames(1);
		}
		Assert.InRange(frames, 180, 181);
		Assert.Equal(ballStart, ball.transform.position);
		Assert.Equal(new Vector3(), ball.rb.velocity);
		foreach (string flag in new[] { "restartNow", "startaiPos", "startPos", "respawn" }) {
			Assert.Equal(1, PlayerPrefs.GetInt(flag));
		}
		// The reset flags are already set, but the car only reaches the origin one frame later.
		Game.Frames(1);
		Assert.Equal(new Vector3(), Game.Car.transform.position);
		Assert.True(ball.blueconfetti.activeSelf);
		Game.Frames(241);
		Assert.False(ball.blueconfetti.activeSelf);
		// The count is 2 because Game.Begin cleared PlayerPrefs and this is the second goal, which
		// shows that scoring works again after the reset.
		ball.OnTriggerEnter(Goal("goal1"));
		Assert.Equal(2, PlayerPrefs.GetInt("team1current"));
	}

	[Fact]
	public void Goal2CountsForTeam2WithRedBannersAndLocksOutOtherGoalsUntilTheReset() {
		ballScore ball = StartArena();
		ball.OnTriggerEnter(Goal("goal2"));
		Game.Frames(1);
		// These repeat and cross-goal triggers come before any reset, so neither of them may
		// score.
		ball.OnTriggerEnter(Goal("goal2"));
		ball.OnTriggerEnter(Goal("goal1"));
		Assert.Equal(0, PlayerPrefs.GetInt("team1current"));
		Assert.Equal(1, PlayerPrefs.GetInt("team2current"));
		Assert.True(ball.redd.activeSelf && ball.redconfetti.activeSelf);
		Assert.False(ball.bluee.activeSelf || ball.blueconfetti.activeSelf);
	}
}
