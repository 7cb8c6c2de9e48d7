using UnityEngine;

[ExecuteInEditMode]
public class LightingMappingAdd : MonoBehaviour {
	
	/// <summary>
	/// Runs in the editor too, so the scene always shows this single far lightmap; if the resource
	/// is missing the entry holds a null texture.
	/// </summary>
	void Awake() {
		// 在 Awake 函数将你设定的 灯光贴图 加载到 灯光贴图数组 中
		LightmapData[] lightmaps = new LightmapData[1];
		lightmaps[0] = new LightmapData ();
		lightmaps[0].lightmapFar = Resources.Load("LightmapFar-0") as Texture2D;
		LightmapSettings.lightmaps = lightmaps;
	}
}
