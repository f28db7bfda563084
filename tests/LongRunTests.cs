/*
 * Plays a long session with the surface textures, the explosion's tile order, the fall and the
 * reset after it checked.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class LongRunTests : GameTest
{
	[Fact]
	public void SurfaceStepsEachMinuteExplodesAt540AndResetsAt600()
	{
		string output = Run("tap BtStart\nwait 61\nshow\nwait 420\nshow\nwait 58");
		Assert.Contains("WanpopoSurface y 0 texture Surface1 ", output);
		Assert.Contains("WanpopoSurface y 0 texture Surface8 ", output);

		MainCtr mainCtr = GameCtr.GetComponent<MainCtr>();
		Material explosion = mainCtr.ExplodeItaObj.renderer.material;
		List<Vector2> tiles = new List<Vector2>();
		// Frames are stepped one at a time to catch each offset. Only offsets while the explosion
		// sits above 0 are kept, with repeats collapsed.
		for (int frame = 0; frame < 120; frame++)
		{
			Player.Frame();
			Vector2 offset = explosion.mainTextureOffset;
			if (mainCtr.ExplodeItaObj.transform.localPosition.y > 0 && (tiles.Count == 0 || !tiles[tiles.Count - 1].Equals(offset)))
			{
				tiles.Add(offset);
			}
		}
		// Ten tiles: x steps by 0.2 along a row, and the row at y 0.5 comes first.
		Assert.Equal(new[] { 0f, 0.2f, 0.4f, 0.6f, 0.8f, 0f, 0.2f, 0.4f, 0.6f, 0.8f }, tiles.ConvertAll(t => t.x));
		Assert.Equal(new[] { 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0f, 0f, 0f, 0f, 0f }, tiles.ConvertAll(t => t.y));
		// Afterwards the explosion is back at -10, where Program placed it.
		Assert.Equal(-10f, mainCtr.ExplodeItaObj.transform.localPosition.y);
		Assert.Contains("Wanpopo y 0 playing Down ", More("show"));

		output = More("wait 60\nshow");
		Assert.Contains("WanpopoSurface y 0 texture Surface0 ", output);
		Assert.Contains("sound Step", output);
	}
}
