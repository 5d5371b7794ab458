// Stand-in for UnityEngine.Animation and AnimationState: a model's clips by name. The placeholder
// models carry no clips.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		/// <summary>The clip of that name, or null.</summary>
		public AnimationState this[string name]
		{
			get { AnimationState s; states.TryGetValue(name, out s); return s; }
		}

		public void Stop(string name) { AnimationState s = this[name]; if (s != null) s.enabled = false; }
		public void CrossFade(string name) { AnimationState s = this[name]; if (s != null) s.enabled = true; }
	}

	public class AnimationState
	{
		public string name;
		public bool enabled;
	}
}
