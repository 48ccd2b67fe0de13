/*
 * Copies the parent's rotation each physics step. The parent is cached in Start, so later
 * reparenting is not followed.
 */
using UnityEngine;

public class StickyGameObject : MonoBehaviour
{
    public Quaternion rotationOffSet;
    Transform parentTransform;
    void Start()
    {
        parentTransform = transform.parent;
    }

    private void FixedUpdate()
    {
        if (parentTransform != null)
        {
            transform.rotation = parentTransform.rotation;
        }
    }
}
