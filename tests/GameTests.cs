/*
 * Drives the game through a text-command host and checks what it prints and the state it leaves
 * behind. Play loads a fresh scene and runs command lines, while Type runs further lines in the
 * same session, so each test builds on the objects and timers its earlier steps left. Capture
 * sends Console output to a buffer for the duration of those calls, and Get and At look objects up
 * by name afterwards. Static singletons and flags such as GameManager.Instance and
 * TsAdsManager.FirstTimeFlag persist across tests, so tests reset any flag they depend on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	/// <summary>
	/// Starts the host at a freshly loaded scene and types the lines; returns what it printed.
	/// </summary>
	static string Play(int scene, params string[] lines)
	{
		// Starting the scene happens inside Capture, so anything printed while the scene loads is
		// returned too.
		return Capture(() => Host.Start(scene), lines);
	}

	static string Type(params string[] lines)
	{
		// The empty start action runs the lines against whatever scene and objects the last Play
		// or Type left, without reloading.
		return Capture(() => { }, lines);
	}

	static string Capture(Action start, string[] lines)
	{
		// The original writer is kept so the finally block can restore it even when a command
		// throws; otherwise later tests would print into a discarded buffer.
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			start();
			foreach (string line in lines) Host.Run(line);
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	static T Get<T>(string name)
	{
		// The name must match an object in the loaded scene; neither helper checks for a missing
		// object itself.
		return GameObject.Find(name).GetComponent<T>();
	}

	static Transform At(string name)
	{
		return GameObject.Find(name).transform;
	}

	[Fact]
	public void Scene7_LabelsTenBottlesThenLeadsToScene8()
	{
		string output = Play(7, "wait 2.5", "click Back", "click Next", "click Sticker");
		// Back is clicked before any Next, while the scene still shows the first design, so the
		// host reports the click as ignored.
		Assert.Contains("Back's button is disabled: nothing happens", output);
		Assert.Equal("Lable2", Get<tk2dSprite>("Bottle1").spriteName);
		Assert.Equal(2, GameManager.Instance.Btl1);
		// Bottle1 is already labelled, so the loop labels Bottle2 through Bottle10, waiting one
		// second before each sticker.
		for (int i = 2; i <= 10; i++) Type("wait 1", "click Sticker");
		Type("wait 2");
		Assert.Equal(0.55f, At("NextBtn").position.y, 3);
		Assert.Contains("Loading scene 8", Type("click NextBtn"));
		Assert.NotNull(GameObject.Find("S8_Scene"));
	}

	[Fact]
	public void Scene7_DesignsRunFromOneToFour()
	{
		// The test expects Up to stop at 4 after four Next clicks and Next to be disabled there,
		// and three Back clicks to bring it down to 1.
		Play(7, "wait 2.5", "click Next", "click Next", "click Next", "click Next");
		S7_Scene scene = Get<S7_Scene>("S7_Scene");
		Assert.Equal(4, scene.Up);
		Assert.Equal("select4", Get<tk2dSprite>("Sticker").spriteName);
		Assert.False(Get<tk2dButton>("Next").enabled);
		Type("click Back", "click Back", "click Back");
		Assert.Equal(1, scene.Up);
		Assert.Equal("select1", Get<tk2dSprite>("Sticker").spriteName);
		Assert.False(Get<tk2dButton>("Back").enabled);
		Assert.True(Get<tk2dButton>("Next").enabled);
	}

	[Fact]
	public void Scene8_PacksTenBottlesInOrderThenLeadsToScene9()
	{
		// Bottle3 is dropped out of order and keeps its Drag, Bottle1 is dropped on the box and is
		// packed, and Bottle2 is dropped at (-2, 3), away from the box, and goes back to (-5.4,
		// -1.5).
		Play(8, "drag Bottle3 2 -1", "drag Bottle1 2 -1", "drag Bottle2 -2 3");
		Assert.Equal(2, At("Bottle3").position.x, 3);
		Assert.NotNull(Get<Drag>("Bottle3"));
		Assert.Equal(2.980103f, At("Bottle1").localPosition.x, 4);
		Assert.Equal(-1.038271f, At("Bottle1").localPosition.y, 4);
		Assert.Equal(6, Get<tk2dSprite>("Bottle1").SortingOrder);
		Assert.Null(Get<Drag>("Bottle1"));
		Assert.Equal(-1.256423f, At("Arrow").position.x, 4);
		Assert.Equal(-5.4f, At("Bottle2").position.x, 4);
		Assert.Equal(-1.5f, At("Bottle2").position.y, 4);
		Assert.Equal(20, Get<tk2dSprite>("Bottle2").SortingOrder);
		Assert.Equal(2, GameManager.Instance.BottleBox);
		// Starting at 2 packs the remaining bottles in order, including Bottle3, which was refused
		// earlier.
		for (int i = 2; i <= 10; i++) Type("drag Bottle" + i + " 2 -1");
		Assert.Equal(15, Get<tk2dSprite>("Bottle10").SortingOrder);
		Type("wait 1");
		Assert.Equal(0.55f, At("NextBtn").position.y, 3);
		Assert.Contains("Loading scene 9", Type("click NextBtn"));
		Assert.NotNull(GameObject.Find("S9_Scene"));
	}

	[Fact]
	public void Scene9_LoadsSixBoxesThenTheTruckLeaves()
	{
		// At 2.1 seconds the truck is still between x 4 and 4.5, and 0.1 seconds later it is at
		// 4.860158, so it is still moving when the boxes are checked.
		Play(9, "wait 2.1");
		Assert.InRange(At("Truck").localPosition.x, 4, 4.5f);
		Type("wait 0.1");
		Assert.Equal(4.860158f, At("Truck").localPosition.x, 4);
		// Box2 cannot be touched until Box1 is loaded, and Box1 dropped at (-3, 3) goes back to x
		// -6.
		Assert.Contains("Box2 has no collider: the touch misses it", Type("drag Box2 2 0", "drag Box1 -3 3"));
		Assert.Equal(-6, At("Box1").position.x, 4);
		Assert.NotNull(Get<DragBox>("Box1"));
		Type("drag Box1 2 0", "wait 1.2");
		Assert.Same(At("Truck"), At("Box1").parent);
		Assert.Equal(2.93f, At("Box1").localPosition.x, 4);
		Assert.NotNull(Get<DragBox>("Box2"));
		// Box1 is loaded, so the loop loads Box2 through Box6, giving each box 1.2 seconds to
		// settle before the next drag.
		for (int i = 2; i <= 6; i++) Type("drag Box" + i + " 2 0", "wait 1.2");
		Type("wait 3.2");
		Assert.Equal(9.6f, At("Truck").localPosition.x, 4);
		Assert.Equal(0.55f, At("NextBtn").position.y, 3);
	}

	[Fact]
	public void Cracks_RemoveWhatEntersAndBurstOnce()
	{
		Play(0, "add Wall CollisionScript", "add crack1 Collider2D", "add crackParticle1 ParticleSystem", "add crackParticle2 ParticleSystem", "touch Wall crack1");
		ParticleSystem burst = Get<ParticleSystem>("crackParticle1");
		Assert.Null(GameObject.Find("crack1"));
		Assert.True(burst.isPlaying);
		Assert.True(Get<ParticleSystem>("crackParticle2").isPlaying);
		// A second hit while the burst plays does not restart it, so it ends a second after the first.
		Type("wait 0.5", "add crack1 Collider2D", "touch Wall crack1", "wait 0.6");
		Assert.False(burst.isPlaying);
		// Another object entering the wall is still removed, but the test expects no new burst
		// from it.
		Type("add rock Collider2D", "touch Wall rock");
		Assert.Null(GameObject.Find("rock"));
		Assert.False(burst.isPlaying);
	}

	[Fact]
	public void Water_SplashesFadesAndClears()
	{
		Play(0, "add WaterColl WaterColl", "add WaterClrColl WaterColl", "add Drop Collider2D tk2dSprite", "set Drop tag Water", "add Drop/Splash ParticleSystem", "touch WaterColl Drop");
		Assert.True(Get<ParticleSystem>("Splash").isPlaying);
		Type("wait 2.5");
		Assert.True(Get<tk2dSprite>("Drop").color.a <= 0);
		Type("touch WaterClrColl Drop");
		Assert.Equal(1, Get<tk2dSprite>("Drop").color.a);
		// WaterColl leaves an untagged object alone: no splash and no fade.
		Type("add Dry Collider2D tk2dSprite", "add Dry/Dust ParticleSystem", "touch WaterColl Dry", "wait 2.5");
		Assert.False(Get<ParticleSystem>("Dust").isPlaying);
		Assert.Equal(1, Get<tk2dSprite>("Dry").color.a);
		// Water1Coll leaves an untagged object alone, and its WaterClrColl tags it Water.
		Play(0, "add WaterColl Water1Coll", "add WaterClrColl Water1Coll", "add Dry Collider2D tk2dSprite", "touch WaterColl Dry", "wait 2.5");
		Assert.Equal(1, Get<tk2dSprite>("Dry").color.a);
		Type("touch WaterClrColl Dry");
		Assert.Equal("Water", GameObject.Find("Dry").tag);
	}

	[Fact]
	public void Sounds_PlayStopAndKeepOneMusic()
	{
		// The second BgSoundController is expected to remove its own object, leaving Music1 as the
		// only music.
		Play(0, "add Music1 BgSoundController", "add Music2 BgSoundController", "wait 0.1");
		Assert.Null(GameObject.Find("Music2"));
		Type("load 0", "add Front1 AudioSource");
		Assert.Same(BgSoundController.Instance, Get<BgSoundController>("Music1"));
		AudioSource sound = Get<AudioSource>("Front1");
		SoundController.Inst.SoundPlaying("Front1");
		Type("wait 0.5");
		// The second SoundPlaying call comes 0.5 seconds after the first, and the clip's time of
		// 0.5 shows it did not restart the sound.
		SoundController.Inst.SoundPlaying("Front1");
		Assert.True(sound.isPlaying);
		Assert.Equal(0.5f, sound.time, 3);
		SoundController.Inst.SoundStop("Front1");
		Assert.False(sound.isPlaying);
	}

	[Fact]
	public void Scrolling_MovesByItsRates()
	{
		Play(0, "add Scroll ScrollScript", "add Tiles Done_BGScroller", "set Tiles Done_BGScroller.scrollSpeed 2", "set Tiles Done_BGScroller.tileSizeZ 1",
			"add collision ParticleSystem Renderer", "add partical1 ParticleSystem Renderer", "add Sky Renderer bgScrollling", "set Sky bgScrollling.speed 0.1", "wait 1");
		Assert.Equal(-3, At("Scroll").position.x, 3);
		// The expected values use Time.time, the engine's running clock, rather than the one
		// second just waited; with scrollSpeed 2 and tileSizeZ 1 the tiles sit at -(Time.time * 2
		// % 1).
		Assert.Equal(-(Time.time * 2 % 1), At("Tiles").position.x, 3);
		Renderer sky = Get<Renderer>("Sky");
		Assert.Equal(Time.time * 0.1f % 1, sky.sharedMaterial.GetTextureOffset("_MainTex").x, 4);
		Assert.True(Get<ParticleSystem>("collision").isPlaying);
		Assert.Equal(50, Get<Renderer>("partical1").sortingOrder);
		Type("load 0");
		Assert.Equal(0, sky.sharedMaterial.GetTextureOffset("_MainTex").x);
	}

	[Fact]
	public void Effects_ChangeTheirObjectOverTime()
	{
		Play(0, "add Pulse ArrowEffect", "add Wobble ButtonEffect", "add Down DownArrowEffect", "add Left LeftArrowEffect", "add Loop LoopRotate",
			"add Spin Rotation", "add Grow ScaleBtnEffect", "add Blink BlinkEffect tk2dSprite", "add Ready ReadyEffect tk2dSprite", "wait 0.0167");
		Assert.InRange(At("Pulse").localScale.x, 0.98f, 0.9999f);
		List<float> wobble = new List<float>();
		HashSet<float> blink = new HashSet<float>(), ready = new HashSet<float>();
		// At 0.0167 seconds a frame, the checks at frame 29 come after 30 waits (about 0.5 s) and
		// the one at frame 59 after 60 waits (about 1 s).
		for (int frame = 1; frame <= 126; frame++)
		{
			Type("wait 0.0167");
			float z = At("Wobble").localEulerAngles.z;
			// Angles above 180 are read as negative, so a wobble of 355 counts as -5 and the
			// minimum can be compared with -5.
			wobble.Add(z > 180 ? z - 360 : z);
			blink.Add(Get<tk2dSprite>("Blink").color.a);
			ready.Add(Get<tk2dSprite>("Ready").color.a);
			if (frame == 29)
			{
				Assert.Equal(-0.2f, At("Down").position.y, 4);
				Assert.Equal(0.2f, At("Left").position.x, 4);
				Assert.Equal(337.5f, At("Loop").localEulerAngles.z, 3);
				Assert.Equal(1.1f, At("Grow").localScale.x, 4);
			}
			if (frame == 59) Assert.Equal(0, At("Left").position.x, 4);
		}
		Assert.Equal(5, wobble.Max(), 3);
		Assert.Equal(-5, wobble.Min(), 3);
		Assert.Equal(new HashSet<float> { 0, 1 }, blink);
		Assert.Equal(new HashSet<float> { 0, 1 }, ready);
		Type("wait 751");
		Assert.Equal(120, At("Spin").localEulerAngles.z, 3);
		// Spin's tween has no loop type, so iTween removes itself when the turn ends and Get finds
		// no component.
		Assert.Null(Get<iTween>("Spin"));
	}

	[Fact]
	public void RotateAxix_FollowsTheDrag()
	{
		Play(0, "add Knob RotateAxix BoxCollider", "drag Knob 0 1");
		// Dragging straight up, by (0, 1), is expected to turn the knob to 90 degrees.
		Assert.Equal(90, At("Knob").localEulerAngles.z, 3);
	}

	[Fact]
	public void Ads_AskedOnceAndLinksBlockedBehindTheExitDialog()
	{
		// FirstTimeFlag is static, so it is reset here to keep an earlier test's value from
		// changing what this one asks for.
		TsAdsManager.FirstTimeFlag = false;
		string output = Play(0, "add Ads TsAdsManager", "set Ads TsAdsManager.PSBannerID ban-1", "set Ads TsAdsManager.PSInterstitialID int-1",
			"set Ads TsAdsManager.BannerPosition Bottom", "set Ads TsAdsManager.GooglePackage com.example.kids", "set Ads TsAdsManager.GameAccount DorralorStudio",
			"add Ads2 TsAdsManager", "wait 0.1");
		// Splitting on the message gives one more piece than there are matches, so this checks the
		// banner is loaded exactly once, even with a second TsAdsManager in the scene.
		Assert.Equal(1, output.Split("AdMob banner 'ban-1' loaded at the bottom, child-directed").Length - 1);
		Assert.Contains("AdMob banner 'ban-1' shown at the bottom", output);
		Assert.Contains("AdMob interstitial 'int-1' loaded", output);
		Assert.Contains("Chartboost interstitial cached", output);
		Assert.DoesNotContain("Unity Ads", output);
		Assert.Contains("AdMob interstitial 'int-1' shown", Type("send Ads ShowUnityAd"));
		output = Type("send Ads RateUs", "send Ads LoadMoreFun");
		Assert.Contains("OpenURL market://details?id=com.example.kids", output);
		Assert.Contains("OpenURL market://search?q=pub:Dorralor Studio", output);
		GameManager.Instance.b_ExitDialogEnable = true;
		output = Type("send Ads RateUs", "send Ads LoadMoreFun");
		// The flag lives on the static GameManager, so it is cleared at once to keep the exit
		// dialog from blocking later tests.
		GameManager.Instance.b_ExitDialogEnable = false;
		Assert.DoesNotContain("OpenURL", output);
	}

	[Fact]
	public void Host_SaysWhatItCannotDoAndGoesOn()
	{
		// Each bad command is reported and the run goes on; the lone S7_Scene causes the
		// NullReferenceException, and the final show still prints Thing.
		string output = Play(0, "jump", "show Nobody", "add Thing NoSuchType", "add Lone S7_Scene", "wait 0.0167", "show Thing");
		Assert.Contains("Unknown command 'jump'", output);
		Assert.Contains("No object named Nobody", output);
		Assert.Contains("No component type named NoSuchType", output);
		Assert.Contains("NullReferenceException", output);
		Assert.Contains("Thing at (0, 0, 0)", output);
	}
}
