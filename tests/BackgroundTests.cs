/*
 * Checks the level backgrounds by loading a screen, placing the camera and the player, playing
 * frames and comparing what the scripts left behind with numbers worked out in the test. The
 * heights of the four planes, their texture offsets, the cloud copies, the red overlays' alpha,
 * the light's intensity, the ambient light and the lightning copies are each read back from the
 * scene. Each test starts with Load, so the state of the previous test's screen does not carry
 * over into the next.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class BackgroundTests
{
	// Per level: plane1 to plane3 below the camera, plane4 below the camera, the divisors of the
	// player's height that lower plane1 to plane3, plane1's scroll per frame, and whether clouds come.
	[Theory]
	[InlineData(1, 46, 43, 32, 20, 4, 8, 10, 0.06f * 0.18f, true)]
	[InlineData(2, 44, 42, 32, 0, 4, 5, 10, 0.06f * 0.18f, true)]
	[InlineData(3, 46, 48, 26, 0, 4, 8, 10, 0.06f * 0.18f, true)]
	[InlineData(4, 46, 48, 26, 25, 4, 8, 10, 0.06f * 0.18f, true)]
	[InlineData(5, 46, 57, 26, 25, 4, 8, 10, 0.06f * 0.18f, true)]
	[InlineData(7, 46, 40, 26, 25, 4, 8, 10, 0.06f * 0.18f, false)]
	[InlineData(8, 46, 55, 26, 25, 4, 8, 10, 0.06f * 0.18f, true)]
	[InlineData(11, 42, 40, 35, 25, 4, 8, 8, 0.06f * 0.18f, false)]
	[InlineData(12, 35, 53, 25, 10, 4, 8, 8, 0.06f * 0.18f, false)]
	[InlineData(13, 46, 40, 36, 0, 4, 8, 8, 0.06f * 0.18f, true)]
	[InlineData(14, 46, 40, 36, 0, 4, 8, 8, 0.06f * 0.18f, true)]
	[InlineData(15, 46, 40, 30, 0, 4, 8, 8, 0.06f * 0.18f, true)]
	[InlineData(16, 46, 40, 30, 0, 4, 8, 8, 0.06f * 0.18f, true)]
	[InlineData(17, 46, 40, 30, 0, 4, 8, 8, 0.06f * 0.18f, true)]
	[InlineData(18, 46, 55, 26, 0, 4, 8, 10, 0.03f, false)]
	public void PlanesFollowTheCameraAndScroll(int level, float below1, float below2, float below3, float below4,
		float divisor1, float divisor2, float divisor3, float scroll1, bool clouds)
	{
		Load("level" + level);
		GameObject.Find("camera").transform.position = new Vector3(0, 10, 50);
		GameObject.Find("gg").transform.position = new Vector3(0, 8, 0);
		// The first 100 frames bring no cloud; only frame 101 may add one.
		Frames(100);
		Assert.Empty(Named("cloud(Clone)"));
		Frames(1);
		// Level 1 traced: plane1 is 10 − 46 − 8/4 = −38, plane2 10 − 43 − 8/8 = −34, plane3 10 −
		// 32 − 0.8 = −22.8, plane4 10 − 20 = −10; plane4 ignores the player's height.
		float[] expected = { 10 - below1 - 8 / divisor1, 10 - below2 - 8 / divisor2, 10 - below3 - 8 / divisor3, 10 - below4 };
		for (int i = 0; i < 4; i++)
		{
			Vector3 plane = GameObject.Find("plane" + (i + 1)).transform.position;
			Assert.Equal(expected[i], plane.y, 3);
			// Every plane takes the camera's z of 50 as it is.
			Assert.Equal(50, plane.z);
		}
		// The offset grows by the same amount each frame: level 1 gives 101 × 0.0108 = 1.0908,
		// level 18 gives 101 × 0.03 = 3.03, while back_ef1 reaches 0.404 whatever the scroll.
		Assert.Equal(101 * scroll1, GameObject.Find("plane1").renderer.material.mainTextureOffset.x, 3);
		Assert.Equal(101 * 0.03f * 0.18f, GameObject.Find("plane2").renderer.material.mainTextureOffset.x, 3);
		Assert.Equal(101 * 0.01f * 0.18f, GameObject.Find("plane3").renderer.material.mainTextureOffset.x, 3);
		Assert.Equal(101 * 0.004f, GameObject.Find("back_ef1").renderer.material.mainTextureOffset.x, 3);
		back1_cloud_s[] cloud = Named("cloud(Clone)").Select(o => o.GetComponent<back1_cloud_s>()).ToArray();
		Assert.Equal(clouds ? 1 : 0, cloud.Length);
		if (clouds)
			Assert.Equal((GameObject.Find("camera"), 0.18f * 20, GameObject.Find("plane1")), (cloud[0].my_camera, cloud[0].speed, cloud[0].my_parent));
	}

	[Fact]
	public void PlanesStayAtTheirHeightWhileThePlayerIsLow()
	{
		Load("level3");
		GameObject.Find("gg").transform.position = new Vector3(0, 0.6f, 0);
		Frames(1);
		// The camera stays at y 0, so −46 is 0 − 46 with no lowering for the player's 0.6.
		Assert.Equal(-46, GameObject.Find("plane1").transform.position.y);
	}

	[Fact]
	public void Level1SpawnsCloudsOnlyAtItsOwnScroll()
	{
		Load("level1");
		// With scroll 0.2 in place of the 0.18 the screen sets, frame 101 brings no cloud.
		Script<gg_s>("gg").scroll = 0.2f;
		Frames(101);
		Assert.Empty(Named("cloud(Clone)"));
	}

	[Fact]
	public void SetColorFadesTheRedOverlaysInAndOut()
	{
		Load("level3");
		Frames(1);
		GameObject overlay = GameObject.Find("back_ef1");
		Light light = GameObject.Find("Directional light").light;
		Assert.False(overlay.renderer.enabled);
		GameObject.Find("back_controller").SendMessage("set_color", "black");
		Frames(1);
		Assert.True(overlay.renderer.enabled);
		// The fade starts at 0.1 and rises 0.1 a frame, so nine more frames reach 1.
		Assert.Equal(0.1f, overlay.renderer.material.GetColor("_TintColor").a, 3);
		for (int i = 0; i < 9; i++)
		{
			Frames(1);
			Assert.InRange(light.intensity, 0.3f, 0.5f);
		}
		Assert.Equal(1f, overlay.renderer.material.GetColor("_TintColor").a, 3);
		Assert.Equal(new Color(0.3f, 0, 0, overlay.renderer.material.GetColor("_TintColor").a), GameObject.Find("back_ef3").renderer.material.GetColor("_Color"));
		GameObject.Find("back_controller").SendMessage("set_color", "red");
		Frames(5);
		// Switching from black to red keeps the overlay fully shown.
		Assert.Equal(1f, overlay.renderer.material.GetColor("_TintColor").a, 3);
		GameObject.Find("back_controller").SendMessage("set_color", "norm");
		Frames(1);
		// "norm" lowers alpha 0.1 a frame: 0.9 now, below zero within ten frames, when the
		// renderer is switched off.
		Assert.Equal(0.9f, overlay.renderer.material.GetColor("_TintColor").a, 3);
		Assert.Equal(0.6f, light.intensity);
		Frames(10);
		Assert.False(overlay.renderer.enabled);
	}

	[Fact]
	public void ChangeColorKicksTheAmbientLightThatEasesBackToGrey()
	{
		Load("level5");
		Frames(300);
		Assert.Equal(0.19f, RenderSettings.ambientLight.r, 3);
		GameObject.Find("back_controller").SendMessage("change_color", new[] { 0.6f, 0, 0, 10 });
		Frames(1);
		// Ambient red settles at 0.19; the kick adds 0.6 to make 0.79, and one frame eases a tenth
		// of the way back: 0.79 − 0.06 = 0.73.
		Assert.Equal(0.79f + (0.19f - 0.79f) / 10, RenderSettings.ambientLight.r, 3);
		Assert.Equal(0.19f, RenderSettings.ambientLight.g, 3);
	}

	[Fact]
	public void Level18FlashesLightningEvery300Frames()
	{
		Load("level18");
		Script<gg_s>("gg").sound_value = 0.4f;
		Frames(299);
		Assert.Empty(Named("sound_lighting(Clone)"));
		Frames(1);
		// The sound copy takes its volume from gg_s.sound_value, here 0.4.
		Assert.Equal(0.4f, Named("sound_lighting(Clone)")[0].audio.volume);
		Assert.Equal(0.93f, GameObject.Find("lighting").renderer.material.GetColor("_TintColor").a, 3);
		Assert.True(RenderSettings.ambientLight.g > 1);
		// The camera background's green is 0.7 times the ambient green.
		Assert.Equal(RenderSettings.ambientLight.g * 0.7f, GameObject.Find("camera").camera.backgroundColor.g, 3);
		Frames(300);
		// After 300 more frames a second copy is there and the first is still kept.
		Assert.Equal(2, Named("sound_lighting(Clone)").Length);
	}

	[Fact]
	public void PauseStopsTheBackgroundUntilPlay()
	{
		Load("level7");
		Frames(1);
		GameObject.Find("back_controller").SendMessage("pause");
		Frames(5);
		// One frame before the pause gives 0.004, and five paused frames keep it there.
		Assert.Equal(0.004f, GameObject.Find("back_ef1").renderer.material.mainTextureOffset.x, 4);
		GameObject.Find("back_controller").SendMessage("play");
		Frames(1);
		Assert.Equal(0.008f, GameObject.Find("back_ef1").renderer.material.mainTextureOffset.x, 4);
	}
}
