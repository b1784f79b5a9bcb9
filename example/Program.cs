// Does the engine's part: spawns the player, feeds the axes and runs the fixed steps.
using UnityEngine;

public static class Program
{
    // The player as its prefab holds it
    public static GameObject Spawn()
    {
        GameObject player = new();
        player.AddComponent<Rigidbody>();
        player.AddComponent<Movement>();
        player.AddComponent<InputManager>().isLocalPlayer = true;
        return player;
    }

    // Sets the axes from a line "h v jump" and runs one fixed step
    public static void Step(GameObject player, string axes)
    {
        float[] values = Array.ConvertAll(axes.Split(), float.Parse);
        Input.axes["Horizontal"] = values[0];
        Input.axes["Vertical"] = values[1];
        Input.axes["Jump"] = values[2];
        player.FixedStep();
    }

    public static void Main()
    {
        GameObject player = Spawn();
        while (Console.ReadLine() is string line)
        {
            Step(player, line);
            Console.WriteLine($"position {player.GetComponent<Transform>().position}, velocity {player.GetComponent<Rigidbody>().velocity}, grounded {player.GetComponent<Movement>().IsGrounded()}");
        }
    }
}
