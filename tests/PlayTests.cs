/*
 * Checks movement, health, pickups, shooting and the zombie by driving the game with text commands
 * and reading the resulting scene. Each test starts with Play.InGame, which reboots the game,
 * saves a coin balance and enters the game scene. Further Game.Run calls then continue that same
 * run. Scene objects are found by name on every read, and the tests also inspect the printed
 * output and saved prefs.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Moving, health, pickups, shooting and the zombie.</summary>
public class PlayTests
{
    /// <summary>
    /// These lookups run again on every use, so after a restart or a second InGame they reach the
    /// newly built objects rather than stale ones.
    /// </summary>
    static Transform Player => GameObject.Find("Player").transform;
    static PlayerController Health => Play.Get<PlayerController>("Player");
    static ZombieMotor Zombie => Play.Get<ZombieMotor>("SA_Character");

    /// <summary>
    /// For example, π/2 radians becomes 90 degrees.
    /// </summary>
    static double Degrees(double radians) => radians * 180 / Math.PI;

    [Fact]
    public void JoysticksMoveAndTurnAndJumpWaitsForTheGround()
    {
        // One second at Vertical 1 must end near z = 5, so forward speed works out to about 5
        // units per second.
        Play.InGame(0, "axis Vertical 1", "wait 1", "axis Vertical 0");
        Assert.InRange(Player.position.z, 4.8f, 5.2f);
        Game.Run("axis MouseX 1");
        Game.Run("wait 1");
        Game.Run("axis MouseX 0");
        // Atan2 of the forward vector's x over its z gives the heading measured from +z. One
        // second of MouseX 1 must turn it to between 145 and 155 degrees.
        Assert.InRange(Degrees(Math.Atan2(Player.forward.x, Player.forward.z)), 145, 155);
        Game.Run("axis MouseY -2");
        Game.Run("wait 1");
        // Asin of the camera's forward y is its pitch, which must settle at -85 degrees within a
        // tenth after a second of MouseY -2.
        Assert.InRange(Degrees(Math.Asin(Play.Get<PlayerShoot>("Player").cam.transform.forward.y)), -85.1, -84.9);
        Game.Run("press Jump");
        Game.Run("wait 0.1");
        Assert.True(Player.position.y > 1.2f);
        // A second jump pressed in mid-air must not add lift, so upward velocity stays below 3.
        Game.Run("press Jump");
        Assert.True(Play.Get<Rigidbody>("Player").velocity.y < 3);
        Game.Run("wait 1");
        // After a second the player rests at height 1 to two decimals. Only then does another
        // press lift it above 1.2 again.
        Assert.Equal(1, Player.position.y, 2);
        Game.Run("press Jump");
        Game.Run("wait 0.1");
        Assert.True(Player.position.y > 1.2f);
    }

    [Fact]
    public void TheZombieHurtsAndTheSecondHitKills()
    {
        // Four seconds of walking reach the zombie once. One touch takes 50 of 100 health, so the
        // bar shows 0.5.
        Play.InGame(0, "axis Vertical 1", "wait 4", "axis Vertical 0");
        Assert.Equal(50, Health.CurrentHealth);
        Assert.Equal(0.5f, Play.Get<Slider>("HealthBar").value);
        // The fresh boot restores full health, so both touches in TwoHits are needed to bring
        // health to 0.
        string output = Play.InGame(0, Play.TwoHits);
        Assert.Equal(0, Health.CurrentHealth);
        Assert.Contains("Interstitial ad shown", output);
        Assert.Contains("Öldünüz", output);
        Assert.Equal(0, Time.timeScale);
        Assert.Null(GameObject.Find("GameButtons"));
        string survived = Play.Get<Text>("SurvivalTime").text;
        Assert.Equal("4 Sec", survived);
        // Death sets timeScale to 0, so a second of walking back must leave the position and the
        // survival text unchanged.
        Vector3 at = Player.position;
        Game.Run("axis Vertical -1");
        Game.Run("wait 1");
        Assert.Equal(at, Player.position);
        Assert.Equal(survived, Play.Get<Text>("SurvivalTime").text);
        // The Vertical -1 axis is still held, so once Restart brings time back, the player moves
        // behind z = 0 within 0.1 s.
        Game.Run("tap RestartBtn");
        Game.Run("wait 0.1");
        Assert.Equal(1, Time.timeScale);
        Assert.Null(GameObject.Find("DeathMenu"));
        Assert.True(Player.position.z < -0.05f);
    }

    [Fact]
    public void PickupsPayAndFaceThePlayer()
    {
        Play.InGame(0, "wait 0.02");
        // A forward x near 1 after one frame shows the money pickup has turned toward the player.
        Assert.Equal(1, GameObject.Find("moneyPickup").transform.forward.x, 2);
        // Buying the M4A1 for 2500 leaves 0 coins. The route then collects both pickups, so money
        // adds 100 and ammo adds 32 to the M4A1's 35, giving 67.
        string output = Play.InGame(2500, "tap M4A1_btn", "axis Horizontal -1", "wait 0.5", "axis Horizontal 0", "axis Vertical -1", "wait 0.1", "axis Horizontal 1", "wait 0.5", "axis Horizontal 0", "wait 0.2");
        Assert.Equal(100, Play.Pref("coinsPlayer"));
        Assert.Equal(67, Play.Get<PlayerShoot>("Player").currentWeapon.ammo);
        Assert.Contains("Green(Clone) plays", output);
        Assert.Contains("Yellow(Clone) plays", output);
        Assert.Null(GameObject.Find("moneyPickup"));
        Assert.Null(GameObject.Find("ammoPickup"));
    }

    [Fact]
    public void HealthPickupHealsOnlyBelowAHundredAndIsUsedUpAnyway()
    {
        // Taking the health pickup at full health leaves health at 100, yet the pickup is still
        // consumed and its effect plays.
        string output = Play.InGame(0, "axis Horizontal 1", "wait 0.5");
        Assert.Equal(100, Health.CurrentHealth);
        Assert.Null(GameObject.Find("healthPickup"));
        Assert.Contains("Blue(Clone) plays", output);
        // One zombie touch leaves 50, then the pickup brings health to 80, so it heals 30.
        Play.InGame(0, "axis Vertical 1", "wait 4", "axis Vertical -1", "wait 3.7", "axis Vertical 0", "axis Horizontal 1", "wait 0.6");
        Assert.Equal(80, Health.CurrentHealth);
    }

    [Fact]
    public void SemiAutomaticFiresOncePerPressAutomaticWhileHeld()
    {
        // Holding Fire for half a second with the semi-automatic pistol fires one round: ammo
        // drops from 11 to 10 and the zombie reads 65.
        string output = Play.InGame(2500, "tap Pistol_btn", "press Fire", "wait 0.5", "release Fire");
        var weapon = Play.Get<PlayerShoot>("Player").currentWeapon;
        Assert.Equal(10, weapon.ammo);
        Assert.Contains("Player plays PİSTOLSOUND", output);
        Assert.Contains("MuzzleFlashForPistol plays", output);
        Assert.Contains("hitEffect(Clone) plays", output);
        Assert.Equal(65, Zombie.Zombicanı);
        // At fire rate 8, one second of held fire spends 8 or 9 of the M4A1's 35 rounds, leaving
        // 27 or 26. The extra half second lets the text settle at 26.
        output = Play.InGame(2500, "tap Pistol_btn", "tap M4A1_btn", "press Fire", "wait 1", "release Fire", "wait 0.5");
        weapon = Play.Get<PlayerShoot>("Player").currentWeapon;
        Assert.InRange(weapon.ammo, 26, 27);
        Assert.Equal("26", Play.Get<Text>("Ammo").text);
        Assert.DoesNotContain("PİSTOLSOUND", output);
        // Switching to the pistol while Fire is still held must not fire it, so its ammo stays 11.
        foreach (string command in new[] { "press Fire", "tap Pistol_btn", "release Fire", "wait 1" })
        {
            Game.Run(command);
        }
        Assert.Equal(11, Play.Get<PlayerShoot>("Player").currentWeapon.ammo);
    }

    [Fact]
    public void AKillPaysAndLeavesNothingToHitAndNoAmmoFiresNothing()
    {
        // Twelve press-and-release pairs with 11 pistol rounds give 11 SHOOT lines; the twelfth
        // press fires nothing. Only three shots land, because the kill removes the zombie's
        // collider, and the kill pays 50 coins.
        string[] presses = Enumerable.Repeat(new[] { "press Fire", "release Fire" }, 12).SelectMany(c => c).ToArray();
        string output = Play.InGame(0, new[] { "tap Pistol_btn" }.Concat(presses).ToArray());
        Assert.Equal(50, Play.Pref("coinsPlayer"));
        Assert.Contains("ZombideathParticle(Clone) plays", output);
        Assert.Null(Zombie.GetComponent<Collider>());
        Assert.Equal(100, Zombie.Zombicanı);
        Assert.Equal(11, output.Split("SHOOT").Length - 1);
        Assert.Equal(3, output.Split("Ben vuruyorum").Length - 1);
        Assert.Equal(3, output.Split("hitEffect(Clone) plays").Length - 1);
    }

    [Fact]
    public void TheZombieChasesOnlyWithinTwentyUnits()
    {
        // At the start the zombie stands at z = 25, silent and not walking.
        Play.InGame(0, "wait 0.5");
        var sound = Zombie.GetComponent<AudioSource>();
        Assert.Equal((25f, 0f), (Zombie.transform.position.z, sound.volume));
        Assert.False(Zombie.GetComponent<Animator>().GetBool("Zombiyürüme"));
        // About 1.2 s at 5 units per second brings the player near z = 6, within twenty units. In
        // the next second the zombie walks 2 units toward the player at volume 0.1.
        Game.Run("axis Vertical 1");
        Game.Run("wait 1.2");
        Game.Run("axis Vertical 0");
        float start = Zombie.transform.position.z;
        Game.Run("wait 1");
        Assert.True(Zombie.GetComponent<Animator>().GetBool("Zombiyürüme"));
        Assert.Equal(0.1f, sound.volume);
        Assert.Equal(start - 2, Zombie.transform.position.z, 1);
        // Three seconds of backing away put the player out of range again, so walking and sound
        // stop.
        Game.Run("axis Vertical -1");
        Game.Run("wait 3");
        Assert.False(Zombie.GetComponent<Animator>().GetBool("Zombiyürüme"));
        Assert.Equal(0f, sound.volume);
    }

    [Fact]
    public void TheZombieBleedsWhereItTouchesThePlayer()
    {
        Play.InGame(0, "axis Vertical 1");
        // Steps 0.02 s at a time until the first touch lowers health, so the blood effect is
        // checked right where it spawned, within one unit of the zombie.
        while (Health.CurrentHealth == 100)
        {
            Game.Run("wait 0.02");
        }
        Assert.Equal(0, Vector3.Distance(GameObject.Find("kanefekti(Clone)").transform.position, Zombie.transform.position), 1);
    }
}
