/*
 * Stores the latest movement, turn and camera pitch that PlayerController sets each frame, and
 * applies them to the Rigidbody and the camera on every physics step.
 */
using UnityEngine;
[RequireComponent(typeof(Rigidbody))]
public class PlayerMotor : MonoBehaviour
{
    Vector3 velocity = Vector3.zero;//hareket
    Vector3 rotation = Vector3.zero;
    [SerializeField]
    Camera kamera;
    float cameraRotationLimit = 85f;
    float cameraRotationX = 0f;//kamera eğme
    float currentCameraRotationX = 0f;
    Rigidbody rb;
    public GameObject crosshair;
    // Start is called before the first frame update
    void Start()
    {
        crosshair.SetActive(true);
       rb = GetComponent<Rigidbody>();
    }
    private void Update()
    {

    }

    public void Move(Vector3 _velocity)
    {
        velocity = _velocity;
    }
    public void Rotate(Vector3 _rotation)
    {
        rotation = _rotation;
    }
    public void RotateCamera(float _cameraRotationX)
    {
        cameraRotationX = _cameraRotationX;
    }
    private void FixedUpdate()
    {
        PerformMovement();
        PerfomRotation();



    }

    void PerformMovement()
    {
        if (velocity != Vector3.zero)
        {
            rb.MovePosition(rb.position + velocity * Time.fixedDeltaTime);

        }
    }
    void PerfomRotation()
    {
        // The whole stored turn is applied on every physics step; it is not scaled by the step
        // length.
        rb.MoveRotation(rb.rotation * Quaternion.Euler(rotation));
        if (kamera != null)
        {
            //set our rotation and clamp it...
            currentCameraRotationX -= cameraRotationX;
            // Pitch accumulates and is held within ±85 degrees so the camera cannot flip over.
            // Positive input is subtracted, which tilts the camera upward.
            currentCameraRotationX = Mathf.Clamp(currentCameraRotationX, -cameraRotationLimit, cameraRotationLimit);

            //apply our rotation to the transform of the camera
            kamera.transform.localEulerAngles = new Vector3(currentCameraRotationX, 0f, 0f);


        }



    }
}
