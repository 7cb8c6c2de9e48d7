public class SceneManager {
	/// <summary>
	/// True while each new round picks its scene at random.
	/// </summary>
	public static bool is_random_scene;
}
