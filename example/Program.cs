// The engine's part: builds the level, plays it at a fixed frame step and prints what each step
// changed, beside the scripts' own Debug.Log lines.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using static Level;

Build();
// Holds the last printed text of each value; a value is printed only when its text changes, so the
// first step prints all of them.
var shown = new Dictionary<string, string>();
void Step(string what, Action act = null, int frames = 1)
{
    Console.WriteLine("-- " + what);
    // The action runs before the frames, so a trigger message lands ahead of that step's Start,
    // Update and coroutine work.
    act?.Invoke();
    for (int i = 0; i < frames; i++) Engine.Frame(0.25f);
    foreach (var (name, value) in new (string, object)[]
    {
        ("rain", rainOn.rainTrigger.activeSelf), ("velocity x", body.velocity.x), ("mass", body.mass), ("drag", body.drag),
        ("sound", pickup.pickupsound.activeSelf), ("pickup trigger", pickup.gameObject.activeSelf),
        ("cutscene camera", cut.cutscenecamera.activeSelf), ("player camera", playerCamera.enabled),
        ("side panel", cut.sidepanel.activeSelf), ("arrow target", arrow.Target?.gameObject.name ?? "none"),
        ("arrow heading", arrow.transform.eulerAngles.y),
        ("checkpoints left", Engine.scene.Count(g => g.GetComponent<enterCheckpoint>() != null)),
        ("bikes unlocked", string.Join(" ", Enumerable.Range(1, 7).Where(b => PlayerPrefs.GetInt("bike" + b) == 1))),
    })
        if (shown.GetValueOrDefault(name) != $"{value}") Console.WriteLine($"   {name}: {shown[name] = $"{value}"}");
}

// There is no action, but its one frame runs every Start, which points the arrow at the first
// checkpoint.
Step("level loads");
Step("player enters the rain zone", () => Touch("OnTriggerEnter", rainOn));
Step("player enters the dry zone", () => Touch("OnTriggerEnter", rainOff));
for (int i = 0; i < 3; i++) Step("player in the boost zone", () => Touch("OnTriggerStay", boost));
Step("player leaves it", () => Touch("OnTriggerExit", boost));
for (int i = 0; i < 3; i++) Step("player in the heavy zone", () => Touch("OnTriggerStay", heavy));
Step("player leaves it", () => Touch("OnTriggerExit", heavy));
Step("player picks up the checkpoint sound", () => Touch("OnTriggerEnter", pickup));
// With the pickup step's own frame this makes 6 × 0.25 = 1.5 s since the touch; the next step
// reaches 2.5 s.
Step("1.5 s later", null, 5);
Step("1 s later", null, 4);
Step("player enters the cutscene", () => Touch("OnTriggerEnter", cut));
Step("1.5 s later", null, 5);
// This is out of order: the arrow test expects the target to stay on checkpoint 1.
Step("player reaches checkpoint 2 first", () => Touch("OnTriggerEnter", race.checkpoints[1]));
// Each iteration's cp is a fresh variable, so every lambda touches its own checkpoint, and
// checkpoint 2 is touched a second time.
foreach (var cp in race.checkpoints) Step("player reaches " + cp.gameObject.name, () => Touch("OnTriggerEnter", cp));
foreach (var level in levels) Step(level.name + " starts", () => level.SetActive(true));
