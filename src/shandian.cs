using UnityEngine;

public class shandian : MonoBehaviour
{
    Vector3 eulerAngles;
    // Start is called before the first frame update
    void Start()
    {
        eulerAngles = transform.eulerAngles;
    }

    // Update is called once per frame
    void Update()
    {
        transform.eulerAngles = eulerAngles;
    }
}
