/*
 * Drives the store through Next, Previous, buy and goNext clicks, checking prices, stored cash,
 * ownership flags and the selected car. Cash starts at 50000 in both tests.
 */
using UnityEngine;
using Xunit;

public class StoreTests : GameTest {
	[Fact]
	public void BuyingACarThenDrivingIt () {
		Load ("Store");
		Do ("click StoreManager.Next");
		Assert.Equal ("$15000", TextOf ("Price"));
		Do ("click StoreManager.goNext");
		Assert.Equal ("Store", Application.loadedLevelName);
		Do ("click StoreManager.buy");
		// 50000 minus the 15000 price leaves 35000, and Car2 set to 1 marks the car as owned.
		Assert.Equal (35000, PlayerPrefs.GetInt ("cash"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Car2"));
		Do ("click StoreManager.Next", "click StoreManager.Next");
		Assert.Equal ("$78000", TextOf ("Price"));
		// 78000 exceeds the 35000 left, so buying only shows the notification, which hides after
		// about two seconds.
		Do ("click StoreManager.buy");
		Assert.True (Shown ("NotificationPanel"));
		Assert.Equal (35000, PlayerPrefs.GetInt ("cash"));
		Do ("wait 2.1");
		Assert.False (Shown ("NotificationPanel"));
		// Two Previous clicks return to the car bought above, so no buy button or price tag shows,
		// and goNext stores it as selected.
		Do ("click StoreManager.Previous", "click StoreManager.Previous");
		Assert.False (Shown ("BuyBtn"));
		Assert.False (Shown ("PriceTag"));
		Do ("click StoreManager.goNext");
		Assert.Equal ("ModeSelection", Application.loadedLevelName);
		Assert.Equal (1, PlayerPrefs.GetInt ("SelectedCar"));
	}

	[Fact]
	public void ACarOwnedFromAnEarlierVisitIsNotSoldAgain () {
		PlayerPrefs.SetInt ("Car2", 1);
		PlayerPrefs.SetInt ("Car4", 1);
		Load ("Store");
		// Next, Next, Previous lands on the car owned through Car2, so buy spends nothing.
		Do ("click StoreManager.Next", "click StoreManager.Next", "click StoreManager.Previous", "click StoreManager.buy");
		Assert.Equal (50000, PlayerPrefs.GetInt ("cash"));
		Do ("click StoreManager.Next", "click StoreManager.Next");
		Assert.False (Shown ("BuyBtn"));
	}
}
