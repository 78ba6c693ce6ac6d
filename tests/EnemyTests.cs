/*
 * Checks the enemy steering scripts and the spawner in a freshly started Level1. Each test places
 * objects by hand, steps frames, and then reads a Rigidbody2D velocity, a private field or the
 * spawned copies. The orange test reads its private mark field by reflection, so renaming that
 * field breaks it.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class EnemyTests : Play {

    [Fact]
    public void GreenPushesHarderFromFurtherAndEachAxisStaysWithinMaxSpeed() {
        Do("click Start", "1");
        var green = Find("Green");
        var body = green.GetComponent<Rigidbody2D>();
        // Zeroing the velocity first means the returned x velocity is the push of that one frame
        // alone.
        float Push(float dx, float dy) {
            green.transform.position = At("Player") + new Vector3(dx, dy);
            body.velocity = new Vector2(0, 0);
            Do("1");
            return body.velocity.x;
        }
        float near = Push(-3, 0);
        Assert.True(near > 0);
        // Doubling the distance doubles the push, checked to five decimal places.
        Assert.Equal(2 * near, Push(-6, 0), 5);
        // This is far enough that both axes reach the limit, so each comes out clamped to exactly
        // maxSpeed.
        Push(-100, -200);
        var max = green.GetComponent<AIGreen>().maxSpeed;
        Assert.Equal(new Vector2(max, max), body.velocity);
    }

    [Fact]
    public void RedHeadsForThePointMirroredFromGreenAcrossThePlayer() {
        Do("click Start", "1");
        Find("Player").transform.position = new Vector3(4, 0);
        Find("Green").transform.position = new Vector3(1, 0);
        Find("Red").transform.position = new Vector3(-3, 5);
        var body = Find("Red").GetComponent<Rigidbody2D>();
        body.velocity = new Vector2(0, 0);
        Do("1");
        Assert.Equal(0, body.velocity.x);
        Assert.True(body.velocity.y < 0);
    }

    [Fact]
    public void OrangeHeadsForAWholeMarkInTheMazeAndTouchingAWallPicksAnother() {
        Do("click Start", "1");
        var orange = Find("Orange");
        var ai = orange.GetComponent<AIOrange>();
        var field = typeof(AIOrange).GetField("mark", BindingFlags.Instance | BindingFlags.NonPublic);
        var mark = (Vector2)field.GetValue(ai);
        Assert.InRange(mark.x, -21, 21);
        Assert.InRange(mark.y, -35, 30);
        Assert.Equal(System.MathF.Round(mark.x), mark.x);
        var velocity = orange.GetComponent<Rigidbody2D>().velocity;
        Assert.Equal((System.Math.Sign(mark.x - orange.transform.position.x), System.Math.Sign(mark.y - orange.transform.position.y)), (System.Math.Sign(velocity.x), System.Math.Sign(velocity.y)));
        // At finds the first object named Wall, which is the left side wall because it is built
        // first, so the orange now overlaps a solid box.
        orange.transform.position = At("Wall");
        Do("1");
        Assert.NotEqual(mark, field.GetValue(ai));
    }

    [Fact]
    public void SpawnerCopiesOnTimeUpToMaxAndNoneWhileOverlapped() {
        Do("click Start");
        foreach (var enemy in Engine.objects.Where(o => o.tag == "Enemy")) Object.Destroy(enemy);
        var spawner = Find("Spawner").GetComponent<EnemySpawn>();
        spawner.randTime = 0;
        ((GameObject)spawner.spawn).GetComponent<AIOrange>().speed = 0;
        GameObject[] Copies() => Engine.objects.Where(o => o.name == "Orange(Clone)").ToArray();
        Do("290");
        Assert.Empty(Copies());
        Do("20");
        Assert.Equal(At("Spawner"), Assert.Single(Copies()).transform.position);
        Do("600");
        // A copy still sitting on the spawner holds back the next one.
        Assert.Single(Copies());
        for (int i = 0; i < 3; i++) {
            // Moving the copies off the spawner lets one more appear each round, up to maxSpawn 3.
            foreach (var copy in Copies()) copy.transform.position = new Vector3(10, -25);
            Do("310");
        }
        Assert.Equal(3, Copies().Length);
    }
}
