/*
 * Spins its UI element around the z axis at rotateSpeed degrees per second.
 */
using UnityEngine;

public class SimpleLoading : MonoBehaviour
{
    RectTransform rectComponent;
    public float rotateSpeed = 200f;

    void Start()
    {
        rectComponent = GetComponent<RectTransform>();
    }

    void Update()
    {
        // The negative angle spins it clockwise, and multiplying by deltaTime keeps the speed
        // independent of frame rate.
        rectComponent.Rotate(0f, 0f, -rotateSpeed * Time.deltaTime);
    }
}
