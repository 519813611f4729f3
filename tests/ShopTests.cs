/*
 * Tests of the shop scene, reached through Shop, which seeds cash, loads the menu and clicks
 * upgrades: labels for levels and prices, buying upgrades, power-ups and modules, refusals for too
 * little cash or a missing shield module, and tab switching.
 */
using UnityEngine;
using Xunit;

/// <summary>Scene "upgrades": the shop.</summary>
public class ShopTests : Game
{
	static void Shop(int cash)
	{
		PlayerPrefs.SetInt("cash", cash);
		Load();
		Do("click upgrades");
		Wait(1);
	}

	[Fact]
	public void The_shop_shows_cash_levels_effects_and_prices()
	{
		PlayerPrefs.SetInt("immune_level", 3);
		PlayerPrefs.SetInt("rebirth_level", 10);
		PlayerPrefs.SetInt("shield_count", 2);
		Shop(25000);
		Assert.Equal("25000 V$", Do("show header"));
		// Level 3 shows as slider 0.3 and 30%, and the next level costs 10000 × (3 + 1) = 40000;
		// level 10 shows Max lvl.
		Assert.Equal("slider 0.3", Do("show immune_bar"));
		Assert.Equal("Duration increased by 30%", Do("show immune_info"));
		Assert.Equal("40000$", Do("show immune_cost"));
		Assert.Equal("Increased chance for respawn by 10%", Do("show rebirth_info"));
		Assert.Equal("Max lvl", Do("show rebirth_cost"));
		Assert.Equal("2", Do("show shield_count"));
	}

	[Theory]
	[InlineData("accel", "accel_level", "accel_cost")]
	[InlineData("points", "points_level", "bonus_cost")]
	[InlineData("spawn", "freq_level", "rate_cost")]
	[InlineData("slowmo", "slowmo_level", "slowmo_cost")]
	[InlineData("immune", "immune_level", "immune_cost")]
	[InlineData("event_f", "event_f_level", "event_f_cost")]
	[InlineData("event_b", "event_b_level", "event_b_cost")]
	[InlineData("rebirth", "rebirth_level", "rebirth_cost")]
	public void An_upgrade_costs_10000_a_level_up_to_level_10(string button, string key, string costLabel)
	{
		PlayerPrefs.SetInt(key, 1);
		// Set because the rebirth upgrade is refused without the shield module.
		PlayerPrefs.SetInt("shield_module", 1);
		Shop(25000);
		Do("click " + button);
		// From level 1 the step to level 2 costs 20000, leaving 5000, and level 3 is then priced
		// at 30000.
		Assert.Equal(2, Pref(key));
		Assert.Equal(5000, Pref("cash"));
		Assert.Equal("30000$", Do("show " + costLabel));
		Assert.Equal("5000 V$", Do("show header"));
		PlayerPrefs.SetInt(key, 10);
		PlayerPrefs.SetInt("cash", 1000000);
		// At level 10 a click changes neither the level nor the cash.
		Do("click " + button);
		Assert.Equal(10, Pref(key));
		Assert.Equal(1000000, Pref("cash"));
	}

	[Fact]
	public void Too_little_cash_buys_nothing_and_says_so()
	{
		Shop(9999);
		Do("click accel");
		Assert.Equal(0, Pref("accel_level"));
		Assert.Equal(9999, Pref("cash"));
		// 9999 is one short of the 10000 first level; the three labels spell out the refusal for
		// about 1.5 s and then revert.
		Assert.Equal("not enough money", Do("show label_1") + " " + Do("show label_2") + " " + Do("show label_3"));
		Wait(1.5f);
		Assert.Equal("upgrade", Do("show label_1"));
		Do("click power_upper_shield");
		Do("click modulePurchase_trail");
		Assert.Equal(0, Pref("shield_count"));
		Assert.Equal(0, Pref("trail_module"));
		Assert.Equal(9999, Pref("cash"));
	}

	[Fact]
	public void Rebirth_needs_the_shield_module()
	{
		Shop(50000);
		Do("click rebirth");
		Wait(0.1f);
		Assert.Equal(0, Pref("rebirth_level"));
		Assert.Equal(50000, Pref("cash"));
		Assert.True(Shown("shield_module_not_panel"));
	}

	[Fact]
	public void Power_ups_stack_and_modules_are_bought_once()
	{
		Shop(100000);
		Do("click power_upper_headstart");
		Do("click power_upper_headstart2");
		Do("click power_upper_shield");
		Assert.Equal(new[] { 1, 1, 1 }, new[] { Pref("headstart_count"), Pref("headstart2_count"), Pref("shield_count") });
		// Each power-up costs 10000, so three of them leave 70000.
		Assert.Equal(70000, Pref("cash"));
		Assert.Equal("1", Do("show headstart_count"));
		Do("click modulePurchase_shield");
		Do("click modulePurchase_shield");
		Assert.Equal(1, Pref("shield_module"));
		// The shield module costs 50000, and a second click charges nothing.
		Assert.Equal(20000, Pref("cash"));
		Wait(2.1f);
		Assert.Equal(0.5f, Get<UISprite>("shield_shadow").alpha, 3);
		// At 99 headstarts a further purchase is refused.
		PlayerPrefs.SetInt("headstart_count", 99);
		Do("click power_upper_headstart");
		Assert.Equal(99, Pref("headstart_count"));
		Assert.Equal(20000, Pref("cash"));
	}

	[Fact]
	public void Tabs_switch_the_shop_panels()
	{
		Shop(0);
		Assert.True(Shown("upgrades_panel"));
		Do("click state_button_2");
		Wait(0.3f);
		Assert.True(Shown("power_ups"));
		Assert.False(Shown("upgrades_panel"));
		// The power-ups tab places the stripes at y 100.
		Assert.Equal(100, GameObject.Find("stripes").transform.localPosition.y);
		Do("click state_button_3");
		Wait(0.3f);
		Assert.True(Shown("modules"));
		Assert.False(Shown("power_ups"));
		// Clicking the tab that is already active keeps its panel shown.
		Do("click state_button_3");
		Wait(0.3f);
		Assert.True(Shown("modules"));
	}
}
