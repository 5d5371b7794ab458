/*
 * Exercises the coroutine engine's lifecycle and its command queues, and AsyncLoadRequest's
 * completion path, in a test scene. Execute returns null and runs nothing until Load has made an
 * engine, so each engine test loads one first. Each tick stands for a frame, so the assertions
 * count frames between a request and its effect.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class XYCoroutineEngineTests : SceneTest
{
	/// <summary>
	/// Logs its id when run and then calls then, which lets a command queue another while a queue
	/// is being run.
	/// </summary>
	class Cmd : XYCoroutineEngine.IQueueCmd
	{
		public readonly List<string> log;
		public readonly string id;
		public System.Action then;
		public Cmd(List<string> log, string id) { this.log = log; this.id = id; }
		public void Execute() { log.Add(id); if (then != null) then(); }
	}

	/// <summary>
	/// Never ends: it adds 0, 1, 2 and so on, one number per resume, so the list counts resumes.
	/// </summary>
	static IEnumerator Count(List<int> seen)
	{
		for (int i = 0; ; i++)
		{
			seen.Add(i);
			yield return null;
		}
	}

	[Fact]
	public void LoadReplacesTheEngineAndExecuteRunsCoroutines()
	{
		var seen = new List<int>();
		Assert.Null(XYCoroutineEngine.Execute(Count(seen)));
		Assert.Empty(seen);

		XYCoroutineEngine.Load();
		GameObject first = GameObject.Find("XYCoroutineEngine");
		// A second Load replaces the first engine object, which is gone after one tick.
		XYCoroutineEngine.Load();
		Engine.Tick();
		Assert.True(first == null);
		Assert.NotNull(GameObject.Find("XYCoroutineEngine"));

		Assert.NotNull(XYCoroutineEngine.Execute(Count(seen)));
		Engine.Tick();
		Engine.Tick();
		// 0 is added when Execute starts the coroutine, then 1 and 2 on the two ticks.
		Assert.Equal(new[] { 0, 1, 2 }, seen);
	}

	[Fact]
	public void SafeDestroyTakesOneObjectAFrameMostRecentFirst()
	{
		XYCoroutineEngine.Load();
		var a = new GameObject("a");
		var b = new GameObject("b");
		var c = new GameObject("c");
		XYCoroutineEngine.SafeDestroy(a);
		XYCoroutineEngine.SafeDestroy(b);
		XYCoroutineEngine.SafeDestroy(c);
		Object.DestroyImmediate(b);
		// Destroys run last in, first out, one per tick, so c goes first.
		Engine.Tick();
		Assert.True(c == null);
		Assert.True(a != null);
		Engine.Tick(); // b was already destroyed: this frame's turn is skipped
		Assert.True(a != null);
		Engine.Tick();
		Assert.True(a == null);
	}

	[Fact]
	public void QueuedCommandsRunOneByOneThenAllTheRest()
	{
		XYCoroutineEngine.Load();
		var log = new List<string>();
		XYCoroutineEngine.AddQueueCmd(new Cmd(log, "one1"), true);
		XYCoroutineEngine.AddQueueCmd(new Cmd(log, "one2"), true);
		var all1 = new Cmd(log, "all1");
		all1.then = () => XYCoroutineEngine.AddQueueCmd(new Cmd(log, "added"), false);
		XYCoroutineEngine.AddQueueCmd(all1, false);
		XYCoroutineEngine.AddQueueCmd(new Cmd(log, "all2"), false);
		Engine.Tick();
		// In one tick the one-by-one queue gives only one1, while the other queue runs all its
		// commands, including "added", which was queued during all1.
		Assert.Equal(new[] { "one1", "all1", "all2", "added" }, log);
		Engine.Tick();
		Assert.Equal("one2", log[4]);
	}

	[Fact]
	public void DestroyingTheEngineClearsItsQueues()
	{
		XYCoroutineEngine.Load();
		var log = new List<string>();
		var pending = new GameObject("pending");
		XYCoroutineEngine.AddQueueCmd(new Cmd(log, "x"), true);
		XYCoroutineEngine.AddQueueCmd(new Cmd(log, "y"), false);
		XYCoroutineEngine.SafeDestroy(pending);
		Object.DestroyImmediate(GameObject.Find("XYCoroutineEngine"));
		XYCoroutineEngine.Load();
		Engine.Tick();
		Assert.Empty(log);
		// Neither queued command runs after the engine is replaced, yet the object handed to
		// SafeDestroy ends up destroyed.
		Assert.True(pending == null);
	}
}

public class AsyncLoadRequestTests : SceneTest
{
	[Fact]
	public void ObjectLoadsInstantiateOnceAndCallBack()
	{
		var prefab = (GameObject)Resources.Load("ui/Panel");
		var got = new List<Object>();
		var req = new AsyncLoadRequest((ctx, res) => got.Add(res), "ctx");
		req.OnLoadFinish(prefab);
		Assert.True(req.isDone);
		Assert.Single(got);
		// Each finish instantiates the loaded object again. The callback and asset get a clone
		// named "Panel(Clone)", never the prefab itself.
		Assert.NotSame(prefab, got[0]);
		Assert.Equal("Panel(Clone)", got[0].name);
		Assert.Same(got[0], req.asset);

		req.OnLoadFinish(prefab);
		Assert.NotSame(got[0], got[1]);
	}

	[Fact]
	public void TextLoadsStripTheBomAndDoNotCallBack()
	{
		int calls = 0;
		var req = new AsyncLoadRequest((ctx, res) => calls++, null);
		// The BOM is removed at both ends of the text, and a text load never calls the callback.
		req.OnLoadFinish("\uFEFFID\t简体中文\uFEFF");
		Assert.Equal("ID\t简体中文", req.text);
		Assert.Equal(0, calls);
		Assert.True(req.isDone);
	}
}
