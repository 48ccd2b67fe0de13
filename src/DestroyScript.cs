using UnityEngine;

public class DestroyScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // destroyTime is read only here, so later changes do not reschedule the removal.
        Destroy(gameObject,destroyTime);
    }

    public float destroyTime = 0.5f;
}
