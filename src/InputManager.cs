using Mirror;
using UnityEngine;

/// <summary>
/// This class is responsible for processing player inputs 
/// </summary>
public class InputManager : NetworkBehaviour 
{
    /// <summary>
    /// Resolved once in Start, so the GameObject must also carry a Movement component or every
    /// FixedUpdate call on it throws.
    /// </summary>
    private Movement _movement;

    private void Start()
    {
        _movement = GetComponent<Movement>();
    }

    private void FixedUpdate()
    {
        // Only process movement for local player's gameobject
        if (!isLocalPlayer) {
            return;
        }
        
        // Get horizontal and vertical input axis
        float h = Input.GetAxis("Horizontal");
        float v = Input.GetAxis("Vertical");
        
        // If there are input I got to move
        if (h != 0 || v != 0) {
            _movement.Move(h, v);
        }
        
        // If jump input axis is in 1 position, I jump
        if (Mathf.Abs(Input.GetAxis("Jump") - 1) < 0.001) {
            // Movement.Jump itself ignores the call unless grounded, so holding jump only fires
            // once per landing.
            _movement.Jump();
        }
        
        // Each step a ray-cast tells if there is something below me
        _movement.Ground(Physics.Raycast(transform.position, transform.up * -1, out _, 1.05f));
        
        // Debug plane, if I fall, I got to come back to the plane
        if (transform.position.y < 0) {
            // This places the object at world height 1.5, discarding its x and z.
            _movement.SetPos(Vector3.up * 1.5f);
        }
    }
}
