// Stand-in for UnityEngine.MonoBehaviour: coroutines and Invoke, run by the frame loop (Engine.Tick).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal readonly List<Coroutine> coroutines = new List<Coroutine>();

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var co = new Coroutine(this, routine);
			coroutines.Add(co);
			co.Step();
			return co;
		}
		public Coroutine StartCoroutine(string methodName, object value = null)
		{
			var m = Engine.Find(GetType(), methodName, value);
			return StartCoroutine((IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value }));
		}
		public void StopAllCoroutines()
		{
			foreach (Coroutine co in coroutines)
				co.done = true;
			coroutines.Clear();
		}

		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, 0f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.timers.Add(new Engine.Timer { due = Time.time + time, repeat = repeatRate, owner = this, method = methodName });
		}
		public void CancelInvoke() { Engine.timers.RemoveAll(t => t.owner == this); }
		public void CancelInvoke(string methodName) { Engine.timers.RemoveAll(t => t.owner == this && t.method == methodName); }
		public bool IsInvoking(string methodName) { return Engine.timers.Exists(t => t.owner == this && t.method == methodName); }
		public bool IsInvoking() { return Engine.timers.Exists(t => t.owner == this); }

	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public sealed class WaitForEndOfFrame : YieldInstruction { }

	/// <summary>A running routine: resumed once a frame after Update, when what it waits for is done.</summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal bool done;
		object waiting;
		bool hasWait;
		int waitFrame;
		float waitUntil;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			stack.Push(routine);
		}

		bool Ready()
		{
			if (waiting is WaitForSeconds)
				return Time.time >= waitUntil;
			if (waiting is Coroutine co)
				return co.done;
			if (waiting is WWW www)
				return www.isDone;
			if (waiting is AsyncOperation op)
				return op.isDone;
			// Any other yield, WaitForEndOfFrame included, resumes on the next frame in this stub,
			// unlike Unity, which resumes WaitForEndOfFrame at the end of the same frame.
			return Time.frameCount > waitFrame;
		}

		/// <summary>Runs the routine up to its next wait; false once it has finished or was stopped.</summary>
		internal bool Step()
		{
			while (!done)
			{
				if (hasWait && !Ready())
					return true;
				hasWait = false;
				waiting = null;
				IEnumerator top = stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					// the engine logs it and ends this coroutine only
					Debug.LogException(e);
					done = true;
					return false;
				}
				if (!more)
				{
					stack.Pop();
					if (stack.Count == 0)
						done = true;
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator nested)
				{
					stack.Push(nested);
					continue;
				}
				waiting = y;
				hasWait = true;
				waitFrame = Time.frameCount;
				if (y is WaitForSeconds w)
					waitUntil = Time.time + w.seconds;
				return true;
			}
			return false;
		}
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
		/// <summary>
		/// progress is only 0 or 1 in this stub, while Unity reports values in between during
		/// loading.
		/// </summary>
		public float progress { get { return isDone ? 1f : 0f; } }
	}
}
