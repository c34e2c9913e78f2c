/*
 * Publishes per-frame input in static fields and offers helpers to show the type panel and clear a
 * transform's children.
 */
using UnityEngine;

public class GameController : MonoBehaviour
{
    public static bool isMoving;
    public static string gameObjectName;
    public GameObject panelType;

    void Update()
    {
        isMoving = UICamera.isDragging;
        // Only a left press over an object updates it; otherwise the last name stays.
        if (Input.GetMouseButtonDown(0) && UICamera.hoveredObject != null)
        {
            gameObjectName = UICamera.hoveredObject.name;
        }
    }

    public void ShowPanelType()
    {
        panelType.SetActive(true);
    }

    public static void Clear(Transform parent)
    {
        foreach (Transform child in parent)
        {
            Destroy(child.gameObject);
        }
    }
}
