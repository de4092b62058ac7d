using UnityEngine;

public class followCamera : MonoBehaviour
{
    public GameObject Sphere;
    private Vector3 offset;
    // Start is called before the first frame update
    void Start()
    {
        // Offset is taken once from the starting layout, so the camera keeps that distance without
        // rotating.
        offset = transform.position - Sphere.transform.position;
    }

    // Update is called once per frame
    void LateUpdate()
    {
        transform.position = Sphere.transform.position + offset;
    }
}
