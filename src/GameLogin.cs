using UnityEngine;

/// <summary>
/// 登录流程: the ways back from the world to the login screen.
/// </summary>
public static class GameLogin
{
	/// <summary>
	/// 返回选角: leaves the world and the server and shows the login screen again, where the player
	/// goes into a server (and role) anew; the platform's login stays (unlike ReturnToLogin).
	/// </summary>
	public static void ReturnToRoleSelect()
	{
		if (GameManager.isInGame)
			MainPlayer.Instance.OperateCloseGame();
		GameManager.isInGame = false;
		GameObject connection = GameObject.Find("GameConnection");
		if (connection != null)
			Object.Destroy(connection);
		GameLoginUI.instance_.gameObject.SetActive(true);
		GameMessgeUI.DoLoading(false, false, 0);
	}
}
