using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The scenes' components, run in this process by the example host's scenes and frames.
/// </summary>
public class ComponentTests {
	/// <summary>
	/// Runs once before the first test: PlayerPrefs writes to a temporary file, and log, audio and
	/// Platform lines are discarded.
	/// </summary>
	static ComponentTests() {
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.GetTempFileName());
		Console.SetOut(TextWriter.Null);
		Host.Start();
	}
	
	/// <summary>
	/// Skips MusicManager, which outlives loads. A missing path makes Transform.Find return null,
	/// so the test fails on .gameObject.
	/// </summary>
	static GameObject Find(string path) {
		return EngineLoop.objects.Find(go => go.transform.parent==null && go.name!="MusicManager").transform.Find(path).gameObject;
	}
	
	/// <summary>
	/// Each frame adds 1/30 s to Time and runs any pending scene load at its end.
	/// </summary>
	static void Frames(int count) {
		for(int i=0;i<count;i++) {
			EngineLoop.Frame();
		}
	}
	
	[Fact]
	public void The_start_loaded_the_level_tables_from_the_shipped_files() {
		Assert.Equal(30, LevelLoader.getLevel(1, 0).scoreTarget);
		Assert.Equal(48, LevelLoader.getLevel(4, 0).scoreTargetMax);
		Assert.Equal(1.5f, LevelLoader.GetChallengeLevel(4).targetMoveSpeedX);
		Assert.Equal(300, LevelLoader.GetChallengeLevel(4).coinReward);
		Assert.Equal(7, LevelLoader.GetAchievement(1301).count);
		Assert.Equal("Regular", LevelLoader.GetAchievement(1301).name);
		Assert.Equal(7f, LevelLoader.VsMin[2, 3]);
		Assert.Equal(10f, LevelLoader.VsMax[2, 6]);
		// Level 0 gives null, index 99 gives index 0's level, and challenge -1 gives challenge
		// 0's.
		Assert.Null(LevelLoader.getLevel(0, 1));
		Assert.Same(LevelLoader.getLevel(2, 0), LevelLoader.getLevel(2, 99));
		Assert.Same(LevelLoader.GetChallengeLevel(0), LevelLoader.GetChallengeLevel(-1));
		Assert.Null(LevelLoader.GetAchievement(1302));
	}
	
	[Fact]
	public void The_loading_screen_waits_a_tenth_of_a_second_then_loads_the_next_scene() {
		GameHelper.NEXTSCENE=1;
		SceneManager.is_random_scene=false;
		EngineLoop.LoadLevel(0);
		// Two frames make about 0.067 s, short of a tenth; five make about 0.167 s.
		Frames(2);
		Assert.Equal(0, Application.loadedLevel);
		Frames(3);
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(SceneManager.is_random_scene);
	}
	
	[Fact]
	public void The_fade_in_overlay_is_drawn_at_a_falling_alpha_until_it_drops_below_0() {
		EngineLoop.LoadLevel(1);
		Frames(1);
		// Alpha drops 0.05 a frame: 0.95 after one frame, 0.5 after ten.
		Assert.Equal(0.95f, GUI.color.a, 3);
		Frames(9);
		Assert.Equal(0.5f, GUI.color.a, 3);
		Frames(10);
		Assert.InRange(GUI.color.a, 0f, 0.051f);
		// Below 0 the overlay leaves GUI.color alone, so this white keeps alpha 1.
		GUI.color=new Color(1, 1, 1);
		Frames(1);
		Assert.Equal(1f, GUI.color.a);
	}
	
	[Fact]
	public void The_menu_camera_turns_half_a_degree_a_frame_and_has_its_lightmap() {
		EngineLoop.LoadLevel(1);
		Transform camera=Find("Camera").transform;
		Frames(30);
		// 30 frames at 0.5 degrees each make 15.
		Assert.Equal(15f, camera.localEulerAngles.y, 3);
		Assert.Equal("LightmapFar-0", LightmapSettings.lightmaps[0].lightmapFar.name);
		Assert.Single(LightmapSettings.lightmaps);
	}
	
	[Fact]
	public void An_object_kept_across_scene_loads_goes_once_disposed() {
		GameObject music=MusicManager.GetInstance().gameObject;
		EngineLoop.LoadLevel(2);
		EngineLoop.LoadLevel(1);
		Assert.Contains(music, EngineLoop.objects);
		music.GetComponent<SceneNotDispose>().Dispose();
		Assert.DoesNotContain(music, EngineLoop.objects);
	}
	
	[Fact]
	public void On_a_weak_phone_the_snow_and_the_shop_particles_stay_off() {
		GameHelper.menuButtonClickId=2;
		EngineLoop.LoadLevel(2);
		Assert.True(Find("shop/particles").active);
		// 256 MB against the default 2048; even forced activation leaves the effects off.
		Environment.SetEnvironmentVariable("PLATFORM_MEMORY", "256");
		try {
			EngineLoop.LoadLevel(1);
			GameObject snow=Find("snowEffect");
			Assert.False(snow.active);
			snow.SetActiveRecursively(true);
			Assert.False(snow.active);
			EngineLoop.LoadLevel(2);
			GameObject particles=Find("shop/particles");
			Assert.False(particles.active);
			particles.SetActiveRecursively(true);
			Assert.False(particles.active);
		} finally {
			Environment.SetEnvironmentVariable("PLATFORM_MEMORY", null);
			// Re-running init with the setting cleared returns later tests to the default phone.
			GlobalDefine.init();
		}
	}
}
