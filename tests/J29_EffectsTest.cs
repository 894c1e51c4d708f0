using UnityEngine;
using Xunit;

public class J29_EffectsTest : HostTest
{
	[Fact]
	public void AutoRotateTurnsItsObjectOverASecond()
	{
		var go = new GameObject("fx");
		go.AddComponent<CFX2_AutoRotate>();
		EngineHost.Run(1f, 0.1f);
		Assert.InRange(go.transform.eulerAngles.y, 39f, 41f);
	}
}
