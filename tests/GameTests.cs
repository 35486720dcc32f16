/*
 * xUnit tests that drive the game only through Program.Open and Program.Run, then check the
 * returned screen text, objects in Engine.scene, Time and PlayerPrefs. Open reloads the menu and
 * so clears the scene, but Time.time keeps counting across tests, and PlayerPrefs lives in a file
 * that outlasts a test. The helpers find objects as the game does: by tag for active scene
 * objects, by name prefix for the newest clone. Waits are whole frames of 1/60 s, so wait 0.01
 * rounds 0.6 up to one frame and wait 1 plays sixty.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game as the example does, sets the PlayerPrefs keys it relies on, and drives
// the scenes with the example's typed commands.
public class GameTests
{
    static GameObject Tagged(string tag)
    {
        return GameObject.FindGameObjectWithTag(tag);
    }

    /// <summary>
    /// Clones are appended as they spawn, so the last match is the newest; Last throws when nothing
    /// matches, which fails the test instead of returning null as Program's lookup does.
    /// </summary>
    static GameObject Newest(string name)
    {
        return Engine.scene.Last(o => o.name.StartsWith(name));
    }

    static GameObject NewestObstacle()
    {
        // Prefabs are kept out of Engine.scene, so only spawned obstacle clones can match.
        return Engine.scene.Last(o => o.GetComponent<obstacle>() != null);
    }

    static int Puntos()
    {
        // After a run ends the label is empty and int.Parse would throw, so this is read only
        // while a run is going.
        return int.Parse(Newest("Puntos").GetComponent<Text>().text);
    }

    // Opens the menu and loads the run, with the scene's first frame played.
    static string OpenRun()
    {
        Program.Open();
        return Program.Run("press AJugar");
    }

    [Fact]
    public void MenuOpensScrollingWithTheRecord()
    {
        // Stored before Open so the menu's first frame can show it as HighScore.
        PlayerPrefs.SetInt("record", 42);
        Assert.Contains("HighScore: \"42\"", Program.Open());
        Assert.Contains("FondoCerca: offset (0.01, 0)", Program.Run("wait 1"));
    }

    [Fact]
    public void MenuButtonsLoadTheirScenes()
    {
        Program.Open();
        Assert.StartsWith("scene 1", Program.Run("press AJugar"));
        Program.Open();
        foreach (string button in new[] { "AmenuMedallero 2", "AmenuEggs 3", "AVampi 4" })
        {
            string[] b = button.Split(' ');
            Assert.StartsWith("scene " + b[1], Program.Run("press " + b[0]));
            Assert.StartsWith("scene 0", Program.Run("press AmenuPrincipal"));
        }
        Program.Run("press AmenuMedallero");
        Assert.StartsWith("scene 1", Program.Run("press AJugar"));
    }

    [Fact]
    public void TheMenuPreparesTheAdThatTheRunShows()
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        // Debug.Log writes to Console, so the log is captured here; the finally restores the real
        // console even when an assertion fails.
        Console.SetOut(log);
        try
        {
            OpenRun();
            Assert.Contains("Interstitial shown", log.ToString());
            Program.Run("press Areload");
            // The interstitial manager is one static instance and showing an ad clears it, so the
            // reload's second show finds none ready and logs that as its last line.
            Assert.EndsWith("none is ready" + Environment.NewLine, log.ToString());
        }
        finally
        {
            Console.SetOut(console);
        }
    }

    [Fact]
    public void TheFirstClickStartsTheRunOnce()
    {
        OpenRun();
        // Screen lists texts, images, animator state, playing sounds, then renderers, so the
        // animator's pWalk comes before the playing auFondo.
        Assert.Contains("Player: pWalk, auFondo", Program.Run("click"));
        Assert.Contains("FondoCerca: offset (0.042, 0)", Program.Run("wait 2.1"));
        Assert.True(Puntos() > 0);
        Assert.Contains(Engine.scene, o => o.GetComponent<obstacle>() != null);
        // A second click does not restart the scroll from zero.
        Assert.Contains("FondoCerca: offset (0.042, 0)", Program.Run("click"));
    }

    [Fact]
    public void PlayerJumpsDucksAndFallsAtMostMaxFallSpeed()
    {
        OpenRun();
        GameObject player = Tagged("Player");
        Rigidbody2D body = player.GetComponent<Rigidbody2D>();
        Vector3 duck = player.transform.position;
        Vector3 up = new Vector3(0, 1, 0);

        // Before the run, a swipe only cancels vertical speed.
        body.velocity = new Vector2(0, 5);
        // velocity is set by hand because nothing simulates physics; a swipe is one touch moving
        // by (0, -10).
        Assert.DoesNotContain("agachado", Program.Run("swipe"));
        Assert.Equal(0, body.velocity.y);

        // A tap is a touch that begins and also a mouse press; the player stands on Suelo, so it
        // jumps at vertical speed 13.
        Assert.Contains("auJump", Program.Run("tap"));
        Assert.Equal(13, body.velocity.y);

        // Off the ground, the ground check does not allow a second jump, and a fall is capped.
        player.transform.position = duck + up;
        body.velocity = new Vector2(0, 5);
        Program.Run("tap");
        Assert.Equal(5, body.velocity.y);
        body.velocity = new Vector2(0, -14);
        // One frame is enough for a fall at -14 to be clamped to the scene's maxFallSpeed of -10.
        Program.Run("wait 0.01");
        Assert.Equal(-10, body.velocity.y);

        // Back on Suelo the next tap jumps; a swipe down ducks 80% of the way.
        player.transform.position = duck;
        Program.Run("tap");
        Assert.Equal(13, body.velocity.y);
        player.transform.position = duck + up;
        Assert.Contains("Player: agachado", Program.Run("swipe"));
        Assert.Equal(0, body.velocity.y);
        // From one unit up, ducking 80% of the way leaves 1 - 0.8 = 0.2 above the spawn height,
        // checked to four decimals.
        Assert.Equal(duck.y + 0.2f, player.transform.position.y, 4);
    }

    [Fact]
    public void PuntosIsThePerFramePointsTimesTheBonus()
    {
        OpenRun();
        Program.Run("click");
        Program.Run("wait 30");
        // 30 s is 1800 frames; 72 here and 96 at 40 s both fit 2.4 points a second before any
        // bonus.
        Assert.Equal(72, Puntos());
        // Past 87 points moveTerreno sends the bonus 1.2: 96 points show 115.
        Program.Run("wait 10");
        Assert.Equal(115, Puntos());
    }

    [Fact]
    public void TerrainMovesWrapsAndSpeedsUp()
    {
        OpenRun();
        // FindGameObjectWithTag returns the first Mapa, the piece that starts at x 0.
        Transform mapa = Tagged("Mapa").transform;
        Program.Run("click");
        Program.Run("wait 1");
        // One second after the click the piece is near -3, a speed of 3 units a second.
        Assert.Equal(-3, mapa.position.x, 1);
        Program.Run("wait 10.5");
        // After 11.5 s at that speed it would be at -34.5; it has wrapped once, forward by 67.2.
        Assert.Equal(-34.5f + 67.2f, mapa.position.x, 1);
        Program.Run("wait 28");
        float x = mapa.position.x;
        Program.Run("wait 0.01");
        // By now the speed has risen to 3.4 units a second, so one frame moves the piece by -3.4 /
        // 60.
        Assert.Equal(-3.4f / 60, mapa.position.x - x, 4);
    }

    [Fact]
    public void SpawnersPlaceObstaclesFruitAndEggsAtThemselves()
    {
        OpenRun();
        // Reseeding after the run scene is built fixes the later Range draws, so the spawned
        // sequence below repeats on every run.
        UnityEngine.Random.InitState(69);
        Program.Run("click");
        Assert.Contains("clones: vampi(Clone), muro1(Clone), sandia(Clone), vampi(Clone), e7(Clone)", Program.Run("wait 8.2"));
        // Each clone appears at its spawner's position, the spawners standing at x 12 with heights
        // -1, 1 and 2.
        Assert.Equal(Tagged("Clones").transform.position, Newest("muro1").transform.position);
        Assert.Equal(Tagged("ClonesF").transform.position, Newest("sandia").transform.position);
        Assert.Equal(Tagged("ClonesH").transform.position, Newest("e7").transform.position);
    }

    [Fact]
    public void ATouchedFruitAddsItsValueOnce()
    {
        OpenRun();
        UnityEngine.Random.InitState(69);
        Program.Run("click");
        Program.Run("wait 5.1");
        int before = Puntos();
        string screen = Program.Run("hit sandia");
        // The hit also runs one frame, which may add a point of its own to the fruit's value.
        Assert.InRange(Puntos() - before, 50, 51);
        Assert.Contains("auFruit", screen);
        // Destroy with no delay takes effect at the end of that same frame, so the screen already
        // lacks the clone.
        Assert.DoesNotContain("sandia(Clone)", screen);
        before = Puntos();
        Program.Run("wait 0.01");
        // The fruit is gone, so the next frame adds only its usual point, not the value again.
        Assert.InRange(Puntos() - before, 0, 1);
    }

    [Fact]
    public void ATouchedEggIsSavedAndShownInTheGallery()
    {
        // Starting at 0 means the 7 read below can only come from this touch.
        PlayerPrefs.SetInt("egg7", 0);
        OpenRun();
        UnityEngine.Random.InitState(69);
        Program.Run("click");
        Program.Run("wait 8.2");
        string screen = Program.Run("hit e7");
        Assert.Contains("auEggs", screen);
        Assert.DoesNotContain("e7(Clone)", screen);
        Assert.Equal(7, PlayerPrefs.GetInt("egg7"));
        Program.Run("press AmenuPrincipal");
        Assert.Contains("Egg7: egg7", Program.Run("press AmenuEggs"));
    }

    [Fact]
    public void AnObstacleRidesTheMapaItTouchesAndGoesAfter15s()
    {
        OpenRun();
        Program.Run("click");
        Program.Run("wait 2.1");
        GameObject clone = NewestObstacle();
        Program.Run("hit " + clone.name + " Mapa");
        // Program's hit takes the last object whose name starts with Mapa, so this is the same
        // piece the clone touched.
        Transform mapa = Newest("Mapa").transform;
        Assert.Same(mapa, clone.transform.parent);
        float offset = clone.transform.position.x - mapa.position.x;
        // 14.8 s after the touch (plus the hit's frame) the clone remains and has kept its offset;
        // 0.2 s more passes 15 s and it is gone.
        Program.Run("wait 14.8");
        Assert.Contains(clone, Engine.scene);
        Assert.Equal(offset, clone.transform.position.x - mapa.position.x, 3);
        Program.Run("wait 0.2");
        Assert.DoesNotContain(clone, Engine.scene);
    }

    [Fact]
    public void AnObstacleThatTouchesThePlayerEndsTheRun()
    {
        // With the record at 0 any score is a new one; medalla1 is cleared so the 1 read below
        // comes from this run.
        PlayerPrefs.SetInt("record", 0);
        PlayerPrefs.SetInt("medalla1", 0);
        OpenRun();
        Program.Run("click");
        Program.Run("wait 40");
        int record = Puntos();
        string screen = Program.Run("hit " + NewestObstacle().name);
        Assert.Contains("timeScale 0", screen);
        Assert.Contains("ventanaRecord: \"" + record + "\"", screen);
        Assert.Contains("newRecord: newRecord", screen);
        Assert.Contains("Puntos: \"\"", screen);
        Assert.Equal(record, PlayerPrefs.GetInt("record"));
        Assert.Equal(1, PlayerPrefs.GetInt("medalla1"));

        // A lower score leaves the record and shows no new one.
        Program.Run("press Areload");
        Program.Run("click");
        Program.Run("wait 3");
        int score = Puntos();
        screen = Program.Run("hit " + NewestObstacle().name);
        Assert.Contains("ventanaRecord: \"" + score + "\"", screen);
        // newRecord stays inactive, and Screen skips inactive objects, so its name does not appear
        // at all.
        Assert.DoesNotContain("newRecord", screen);
        Assert.Equal(record, PlayerPrefs.GetInt("record"));
    }

    [Fact]
    public void MedalBandsSetTheSpriteSaveTheMedalAndMoveThePanel()
    {
        foreach (int n in new[] { 1, 2, 14, 15 })
        {
            PlayerPrefs.SetInt("medalla" + n, 0);
        }
        OpenRun();
        GameObject medallero = Tagged("Medallero");
        RectTransform panel = Tagged("vMedallas").GetComponent<RectTransform>();
        // 99 is below the first band, so no sprite is set and no medal is saved, yet the panel
        // offsets are still set.
        medallero.SendMessage("repartirMedallas", 99);
        Assert.Null(medallero.GetComponent<Image>().sprite);
        Assert.Equal(0, PlayerPrefs.GetInt("medalla1"));
        Assert.Equal(626.5f, panel.offsetMin.y);
        Assert.Equal(-278.5f, panel.offsetMax.y);
        // Each pair is a score and the medal it earns, taken at band edges: 399 still gives 1
        // while 400 gives 2, and 4999 gives 14 while 5000 gives 15.
        foreach (int[] band in new[] { new[] { 100, 1 }, new[] { 399, 1 }, new[] { 400, 2 }, new[] { 4999, 14 }, new[] { 5000, 15 } })
        {
            medallero.SendMessage("repartirMedallas", band[0]);
            Assert.Equal("medalla" + band[1], medallero.GetComponent<Image>().sprite.name);
            Assert.Equal(band[1], PlayerPrefs.GetInt("medalla" + band[1]));
        }
    }

    [Fact]
    public void MedalGalleryShowsTheEarnedMedals()
    {
        // medalla5 holds 3 rather than 5 and is expected blank, so a medal shows only when its key
        // holds its own number.
        PlayerPrefs.SetInt("medalla3", 3);
        PlayerPrefs.SetInt("medalla4", 0);
        PlayerPrefs.SetInt("medalla5", 3);
        Program.Open();
        string screen = Program.Run("press AmenuMedallero");
        Assert.Contains("Medalla3: medalla3", screen);
        Assert.Contains("Medalla4: blank", screen);
        Assert.Contains("Medalla5: blank", screen);
    }

    [Fact]
    public void EggGalleryShowsTheFoundEggs()
    {
        PlayerPrefs.SetInt("egg2", 2);
        PlayerPrefs.SetInt("egg5", 0);
        Program.Open();
        string screen = Program.Run("press AmenuEggs");
        Assert.Contains("Egg2: egg2", screen);
        Assert.Contains("Egg5: blank", screen);
    }

    [Fact]
    public void SoundToggleMutesAndAReloadKeepsIt()
    {
        PlayerPrefs.SetInt("vol", 0);
        Assert.Contains("Volume: sonido", OpenRun());
        Assert.Contains("Volume: mudo", Program.Run("press Ssonido"));
        Assert.Equal(1, PlayerPrefs.GetInt("vol"));
        Assert.True(AudioListener.pause);
        // AudioListener.pause is static and vol stays in PlayerPrefs, so after the reload both the
        // icon and the pause stay muted.
        Assert.Contains("Volume: mudo", Program.Run("press Areload"));
        Assert.True(AudioListener.pause);
        Assert.Contains("Volume: sonido", Program.Run("press Ssonido"));
        Assert.Equal(0, PlayerPrefs.GetInt("vol"));
        Assert.False(AudioListener.pause);
    }

    [Fact]
    public void AfterAPauseReloadAndMenuRunTimeAgain()
    {
        OpenRun();
        // Each scene load the buttons make is expected to set timeScale back to 1.
        Time.timeScale = 0;
        Assert.StartsWith("scene 1", Program.Run("press Areload"));
        Assert.Equal(1, Time.timeScale);
        Time.timeScale = 0;
        Assert.StartsWith("scene 0", Program.Run("press AmenuPrincipal"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void FondoLejosScrollsVerticallyFromTheStart()
    {
        OpenRun();
        Program.Run("wait 1");
        Vector2 offset = Tagged("FondoLejos").GetComponent<Renderer>().material.mainTextureOffset;
        Assert.Equal(0, offset.x);
        // Time.time is never reset between tests, so the expected offset is computed from the
        // current time and wrapped to its fraction by % 1.
        Assert.Equal(Time.time * 0.004f % 1, offset.y, 5);
    }
}
