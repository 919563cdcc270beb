using UnityEngine;
using Xunit;
using static Play;

public class LevelTests
{
	[Fact]
	public void Level1SendsTheFirstEnemyAtStep250()
	{
		Load("level1");
		Frames(249);
		Assert.Empty(Named("enemy4(Clone)"));
		Frames(1);
		var enemy = Named("enemy4(Clone)")[0].GetComponent<enemy4_s>();
		Assert.Equal((30f, 70f, 30), (enemy.speed_y, enemy.to_z, enemy.hp));
	}
}
