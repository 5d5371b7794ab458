using UnityEngine;

/// <summary>
/// 战魂转盘的一格: one slot of the companion carousel, showing one companion's model. The slots
/// holding companions form a ring: turning left moves each to its front's place, turning right to
/// its back's, and the slot that reaches the first slot's place becomes Current.
/// </summary>
public class Dragitem : MonoBehaviour
{
	// 最前面的一格
	public static Dragitem Current;

	public bool isFinished = true;

	const float moveTime = 0.3f;

	SoulBaseUI ui_;
	int index_ = -1;
	RoleObject ro_;
	Dragitem front_;
	Dragitem back_;

	public Soul GetSoul()
	{
		return index_ >= 0 ? ui_.GetSoul(index_) : null;
	}

	/// <summary>
	/// Shows companion index of ui here.
	/// </summary>
	public void SetChild(int index, SoulBaseUI ui)
	{
		RemoveChild();
		ui_ = ui;
		index_ = index;
		ClientRole cr = new ClientRole(0);
		cr.Apprid = GetSoul().Prop.ApprId;
		ro_ = RoleObject.CreateGameObject(cr, true);
		ro_.Setlayer(11);
		ro_.Transform.parent = transform;
		ro_.Transform.localPosition = Vector3.zero;
		ro_.Transform.localScale = Vector3.one;
	}

	public void RemoveChild()
	{
		if (ro_ != null)
		{
			ro_.Dispose();
			ro_ = null;
		}
		index_ = -1;
	}

	/// <summary>
	/// Links this slot into the ring of the slots that hold companions (they are the first ones);
	/// the first slot is Current.
	/// </summary>
	public void SetfrontAndBack()
	{
		front_ = back_ = null;
		if (GetSoul() == null)
		{
			return;
		}
		Dragitem[] slots = ui_.Dragmodels;
		int count = 0;
		while (count < slots.Length && slots[count].GetSoul() != null)
		{
			count++;
		}
		int i = System.Array.IndexOf(slots, this);
		front_ = slots[(i + count - 1) % count];
		back_ = slots[(i + 1) % count];
		if (i == 0)
		{
			Current = this;
		}
	}

	/// <summary>
	/// Moves one place round the ring; when the move ends, the slot that took Current's place
	/// becomes Current and the screen shows its companion.
	/// </summary>
	public void move(bool isLeft)
	{
		Dragitem to = isLeft ? front_ : back_;
		if (to == null)
		{
			return;
		}
		bool first = to == Current;
		isFinished = false;
		TweenScale.Begin(gameObject, moveTime, to.transform.localScale);
		TweenPosition.Begin(gameObject, moveTime, to.transform.localPosition).onFinished = tw =>
		{
			isFinished = true;
			if (first)
			{
				Current = this;
				ui_.UpdateSoulFaceDate();
			}
		};
	}
}
