using System.Linq;
using UnityEngine;
using Xunit;
using static Level;

// One class, so the tests run one after another on the engine stand-in's static scene; each builds the
// example's level anew.
public class JobTests
{
    public JobTests()
    {
        Engine.Clear();
        Build();
    }

    [Fact]
    public void RainZonesTurnRainOnAndOffForThePlayerOnly()
    {
        var rain = rainOn.rainTrigger;
        Touch("OnTriggerEnter", rainOn);
        Assert.True(rain.activeSelf);
        Touch("OnTriggerEnter", rainOff);
        Assert.False(rain.activeSelf);
        // The collider comes from a new untagged object, so the rain stays off.
        Engine.Trigger("OnTriggerEnter", rainOn.GetComponent<Collider>(), new GameObject().AddComponent<BoxCollider>());
        Assert.False(rain.activeSelf);
    }

    [Fact]
    public void BoostZoneAddsThrustOverMassEachStep()
    {
        Touch("OnTriggerStay", boost);
        Touch("OnTriggerStay", boost);
        // Two stays at 500 / 2000 each give 0.5.
        Assert.Equal(2 * 500 / 2000f, body.velocity.x);
    }

    [Fact]
    public void HeavyZoneHoldsMassAndDragThenResetsOnLeaving()
    {
        Touch("OnTriggerStay", heavy);
        // While staying, the mass is 8000 and the drag is the 2 that Build set.
        Assert.Equal((8000f, 2f), (body.mass, body.drag));
        Touch("OnTriggerExit", heavy);
        Assert.Equal((2000f, 0f), (body.mass, body.drag));
    }

    [Fact]
    public void PickupSoundPlaysForOneAndAHalfSecondsThenTheTriggerTurnsOff()
    {
        Touch("OnTriggerEnter", pickup);
        // Clock after the touch: at 1 s the sound is still on, at 1.5 s it is off, and at 2.5 s
        // the pickup object is off too.
        Engine.Frame(1f);
        Assert.True(pickup.pickupsound.activeSelf);
        Engine.Frame(0.5f);
        Assert.False(pickup.pickupsound.activeSelf);
        Assert.True(pickup.gameObject.activeSelf);
        Engine.Frame(1f);
        Assert.False(pickup.gameObject.activeSelf);
    }

    [Fact]
    public void CutsceneParksThePlayerAndSwitchesCameras()
    {
        // Half a second passes first, so every Start has run before the touch and both cutscene
        // objects are still off.
        Engine.Frame(0.5f);
        Assert.False(cut.cutscenecamera.activeSelf || cut.sidepanel.activeSelf);
        Touch("OnTriggerEnter", cut);
        Assert.False(cut.c1.activeSelf || cut.c3.activeSelf);
        Assert.True(cut.sidepanel.activeSelf && cut.anim.GetBool("anim2"));
        Assert.Equal((5000f, 7f), (body.mass, body.drag));
        Assert.Same(cut.parenthelicopter.transform, player.transform.parent);
        // Build stored buttons as 1 beforehand.
        Assert.Equal((0, 1, 0), (PlayerPrefs.GetInt("onetimejoystick"), PlayerPrefs.GetInt("onetimebuttons"), PlayerPrefs.GetInt("onetimetilt")));
        // At 1 s after the touch the player camera is still on; at 1.5 s the cutscene camera has
        // taken over.
        Engine.Frame(1f);
        Assert.True(playerCamera.enabled);
        Engine.Frame(0.5f);
        Assert.True(cut.cutscenecamera.activeSelf);
        Assert.False(playerCamera.enabled);
    }

    [Fact]
    public void EnablingEachLevelUnlocksItsBikes()
    {
        // Bike keys per level, in levels order; the fifth, forlevel10, unlocks 5 and 6.
        var bikes = new[] { "1", "2", "3", "4", "5 6", "7" };
        for (int i = 0; i < levels.Length; i++)
        {
            var keys = bikes[i].Split(' ').Select(b => "bike" + b);
            Assert.All(keys, k => Assert.Equal(0, PlayerPrefs.GetInt(k)));
            levels[i].SetActive(true);
            Assert.All(keys, k => Assert.Equal(1, PlayerPrefs.GetInt(k)));
        }
    }

    [Fact]
    public void ArrowLeadsThroughTheCheckpointsInOrder()
    {
        var cps = race.checkpoints;
        // One short frame runs Start; after it only the first checkpoint has its collider and
        // emission on.
        Engine.Frame(0.0625f);
        Assert.Equal(new[] { true, false, false }, cps.Select(c => c.GetComponent<BoxCollider>().enabled && c.GetComponent<ParticleSystem>().enableEmission));
        Touch("OnTriggerEnter", cps[1]);
        Assert.Same(cps[0], arrow.Target);
        // The arrow is at the origin and checkpoint 1 at (0, 0, 10), so Atan2(0, 10) gives 0°.
        Assert.Equal(0f, arrow.transform.eulerAngles.y);
        Touch("OnTriggerEnter", cps[0]);
        Assert.True(cps[0].GetChild(0).GetComponent<bl_MiniMapItem>().hidden);
        Assert.Same(cps[1], arrow.Target);
        Engine.Frame(0.0625f);
        // Checkpoint 2 is at (10, 0, 10), so Atan2(10, 10) gives 45°.
        Assert.Equal(45f, arrow.transform.eulerAngles.y);
        // The touch came at 0.0625 s; the reached checkpoint is still in the scene at 0.125 s and
        // gone at 0.1875 s.
        Assert.Contains(cps[0].gameObject, Engine.scene);
        Engine.Frame(0.0625f);
        Assert.DoesNotContain(cps[0].gameObject, Engine.scene);
        Touch("OnTriggerEnter", cps[1]);
        Engine.Frame(0.0625f);
        Touch("OnTriggerEnter", cps[2]);
        Assert.Null(arrow.Target);
    }
}
