/*
 * Checks two jobs the engine drives: the selection screen's next button opens the loading scene,
 * which then loads the build index it was handed, and a dragged shampoo follows the pointer until
 * its drag is removed.
 */
using UnityEngine;
using solberel_namespace;
using Xunit;

public class EngineJobsTests
{
	[Fact]
	public void NextButtonHandsItsNumberToTheLoadingScene()
	{
		Scenes.Fresh();
		Screens.Selection().next_Btn();
		Scenes.Run(0);
		Assert.Equal("LoadingScene", Scenes.Active.name);

		Screens.Make<LoadingScene>("Loading");
		Scenes.Run(0);
		Assert.Equal(5, Scenes.Active.buildIndex);
	}

	[Fact]
	public void ShampooFollowsThePointerUntilItsDragIsDestroyed()
	{
		Scenes.Fresh();
		Screens.MainCamera();
		Screens.Obj("bg");
		Screens.Obj("shampoo_lid");
		Screens.Particles("part");
		GameObject shampoo = Screens.Tk("shampoo", null, "", true).gameObject;
		shampoo.transform.position = new Vector3(1, 1, 3);
		Screens.Make<Scene3>("Scene3").onshampoo();

		Input.mousePosition = new Vector3(100, 200, 0);
		shampoo.SendMessage("OnMouseDrag");
		Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		// Dragging keeps the shampoo's own z of 3 and takes only x and y from the pointer's world
		// point.
		Assert.Equal(new Vector3(point.x, point.y, 3), shampoo.transform.position);

		SolbeRel.DestroyDrag(shampoo);
		Input.mousePosition = new Vector3(900, 50, 0);
		shampoo.SendMessage("OnMouseDrag");
		Assert.Equal(new Vector3(point.x, point.y, 3), shampoo.transform.position);
	}
}
