// One level built in code: its objects, and the fields that a level sets in the editor.
using UnityEngine;

/// <summary>
/// Static, so the host program and the tests share one set of references; Build must run first, and
/// a second Build replaces every field while the earlier objects stay in Engine.scene unless
/// Engine.Clear runs before it.
/// </summary>
public static class Level
{
    public static Collider player;
    public static Rigidbody body;
    public static RainTrigger rainOn, rainOff;
    public static addingfourcetobikescript boost;
    public static addingmasstoplayer heavy;
    public static checkpointsoundtrigegrscript pickup;
    public static cutsceneandstopingplayerscript cut;
    public static Camera playerCamera;
    public static lookAtDest arrow;
    public static Checkpoints race;
    public static GameObject[] levels;

    public static void Build()
    {
        // Tagged Player so it differs from other colliders; the rain test touches a zone with an
        // untagged collider and expects nothing to change.
        player = new GameObject("player") { tag = "Player" }.AddComponent<BoxCollider>();
        body = player.gameObject.AddComponent<Rigidbody>();
        // This is the baseline the heavy-zone test expects back on leaving, and the boost divisor:
        // each stay adds 500 / 2000 = 0.25 to velocity x.
        body.mass = 2000;
        rainOn = Zone<RainTrigger>();
        rainOff = Zone<RainTrigger>();
        // Both zones get the same hidden object and only rainOn is flagged, so one zone shows it
        // and the other hides it.
        rainOn.rainTrigger = rainOff.rainTrigger = Hidden("rain");
        rainOn.rainOn = true;
        boost = Zone<addingfourcetobikescript>();
        boost.thrust = 500;
        heavy = Zone<addingmasstoplayer>();
        heavy.amountofdrag = 2;
        pickup = Zone<checkpointsoundtrigegrscript>();
        pickup.pickupsound = Hidden("sound");

        cut = Zone<cutsceneandstopingplayerscript>();
        (cut.cutscenecamera, cut.playercamera, cut.c1, cut.c3) = (new GameObject(), new GameObject(), new GameObject(), new GameObject());
        (cut.sidepanel, cut.parenthelicopter) = (new GameObject(), new GameObject());
        playerCamera = cut.playercamera.AddComponent<Camera>();
        cut.anim = cut.parenthelicopter.AddComponent<Animator>();
        PlayerPrefs.SetInt("buttons", 1);

        arrow = new GameObject("arrow").AddComponent<lookAtDest>();
        // race's arrowScript stays null, so its Start finds this arrow with FindObjectOfType.
        race = new GameObject("race").AddComponent<Checkpoints>();
        race.checkpoints = new Transform[3];
        for (int i = 0; i < 3; i++)
        {
            var cp = race.checkpoints[i] = Zone<enterCheckpoint>().transform;
            cp.gameObject.name = "checkpoint " + (i + 1);
            cp.gameObject.AddComponent<ParticleSystem>();
            // The marker is the checkpoint's first child, which the arrow test reads with
            // GetChild(0).
            new GameObject("marker").AddComponent<bl_MiniMapItem>().transform.parent = cp;
            cp.position = new Vector3(10 * i, 0, 10);
        }
        // Each object is made inactive before its script is added, so the OnEnable that
        // AddComponent sends is dropped and the script first runs when its level is activated.
        levels = new[] { Hidden<forlevel3script>(), Hidden<forlevel6>(), Hidden<forlevel7>(), Hidden<forlevel9>(), Hidden<forlevel10>(), Hidden<forlevel11>() };
    }

    /// <summary>The physics engine's part: the player's collider enters, stays in or leaves the zone.</summary>
    public static void Touch(string message, Component zone) => Engine.Trigger(message, zone.GetComponent<Collider>(), player);

    static T Zone<T>() where T : Component, new()
    {
        var g = new GameObject(typeof(T).Name);
        // The collider is added before T, so Touch's GetComponent<Collider> finds it.
        g.AddComponent<BoxCollider>();
        return g.AddComponent<T>();
    }

    static GameObject Hidden(string name) { var g = new GameObject(name); g.SetActive(false); return g; }
    static GameObject Hidden<T>() where T : Component, new() { var g = Hidden(typeof(T).Name); g.AddComponent<T>(); return g; }
}
