using UnityEngine;
using Xunit;

public class MenuTests : GameTest {
	[Fact]
	public void SteeringChoiceIsStoredAndMarkedOnTheNextVisit () {
		Load ("MainMenu");
		Do ("click menuManager.UseButtons");
		Assert.Equal ("buttons", PlayerPrefs.GetString ("ControlType"));
		Load ("MainMenu");
		Do ("wait 0.1");
		Assert.True (Shown ("ButtonSelected"));
		Assert.False (Shown ("TiltSelected"));
		Assert.False (Shown ("SteeringSelected"));
	}
}
