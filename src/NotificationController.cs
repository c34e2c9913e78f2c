/*
 * Hides its own GameObject when OnclickClose runs.
 */
using UnityEngine;

public class NotificationController : MonoBehaviour
{

    void Start()
    {

    }

    void Update()
    {

    }

    public void OnclickClose() {
        gameObject.SetActive(false);
    }

}
