/*
 * Tests for visual effects: an auto-rotating object, the light-shaft generator with and without a
 * material, the screen fader's fade-out and fade-in callbacks, the red hurt overlay timing, and
 * the oblique near clip plane. Each test builds its object, runs the host for a set time and
 * checks the resulting transforms, texture scales, callback counts, logged errors or projected
 * depths.
 */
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
		// After one second the y angle is about 40, so the object turns at roughly 40 degrees per
		// second.
		Assert.InRange(go.transform.eulerAngles.y, 39f, 41f);
	}

	static LightShaftGenerator Shafts(bool material)
	{
		var shaft = new GameObject("Shaft"); shaft.SetActive(false);
		shaft.AddComponent<MeshRenderer>();
		EngineHost.MakePrefab(shaft);
		var go = new GameObject("LightShafts"); go.SetActive(false);
		var g = go.AddComponent<LightShaftGenerator>();
		// A 2 by 2 grid gives the four shafts counted below, and 10 is the length of a shaft that
		// hits nothing.
		g.LightShaftMesh = shaft; g.ShaftRowX = 2; g.ShaftRowY = 2; g.MaxCastDistance = 10;
		if (material) g.LightShaftMaterial = new Material((Shader)null);
		go.SetActive(true);
		return g;
	}

	[Fact]
	public void LightShaftsAreBuiltAndStretchToTheWallInFront()
	{
		var wall = new GameObject("Wall"); wall.transform.position = new Vector3(0, 0, 3);
		wall.transform.localScale = new Vector3(1, 20, 1);
		wall.AddComponent<BoxCollider>();
		LightShaftGenerator g = Shafts(true);
		EngineHost.Run(0.1f); // the tiling follows the length a frame later
		Transform group = g.transform.Find("NewShaft");
		Assert.Equal(4, group.childCount);
		foreach (Transform s in group)
		{
			Assert.NotNull(s.GetComponent<LightShaftScaling>());
			// The wall's box is centred at z=3 and is one unit deep, so its front face is at
			// z=2.5. A shaft that hits it is 2.5 long, and one that misses runs the full
			// MaxCastDistance of 10.
			float expect = s.position.x < 0.5f ? 2.5f : 10f; // the wall is one unit wide at x=0
			Assert.Equal(expect, s.localScale.z, 3);
			Assert.Equal(0.65f, s.localScale.x, 3);
			// The texture's y tiling is the length divided by ShaftFalloff, so a 2.5 shaft tiles a
			// quarter as much as a 10 shaft.
			Assert.Equal(expect / g.ShaftFalloff, s.renderer.material.GetTextureScale("_MainTex").y, 2);
		}
	}

	[Fact]
	public void LightShaftsWithoutAMaterialReportItAndBuildNothing()
	{
		LightShaftGenerator g = Shafts(false);
		EngineHost.Step();
		Assert.Equal(0, g.transform.childCount);
		// A missing material is only reported through the error log; the test does not expect an
		// exception.
		Assert.Contains(EngineHost.Errors, e => e.Contains("No LightShaftMaterial"));
	}

	[Fact]
	public void ScreenFaderClosesToBlackThenCallsBackAndOpensClear()
	{
		var go = new GameObject("Fader") { tag = "ScreenFaderTag" }; go.SetActive(false);
		go.AddComponent<GUITexture>(); go.AddComponent<ScreenFader>();
		go.SetActive(true);
		ScreenFader f = ScreenFader.GetInstance();
		int done = 0;
		// The done counter shows whether each fade calls back exactly once, and only after it
		// finishes.
		f.CloseSceneWithBlack(() => done++);
		EngineHost.Step();
		Assert.True(go.guiTexture.enabled);
		Assert.Equal(0, done);
		EngineHost.Run(5f);
		Assert.Equal(1, done);
		// Closing ends with the overlay nearly opaque, and opening afterwards disables the texture
		// again.
		Assert.True(go.guiTexture.color.a >= 0.95f);
		f.OpenScene(() => done++);
		EngineHost.Run(5f);
		Assert.Equal(2, done);
		Assert.False(go.guiTexture.enabled);
	}

	[Fact]
	public void HurtOverlayFadesOutAfterAboutThreeSeconds()
	{
		var go = new GameObject("Hurt");
		go.AddComponent<HurtRedDecal>();
		// The overlay is driven by statics: it is still showing at 2.5 s and gone by 3.5 s.
		HurtRedDecal.playerhurt = true; HurtRedDecal.opacity = 0.75f;
		try
		{
			EngineHost.Run(2.5f);
			Assert.True(HurtRedDecal.playerhurt);
			EngineHost.Run(1f);
			Assert.False(HurtRedDecal.playerhurt);
		}
		finally { GUI.color = Color.white; HurtRedDecal.playerhurt = false; }
	}

	// Before each render the camera's near plane becomes the water plane (ObliqueNear): what lies above it is clipped, what lies below is not.
	[Fact]
	public void ObliqueNearClipsAboveTheWaterPlaneEachFrame()
	{
		var go = new GameObject("ReflectionCam"); go.SetActive(false);
		var cam = go.AddComponent<Camera>();
		go.AddComponent<ObliqueNear>().plane = new GameObject("Water").transform;
		go.transform.position = new Vector3(0, -1, 0);
		go.SetActive(true);
		EngineHost.Run(0.1f);
		System.Func<Vector3, float> depth = p =>
		{
			Vector3 v = cam.worldToCameraMatrix.MultiplyPoint(p);
			Vector4 c = cam.projectionMatrix * new Vector4(v.x, v.y, v.z, 1);
			// This divides clip z by w to give normalized depth, where -1 lies on the near plane.
			// A point at y=1 comes out below -1 and is clipped. A point at y=-2 falls inside the
			// range. A point at y=0, on the water plane, sits exactly at -1.
			return c.z / c.w;
		};
		Assert.True(depth(new Vector3(0, 1, 5)) < -1f);
		Assert.InRange(depth(new Vector3(0, -2, 5)), -1f, 1f);
		Assert.Equal(-1f, depth(new Vector3(3, 0, 8)), 3);
	}
}
