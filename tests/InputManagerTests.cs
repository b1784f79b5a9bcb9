/*
 * Spawns players through Program and drives them with Program.Step axis lines, then checks
 * position, vertical velocity or IsGrounded; the axes sit in one static dictionary, so each step
 * overwrites all three values before FixedStep reads them.
 */
using UnityEngine;
using Xunit;

// One class: the input axes are static
public class InputManagerTests
{
    [Fact]
    public void WalksAndStrafesAsTheLocalPlayer()
    {
        GameObject player = Program.Spawn(), other = Program.Spawn();
        // Only this copy stops being local, so the same axes are expected to leave it at
        // Vector3.up.
        other.GetComponent<InputManager>().isLocalPlayer = false;
        Program.Step(player, "1 -1 0");
        Program.Step(other, "1 -1 0");
        Assert.Equal(new Vector3(0.15f, 1, -0.15f), player.GetComponent<Transform>().position);
        Assert.Equal(Vector3.up, other.GetComponent<Transform>().position);
    }

    [Fact]
    public void JumpsFromTheGroundAtAxisOne()
    {
        GameObject player = Program.Spawn();
        Rigidbody body = player.GetComponent<Rigidbody>();
        Program.Step(player, "0 0 1");
        Program.Step(player, "0 0 0.5");
        Assert.Equal(0, body.velocity.y);
        Program.Step(player, "0 0 1");
        Program.Step(player, "0 0 1");
        Assert.Equal(2, body.velocity.y);
    }

    [Fact]
    public void RespawnsAboveTheRay()
    {
        GameObject player = Program.Spawn();
        Transform transform = player.GetComponent<Transform>();
        Program.Step(player, "0 0 0");
        // The stub Raycast needs origin.y >= 0, so any ray from y = -0.5 misses the ground.
        transform.position = new(3, -0.5f, 4);
        Program.Step(player, "0 0 0");
        Assert.Equal(Vector3.up * 1.5f, transform.position);
        Program.Step(player, "0 0 0");
        // From y = 1.5, a downward unit ray reaches y = 0 only if its maxDistance is at least 1.5.
        Assert.False(player.GetComponent<Movement>().IsGrounded());
    }
}
