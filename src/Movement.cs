using UnityEngine;

public class Movement : MonoBehaviour
{
    #region Inspector
    
    [SerializeField] private float movementSpeedMultiplier = 1f;
    [SerializeField] private float jumpForceMultiplier = 100f;
    
    #endregion

    #region Private
    
    private Rigidbody _rigidbody;

    private bool _isGrounded;
    
    #endregion

    private void Awake()
    {
        _rigidbody = GetComponent<Rigidbody>();
        // The object starts one unit above its parent's origin, matching the ground-ray length.
        transform.localPosition = Vector3.up;
    }
    
    
    /// <summary>
    /// Objects should only be able to move forward and strafe left and right,
    /// for that the method only gets as parameters a horizontal and a vertical movement
    /// </summary>
    public void Move(float h, float v)
    {
        Transform localTransform = transform;
        // Each call shifts by up to 0.15 times the multiplier per axis; with multiplier 1 and full
        // diagonal input, about 0.21 per physics step.
        _rigidbody.MovePosition(localTransform.position
                                + v * 0.15f * movementSpeedMultiplier * localTransform.forward 
                                + 0.15f * h * movementSpeedMultiplier * localTransform.right);
    }

    public void Jump()
    {
        if (_isGrounded)
        {
            // Applied as a single step of the default force mode, so jump height depends on the
            // rigidbody's mass.
            _rigidbody.AddForce(Vector3.up * jumpForceMultiplier);
            // I'm not grounded anymore
            _isGrounded = false;
        }
    }

    public bool IsGrounded()
    {
        return _isGrounded;
    }

    public void Ground(bool isGrounded)
    {
        // Not while rising from a jump
        _isGrounded = isGrounded && _rigidbody.velocity.y <= 0;
    }

    public void SetPos(Vector3 pos)
    {
        transform.position = pos;
    }
}
