using UnityEngine;

namespace Client
{
	/// <summary>
	/// 提示框: the tip window (ItemTipUI's object) that it sits on; Close hides it.
	/// </summary>
	public class TipControl : MonoBehaviour
	{
		public void Close()
		{
			gameObject.SetActive(false);
		}
	}
}
