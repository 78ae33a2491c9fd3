using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	static GameObject Put(Type script)
	{
		GameObject owner = new GameObject(script.Name);
		owner.AddComponent(script);
		return owner;
	}

	static void Level(string name, Action build)
	{
		Engine.levels[name] = build;
		Application.LoadLevel(name);
		Engine.Frame();
		Engine.Frame();
	}

	[Fact]
	public void BossWakesOnAPaperHit()
	{
		Level("easy", () =>
		{
			EasySounds sounds = Put(typeof(EasySounds)).GetComponent<EasySounds>();
			sounds.Sound_SnoreEffect = new GameObject("Sound_SnoreEffect");
			sounds.Sound_SnoreEffect.AddComponent<AudioSource>();
			BossAnimation boss = Put(typeof(BossAnimation)).GetComponent<BossAnimation>();
			boss.boss = new GameObject("boss").AddComponent<Animator>();
			boss.boss.state = "SleepAnim";
		});
		ThrowingScript.selectGrenade = false;
		Engine.log.Clear();
		GameObject ball = Engine.Touch(Engine.Find("BossAnimation"), "BallPrefab", "Paper", false);
		Assert.Equal(new[] { "Hitting Boss", "boss: trigger ballhitnew", "Sound_SnoreEffect: sound stopped" }, Engine.log);
		Assert.Equal("BallPrefab2", ball.tag);
		Engine.Run(5f);
		Assert.Equal("Sound_SnoreEffect: sound played", Engine.log.Last());
	}

	[Fact]
	public void LoadingScreenCountsDotsThenLoadsTheLevel()
	{
		Level("loading", () =>
		{
			Put(typeof(Loading)).GetComponent<Loading>().loading = new GameObject("loading").AddComponent<GUITexture>();
			loadRotater rotater = Put(typeof(loadRotater)).GetComponent<loadRotater>();
			rotater.bg = new GameObject("bg");
			rotater.bg.AddComponent<Renderer>();
			rotater.loadingTxt = new GameObject("loadingTxt").AddComponent<TextMesh>();
		});
		Loading.levelName = "";
		Engine.log.Clear();
		Engine.Run(2.1f);
		Assert.Equal(new[] { "loadingTxt: text Loading..", "loadingTxt: text Loading...", "loadingTxt: text Loading....", "loadingTxt: text Loading." }, Engine.log);
		Assert.InRange(Engine.Find("bg").renderer.material.color.a, 0.4f, 0.7f);
		Assert.NotEqual(0f, Engine.Find("loadRotater").transform.rotation.z);
		Engine.levels["easy"] = () => { };
		Loading.levelName = "easy";
		Engine.Frame();
		Assert.Equal("level loaded: easy", Engine.log.Last());
	}
}
