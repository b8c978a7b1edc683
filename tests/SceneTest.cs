using System;
using System.Linq;
using System.Reflection;
using ControlFreak2;
using UnityEngine;
using Xunit;

// The scripts keep static counters and the stand-in keeps one scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Empties the scene before each test and builds objects as a scene would wire them.</summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Host.Clear();
        // A fresh load of a level starts the scripts' static counters and the controls from zero.
        DraggableB.ObsCount = 0;
        RoofCollision.roofUpChk = RCC_UIController.AccelratorChk = RCC_UIController.BreakChk = false;
        foreach (var axis in new[] { "BUD", "RID", "BID", "BRL", "PUD", "PRL" })
        {
            CF2Input.SetAxis(axis, 0f);
        }
    }

    protected static GameObject Obj(string tag = "Untagged", params Type[] components) => new GameObject(tag, components) { tag = tag };

    protected static GameObject[] Objs(int count, params Type[] components) =>
        Enumerable.Range(0, count).Select(_ => Obj("Untagged", components)).ToArray();

    /// <summary>
    /// An object with script T whose empty object and component fields, public or serialized, each get
    /// an object of their own (with an Animator, as most of the scene's objects have).
    /// </summary>
    protected static T Wire<T>(params Type[] with) where T : Component => Fill(Obj("Untagged", with.Prepend(typeof(T)).ToArray()).GetComponent<T>());

    protected static T Fill<T>(T script) where T : Component
    {
        foreach (var field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
        {
            Type type = field.FieldType;
            bool wired = field.IsPublic || field.IsDefined(typeof(SerializeField));
            if (!wired || field.GetValue(script) != null || type == typeof(GameManager) || !typeof(UnityEngine.Object).IsAssignableFrom(type))
            {
                continue;
            }
            var made = new GameObject(field.Name);
            field.SetValue(script, type == typeof(GameObject) ? made : type == typeof(Transform) ? made.transform
                : type == typeof(Material) ? new Material() : made.AddComponent(type));
            if (type != typeof(Animator))
            {
                made.AddComponent<Animator>();
            }
        }
        return script;
    }

    protected static void Set(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);

    protected static GameManager Manager()
    {
        var manager = Obj().AddComponent<GameManager>();
        manager.LevelCompletePanel = Obj();
        manager.GameOverPanel = Obj();
        return manager;
    }

    /// <summary>A collider with the tag, sent to the target as the physics engine sends a trigger message.</summary>
    protected static void Touch(Component target, string message, params string[] tags)
    {
        foreach (var tag in tags)
        {
            target.gameObject.SendMessage(message, Obj(tag, typeof(BoxCollider)).GetComponent<BoxCollider>());
        }
    }

    protected static string[] Tyres => new[] { "tyre", "tyre1", "tyre2", "tyre3" };

    protected static void Run(float seconds) => Host.Run(seconds);

    protected static void Near(float expected, float actual, float tolerance = 0.01f) =>
        Assert.InRange(actual, expected - tolerance, expected + tolerance);

    protected static void Faces(Transform viewer, Transform target)
    {
        Vector3 forward = viewer.TransformDirection(new Vector3(0f, 0f, 1f)), toTarget = target.position - viewer.position;
        Near(1f, (forward.x * toTarget.x + forward.y * toTarget.y + forward.z * toTarget.z) / toTarget.magnitude, 0.001f);
    }

    /// <summary>Seven walls, cube colliders and dummy walls for a wall stepper; the walls start hidden.</summary>
    protected static void WireWalls(dynamic trigger)
    {
        trigger.WallsOrigionall = Objs(7);
        trigger.CubeColliders = Objs(7);
        trigger.DummyWalls = Objs(7, typeof(BoxCollider), typeof(MeshRenderer));
        foreach (GameObject wall in trigger.WallsOrigionall)
        {
            wall.SetActive(false);
        }
    }

    /// <summary>Walls 1 to count shown; only the cube collider and dummy wall at count + 1 on.</summary>
    protected static void AssertWallStep(dynamic trigger, int count)
    {
        var range = Enumerable.Range(0, 7);
        Assert.Equal(range.Select(i => i >= 1 && i <= count), Active(trigger.WallsOrigionall));
        Assert.Equal(range.Select(i => i == count + 1), Active(trigger.CubeColliders));
        foreach (int i in range)
        {
            GameObject dummy = trigger.DummyWalls[i];
            Assert.Equal(i == count + 1, dummy.GetComponent<BoxCollider>().enabled && dummy.GetComponent<MeshRenderer>().enabled);
        }
    }

    /// <summary>Three more walls than there are slots: all walls shown, no next slot.</summary>
    protected static void AssertStepsStopAtTheLastWall(dynamic trigger)
    {
        Touch(trigger, "OnTriggerEnter", "Wall", "Wall", "Wall");
        Run(0.1f);
        AssertWallStep(trigger, 7);
    }

    /// <summary>Closes the level-complete panel and lets time run on: a completion queued more than once shows it again.</summary>
    protected static void AssertCompletesOnce(GameObject panel)
    {
        panel.SetActive(false);
        Time.timeScale = 1f;
        Run(1.5f);
        Assert.False(panel.activeSelf);
    }

    protected static bool[] Active(GameObject[] objects) => objects.Select(o => o.activeSelf).ToArray();
}
