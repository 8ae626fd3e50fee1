/*
 * Drives the mode and level pickers by console commands and checks which scene loads, which button
 * sprite marks the selection, and how PlayerPrefs keys unlock levels. Each scene is loaded fresh
 * through Load, and waits give Start and any Invoke their frames, since scripts act only inside
 * frames.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ChoiceTests : GameTest {
	[Fact]
	public void ModeNextLoadsTheChosenModesScene () {
		Load ("ModeSelection");
		// Next is still disabled at this point, so clicking it has to leave the scene unchanged.
		Do ("click modesManager.Next");
		Assert.Equal ("ModeSelection", Application.loadedLevelName);
		Do ("click modesManager.TimeTrial");
		Assert.True (Obj ("Next").GetComponent<Button> ().interactable);
		Do ("click modesManager.Next");
		Assert.Equal ("levelSelectionTimeTrial", Application.loadedLevelName);
		Load ("ModeSelection");
		Do ("click modesManager.Career", "click modesManager.Next");
		Assert.Equal ("levelSelectionCareer", Application.loadedLevelName);
		Load ("ModeSelection");
		Do ("click modesManager.Practice", "click modesManager.Next");
		Assert.Equal ("practice", Application.loadedLevelName);
	}

	[Fact]
	public void CareerLevelsUnlockHighlightAndLoadAfterTheLoadingDialog () {
		Load ("levelSelectionCareer");
		Do ("wait 0.1");
		Assert.Equal ("selected", SpriteOf ("Level1"));
		Assert.True (Shown ("NextButton"));
		// NextLevel decides which career button starts selected, and a levelN key set to 1 unlocks
		// level N, as the steps below show.
		PlayerPrefs.SetString ("NextLevel", "level3");
		Load ("levelSelectionCareer");
		Do ("wait 0.1");
		Assert.Equal ("selected", SpriteOf ("Level3"));
		Assert.Equal ("UnSelected", SpriteOf ("Level1"));
		Do ("click levelSelection.SelectScene level2");
		Assert.Equal ("selected", SpriteOf ("Level2"));
		Assert.True (Shown ("LockedButton"));
		Assert.False (Shown ("NextButton"));
		PlayerPrefs.SetInt ("level2", 1);
		Do ("click levelSelection.SelectScene level2");
		Assert.False (Shown ("LockedButton"));
		Assert.True (Shown ("NextButton"));
		Do ("click levelSelection.DisplayLoading");
		Assert.True (Shown ("LoadingDialogue"));
		Assert.Contains ("AdsManager.ShowInterstitail", output.ToString ());
		// The load lands between 3.9 and 4.1 seconds after DisplayLoading: 234 frames leave the
		// picker loaded, and 12 more bring level2.
		Do ("wait 3.9");
		Assert.Equal ("levelSelectionCareer", Application.loadedLevelName);
		Do ("wait 0.2");
		Assert.Equal ("level2", Application.loadedLevelName);
	}

	[Fact]
	public void TimeTrialLevelsMapOntoTheButtonsAndLoad () {
		PlayerPrefs.SetString ("NextLevel", "level3");
		Load ("levelSelectionTimeTrial");
		Do ("wait 0.1");
		Assert.Equal ("selected", SpriteOf ("Level1"));
		Assert.True (Shown ("NextButton"));
		// Time-trial levels 9 to 16 sit on buttons Level1 to Level8, so level10 marks Level2.
		Do ("click levelSelectionTimeTrial.SelectScene level10");
		Assert.Equal ("selected", SpriteOf ("Level2"));
		Assert.True (Shown ("LockedButton"));
		PlayerPrefs.SetInt ("level10", 1);
		Do ("click levelSelectionTimeTrial.SelectScene level10");
		Assert.True (Shown ("NextButton"));
		Do ("click levelSelectionTimeTrial.SelectScene level9", "click levelSelectionTimeTrial.DisplayLoading", "wait 4.1");
		Assert.Equal ("level9", Application.loadedLevelName);
	}
}
