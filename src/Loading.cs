/*
 * Fits the loading texture to the screen, then checks every frame until the level in levelName is
 * fully streamed and loads it.
 */
using UnityEngine;

public class Loading : MonoBehaviour
{
	public static string levelName = string.Empty;

	public GUITexture loading;
	
	private float buildTexPageWidth = 800f;
	
	private float buildTexPageHeight = 1280f;
	
	private void Start()
	{
		GuiTextureSizer(loading, buildTexPageWidth, buildTexPageHeight);
	}
	
	private void Update()
	{
		if (Application.GetStreamProgressForLevel(levelName) == 1f)
		{
			Application.LoadLevel(levelName);
		}
	}
	
	private void GuiTextureSizer(GUITexture texture, float textureWidth, float textureHeight)
	{
		// Start passes 800 and 1280, so both ratios are 1 and the inset fills the screen, for
		// example 480 by 800 on that display.
		texture.pixelInset = new Rect(0f, 0f, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
	}
}
