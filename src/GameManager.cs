using UnityEngine;

/// <summary>
/// 游戏管理: the game's lasting object, made once the launcher hands over (AsyncLevelLoader). It knows
/// whether the player is in the world and takes the game back to the login screen.
/// </summary>
public class GameManager : MonoBehaviour
{
	public static GameManager Instance;
	/// <summary>The server accepted the login and the player is in the world.</summary>
	public static bool isInGame;

	void Awake()
	{
		Instance = this;
		DontDestroyOnLoad(gameObject);
	}

	/// <summary>
	/// 背景音乐: makes the music source (tag "music") the first time; it plays at Setting.Volume
	/// unless the music is switched off (Setting.Pause).
	/// </summary>
	public static void CreateAudio()
	{
		GameObject music = GameObject.FindGameObjectWithTag("music");
		if (music == null)
		{
			music = new GameObject("Music");
			music.tag = "music";
			music.AddComponent<AudioSource>();
			DontDestroyOnLoad(music);
		}
		music.audio.volume = Setting.Volume;
		if (!Setting.Pause && !music.audio.isPlaying)
			music.audio.Play();
	}

	/// <summary>返回登录: leaves the world and the server, shows the login screen and the platform's login again.</summary>
	public void ReturnToLogin()
	{
		if (isInGame)
			MainPlayer.Instance.OperateCloseGame();
		isInGame = false;
		GameObject connection = GameObject.Find("GameConnection");
		if (connection != null)
			Destroy(connection);
		GameLoginUI.instance_.gameObject.SetActive(true);
		GamePL.OnSetupLogin();
	}
}
