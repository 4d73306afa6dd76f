/*
 * Checks world behaviours: NavMeshAgent-driven cars and an enemy looping over waypoints, a sliding
 * arrow, a camera-facing billboard, root-motion running, enemy-contact health and spawn placement.
 * Movement is observed by advancing Host frames and recording each change of agent destination,
 * with waypoints built as GameObjects at fixed positions. Trigger contacts are simulated by
 * SendMessage with OnTriggerStay and OnTriggerExit, and one routine runs the same drive, halt and
 * queue script against both car AI types.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class WorldTests : EngineTest
{
    /// <summary>Each destination that the agent takes in turn over the given seconds.</summary>
    static List<Vector3> Destinations(NavMeshAgent agent, float seconds)
    {
        // Records the starting destination and then each new one; a point revisited later still
        // counts because only the last entry is compared. Fifty frames are taken per second of the
        // span.
        var seen = new List<Vector3> { agent.destination };
        for (int i = 0; i < seconds * 50; i++)
        {
            Host.Frame();
            if (!seen.Last().Equals(agent.destination))
                seen.Add(agent.destination);
        }
        return seen;
    }

    /// <summary>
    /// The parent is optional; the enemy test passes null so its points stay unparented.
    /// </summary>
    static GameObject[] Points(GameObject parent, params Vector3[] positions)
    {
        return positions.Select(p =>
        {
            var point = Scenes.Make("point");
            point.transform.position = p;
            if (parent != null)
                point.transform.SetParent(parent.transform);
            return point;
        }).ToArray();
    }

    /// <summary>
    /// Three corners of a 10-unit square on the ground plane, looped over in index order.
    /// </summary>
    static readonly Vector3[] square = { new Vector3(0, 0, 10), new Vector3(10, 0, 10), new Vector3(10, 0, 0) };

    /// <summary>
    /// Each car gets the Traffic tag, a collider, an agent, the AI type T pointing at the waypoint
    /// parent with a three-slot waypoints array, and one child wheel whose SWSWheelRotation the
    /// halt checks watch.
    /// </summary>
    static GameObject Car<T>(GameObject wpp, GameObject at) where T : MonoBehaviour, new()
    {
        var car = Scenes.Make("car");
        car.tag = "Traffic";
        car.transform.position = at.transform.position;
        car.AddComponent<Collider>();
        car.AddComponent<NavMeshAgent>();
        dynamic ai = car.AddComponent<T>();
        ai.wpp = wpp;
        ai.waypoints = new GameObject[3];
        var wheel = Scenes.Make("wheel");
        wheel.transform.SetParent(car.transform);
        wheel.AddComponent<SWSWheelRotation>();
        return car;
    }

    static void DrivesHaltsAndQueues<T>() where T : MonoBehaviour, new()
    {
        // Reset because this routine runs twice in one test.
        Host.Reset();
        var wpp = Scenes.Make("wpp");
        GameObject[] points = Points(wpp, square);
        GameObject first = Car<T>(wpp, points[2]);
        NavMeshAgent agent = first.GetComponent<NavMeshAgent>();
        Host.Frame();
        // Starting at points[2], NavMeshCivAI heads first to points[0] and NavMeshTrafficAI to
        // points[1]; both then wrap modulo 3, giving Civ 0,1,2,0 and Traffic 1,2,0,1.
        int from = typeof(T) == typeof(NavMeshCivAI) ? 0 : 1;
        var wanted = Enumerable.Range(from, 4).Select(i => points[i % 3].transform.position);
        Assert.Equal(wanted, Destinations(agent, 12).Take(4));

        var player = Scenes.Make("player");
        player.tag = "Player";
        Collider playerCollider = player.AddComponent<Collider>();
        GameObject second = Car<T>(wpp, points[1]);
        Host.Frame();
        Transform wheel = first.transform.GetChild(0);
        Quaternion turned = wheel.rotation;
        // A Player in the first car's trigger halts it, and the halted first car in the second
        // car's trigger halts the second, so the cars queue.
        first.SendMessage("OnTriggerStay", playerCollider);
        second.SendMessage("OnTriggerStay", first.GetComponent<Collider>());
        Vector3 held = first.transform.position;
        Host.Run(1);
        // For a whole second the halted cars have their agents and the wheel script off, and
        // neither position nor wheel rotation changes.
        Assert.False(agent.enabled || wheel.GetComponent<SWSWheelRotation>().enabled || second.GetComponent<NavMeshAgent>().enabled);
        Assert.Equal(held, first.transform.position);
        Assert.Equal(turned, wheel.rotation);

        // Exiting both contacts restarts everything, and position and wheel angle both change
        // within a second.
        first.SendMessage("OnTriggerExit", playerCollider);
        second.SendMessage("OnTriggerExit", first.GetComponent<Collider>());
        Host.Run(1);
        Assert.True(agent.enabled && wheel.GetComponent<SWSWheelRotation>().enabled && second.GetComponent<NavMeshAgent>().enabled);
        Assert.NotEqual(held, first.transform.position);
        Assert.NotEqual(turned, wheel.rotation);
        // Straight after a fresh stay with the first car, with no frame run, the second agent is
        // still enabled.
        second.SendMessage("OnTriggerStay", first.GetComponent<Collider>());
        Assert.True(second.GetComponent<NavMeshAgent>().enabled);
    }

    [Fact]
    public void Job13_CarsDriveTheirWaypointsInALoopAndHaltForAPlayer()
    {
        DrivesHaltsAndQueues<NavMeshCivAI>();
        DrivesHaltsAndQueues<NavMeshTrafficAI>();
    }

    [Fact]
    public void Job13_EnemyWalksItsFourWaypointsInALoop()
    {
        GameObject[] points = Points(null, new Vector3(0, 0, 0), square[0], square[1], square[2]);
        var enemy = Scenes.Make("enemy");
        enemy.transform.position = new Vector3(5, 0, 5);
        NavMeshAgent agent = enemy.AddComponent<NavMeshAgent>();
        enemy.AddComponent<EnemyAI>().target = points;
        Host.Frame();
        // The first target is not fixed, so the loop is checked from whichever point the agent
        // chose, wrapping modulo 4 through five destinations.
        int start = points.ToList().FindIndex(p => p.transform.position.Equals(agent.destination));
        var wanted = Enumerable.Range(start, 5).Select(i => points[i % 4].transform.position);
        Assert.Equal(wanted, Destinations(agent, 16).Take(5));
    }

    [Fact]
    public void Job14_ArrowSlidesDownForOneSecond()
    {
        var arrow = Scenes.Make("arrow");
        arrow.AddComponent<ArrowPointing>();
        // After 1.5 s the arrow sits about one unit down, and a further second leaves it exactly
        // in place.
        Host.Run(1.5f);
        Assert.InRange(arrow.transform.position.y, -1.03f, -0.97f);
        Vector3 stopped = arrow.transform.position;
        Host.Run(1);
        Assert.Equal(stopped, arrow.transform.position);
    }

    [Fact]
    public void Job14_BillboardFacesTheMainCamera()
    {
        var cam = Scenes.Make("camera");
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        // A 90° yaw points the camera along +x; the board at x = 5 must face -x with world up
        // unchanged, within 1e-4.
        cam.transform.rotation = Quaternion.Euler(0, 90, 0);
        var board = Scenes.Make("board");
        board.transform.position = new Vector3(5, 0, 0);
        board.AddComponent<CameraFacing>();
        Host.Frame();
        Assert.InRange(Vector3.Distance(Vector3.left, board.transform.forward), 0f, 1e-4f);
        Assert.InRange(Vector3.Distance(Vector3.up, board.transform.up), 0f, 1e-4f);
    }

    [Fact]
    public void Job14_RootMotionRunsAlongZ()
    {
        var runner = Scenes.Make("runner");
        // With Running set to 2, one second moves the runner about 2 units along z.
        runner.AddComponent<Animator>().SetFloat("Running", 2);
        runner.AddComponent<RootMotionScript>();
        Host.Run(1);
        Assert.InRange(runner.transform.position.z, 1.95f, 2.05f);
    }

    [Fact]
    public void Job14_EnemyHitEmptiesHealthNeverBelowZero()
    {
        var player = Scenes.Make("player");
        var health = player.AddComponent<PHealth>();
        var enemy = Scenes.Make("enemy");
        enemy.tag = "Enemy";
        // A collision with an untagged object leaves maxHealth at 100; two Enemy hits bring it to
        // 0 and no lower.
        Host.Collide(player, Scenes.Make("wall"));
        Assert.Equal(100, health.maxHealth);
        Host.Collide(player, enemy);
        Host.Collide(player, enemy);
        Assert.Equal(0, health.maxHealth);
    }

    [Fact]
    public void Job14_PlayerPlacedAtTheSpawnPoint()
    {
        // Spawn and player are assigned between Begin and Open, and placement is checked right
        // after Open with no frame run.
        Scenes.Begin();
        var spawn = Scenes.Make("spawn").transform;
        spawn.position = new Vector3(1, 2, 3);
        spawn.rotation = Quaternion.Euler(0, 45, 0);
        var placer = Scenes.Make("placer").AddComponent<LevelSelection>();
        placer.p_SpawnPoint = spawn;
        placer.player = Scenes.Make("player").transform;
        Scenes.Open();
        Assert.Equal(spawn.position, placer.player.position);
        Assert.Equal(spawn.rotation, placer.player.rotation);
    }
}
