// Does Unity's part for level 7: builds the scene from the game's scripts, runs the frame loop,
// delivers what the player's driving would, and prints what came of it.
using System;
using System.Linq;
using UnityEngine;

Preferences.Instance.Level = 7;

var manager = new GameObject("GameManager").AddComponent<GameManager>();
manager.LevelCompletePanel = new GameObject("LevelCompletePanel");
manager.GameOverPanel = new GameObject("GameOverPanel");

var environments = new GameObject("Environments").AddComponent<AllLevelEnvController>();
environments.EnvironmentSelection = Enumerable.Range(0, 11).Select(i => new GameObject("Environment " + i)).ToArray();

var arrow = new GameObject("Arrow").AddComponent<ArrowControll>();
arrow.Parking = Enumerable.Range(0, 2).Select(i => new GameObject("Parking marker " + i)).ToArray();
arrow.Parking[1].transform.position = new Vector3(0f, 0f, 50f);
var checkpoint = new GameObject("Checkpoint", typeof(BoxCollider), typeof(CheckPointsTrigger));

var bay = new GameObject("Parking bay", typeof(BoxCollider), typeof(Park7Lev));
var truck = new GameObject("Truck", typeof(BoxCollider)) { tag = "Truck" };

Host.Run(0.1f);
checkpoint.SendMessage("OnTriggerEnter", truck.GetComponent<BoxCollider>());
Host.Run(0.1f);
foreach (var tyre in new[] { "tyre", "tyre1", "tyre2", "tyre3" })
{
    bay.SendMessage("OnTriggerEnter", new GameObject(tyre, typeof(BoxCollider)) { tag = tyre }.GetComponent<BoxCollider>());
}
Host.Run(2.1f);

// Index 0 is the scenery every level shares; the script leaves it as it is.
Console.WriteLine("Level environment on: " + string.Join(", ", environments.EnvironmentSelection.Skip(1).Where(e => e.activeSelf).Select(e => e.name)));
Console.WriteLine("Marker shown after the checkpoint: " + string.Join(", ", arrow.Parking.Where(p => p.activeSelf).Select(p => p.name)));
Console.WriteLine("Level-complete panel shown: " + manager.LevelCompletePanel.activeSelf);
