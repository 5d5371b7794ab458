using UnityEngine;

/// <summary>
/// 可禁用按钮: a button that can be switched off; off, it takes no clicks and shows its disabled
/// colour (UIButton's rules).
/// </summary>
[RequireComponent(typeof(BoxCollider))]
[RequireComponent(typeof(UIButton))]
public class DisAbleButton : MonoBehaviour
{
	public void SetEnabled(bool enable)
	{
		GetComponent<UIButton>().isEnabled = enable;
	}
}
