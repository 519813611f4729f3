using UnityEngine;
using Xunit;

public class RunTests : Game
{
	[Fact]
	public void A_run_flies_and_crashes_into_the_tables()
	{
		var ms = Fly();
		Assert.Equal(1, ms.playing);
		Do("tilt 0.1 0 -1");
		Wait(30);
		Assert.Equal(0, ms.playing);
		Assert.Equal(ms.distance.ToString("f1"), Do("show and_flew"));
	}
}
