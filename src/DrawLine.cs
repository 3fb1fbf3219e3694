/*
 * Builds one white LineRenderer stroke from positions written into myPos. While touch is set,
 * Update adds each new position once, skipping a repeat of the last sample and any point already
 * in the stroke. Destroyer removes both the material made at runtime and the object.
 */
using System.Collections.Generic;
using UnityEngine;

public class DrawLine : MonoBehaviour
{
    // Struct object
    struct myLine
    {
        public Vector3 StartPoint;
        public Vector3 EndPoint;
    };
    LineRenderer line;
    private List<Vector3> pointsList;
    private Vector3 mousePos;
    public Vector3 myPos;
    public bool touch;
    public float timer;
    public float TimeIWantInSeconds = 1.0f;
    private void Awake()
    {
        line = gameObject.AddComponent<LineRenderer>();
        line.material = new Material(Shader.Find("Mobile/Particles/Additive"));
        line.material.color = Color.white;
        line.positionCount = 0;
        line.startWidth = 10.0f;
        line.endWidth = 10.0f;
        line.startColor = Color.white;
        line.endColor = Color.white;
        line.useWorldSpace = true;
        pointsList = new List<Vector3>();
    }

    public void Destroyer()
    {
        // The material was made with new Material, so it is destroyed on its own.
        Destroy(line.material);
        Destroy(gameObject);
    }
    public void TouchDown()
    {
        touch = true;
    }

    public void TouchUP()
    {
        touch = false;
    }

    void Update()
    {
        if (touch&&mousePos!=myPos)
        {
            line.startColor = Color.white;
            line.endColor = Color.white;
            mousePos = myPos;
            mousePos.z = 0f;
            // Contains scans the whole list, so the cost grows with the stroke's length. A point
            // that exactly matches an earlier one is skipped, not joined.
            if (!pointsList.Contains(mousePos))
            {
                pointsList.Add(mousePos);
                line.positionCount = pointsList.Count;
                line.SetPosition(pointsList.Count - 1, pointsList[pointsList.Count - 1]);
            }
        }
    }
}
