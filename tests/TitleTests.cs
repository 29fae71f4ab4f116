using UnityEngine;
using Xunit;

public class TitleTests
{
	[Fact]
	public void CameraFitsTheDesignViewWithEqualBars()
	{
		Game.Start();
		Camera camera = Game.Find("UI Root (2D)/Camera").GetComponent<Camera>();
		Assert.Equal(new Rect(0f, 100f, 720f, 1080f), camera.pixelRect);
		Assert.Equal(640f / 960f, camera.aspect);
	}
}
