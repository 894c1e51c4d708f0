using UnityEngine;
using Xunit;

// J21: the skull box turns left, right, left under the player's swipes, then opens and frees its coin.
public class J21_BoxesTest : HostTest
{
	SkullBox box;
	Vector2 at;

	void BuildScene()
	{
		FirstPersonExterior.skullbox = false;
		Cutscenes.cutscene = false;
		var cam = new GameObject("Main Camera") { tag = "MainCamera" };
		cam.AddComponent<Camera>();
		cam.transform.position = new Vector3(0, 0, -5);
		var go = new GameObject("SkullBox");
		go.SetActive(false);
		go.AddComponent<Animation>();
		go.AddComponent<PuzzleElementController>().puzzleID = 121;
		box = go.AddComponent<SkullBox>();
		box.self = go.AddComponent<BoxCollider>();
		var coin = new GameObject("coin");
		coin.transform.position = new Vector3(3, 0, 0);
		box.coin = coin.AddComponent<BoxCollider>();
		box.coin.enabled = false;
		box.inventory = new GameObject("inventory"); box.inventory.SetActive(false);
		box.inventorypopup = new GameObject("inventorypopup"); box.inventorypopup.SetActive(false);
		go.SetActive(true);
		at = Camera.main.WorldToScreenPoint(Vector3.zero);
		EngineHost.Step();
	}

	void Swipe(float dx)
	{
		EngineHost.Press(at); EngineHost.Step();
		EngineHost.Drag(at + new Vector2(dx, 0)); EngineHost.Step();
		EngineHost.Release(at + new Vector2(dx, 0)); EngineHost.Step();
		EngineHost.Run(1.2f);
	}

	static bool Solved => Singleton<ProfileManager>.Instance.userProfile.SolvedPuzzleIdList.Contains(121);

	[Fact]
	public void SkullBoxOpensAfterLeftRightLeft()
	{
		BuildScene();
		Swipe(-80); Swipe(80); Swipe(-80);
		Assert.True(box.open);
		Assert.True(Solved);
		Assert.False(box.coin.enabled);	// only once the lid has opened
		EngineHost.Run(1.2f);
		Assert.True(box.coin.enabled);
		Assert.False(box.self.enabled);
	}

	[Fact]
	public void WrongTurnsDoNotOpenTheSkullBox()
	{
		BuildScene();
		Swipe(-80); Swipe(-80); Swipe(80);
		Assert.True(box.aclock && box.clock);
		Assert.False(box.bOpen || box.open || Solved || box.coin.enabled);
	}
}
