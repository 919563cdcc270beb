/*
 * Places gg at (0, 50, 50) in level3 and checks that the object named rotate turns about x toward
 * -45 degrees. It must get closer on each of the first 20 frames and arrive by frame 300, with y
 * and z at 0.
 */
using System;
using UnityEngine;
using Xunit;
using static Play;

public class RotateTests
{
	[Fact]
	public void TurnsAboutXTowardThePlayer()
	{
		Load("level3");
		GameObject.Find("gg").transform.position = new Vector3(0, 50, 50);
		Transform rotate = GameObject.Find("rotate").transform;
		float gap = 45;
		for (int i = 0; i < 20; i++)
		{
			Frames(1);
			Assert.True(Math.Abs(rotate.rotation.eulerAngles.x + 45) < gap);
			// Each frame the gap to -45 must shrink strictly, starting under 45.
			gap = Math.Abs(rotate.rotation.eulerAngles.x + 45);
		}
		Frames(280);
		// Precision 0 compares whole degrees.
		Assert.Equal(-45, rotate.rotation.eulerAngles.x, 0);
		Assert.Equal((0f, 0f), (rotate.rotation.eulerAngles.y, rotate.rotation.eulerAngles.z));
	}
}
