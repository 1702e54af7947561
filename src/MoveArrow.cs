/*
 * Swings an aiming arrow back and forth each frame, left and right about its local up axis or,
 * after ChangeDirection, up and down about its local right axis, and records the name of what a
 * ray along its local backward axis hits.
 */
using UnityEngine;


public class MoveArrow : MonoBehaviour
{
    int direction = 1;
    public  bool moveVeritical = false;
    public string goalDir;
    public float rotationSpeed = 10f;
    // Use this for initialization
    void Start()
    {
       
    }
    public  bool GetDirection()
    {
        return this.moveVeritical;
    }

    public void ChangeDirection()
    {
        direction = 1;
        moveVeritical = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (moveVeritical)
        {
            transform.Rotate(Vector3.right * Time.deltaTime * rotationSpeed * direction, Space.Self);

            // eulerAngles reports 0 to 360, so these bounds keep the tilt between about 1 and 22
            // degrees, reversing whenever one is crossed.
            if (transform.eulerAngles.x > 22)
            {
                direction = -1;
            }

            else if (transform.eulerAngles.x < 1)
            {
                direction = 1;
            }
        }
        else
        {
            transform.Rotate(Vector3.up * Time.deltaTime * rotationSpeed * direction, Space.Self);

            // The sweep stays between 145 and 215 degrees, 35 either side of 180.
            if (transform.eulerAngles.y > 215)
            {
                direction = -1;
            }

            else if (transform.eulerAngles.y < 145)
            {
                direction = 1;
            }
        }

        RaycastHit hit;
        Vector3 forward = transform.TransformDirection(-Vector3.forward);
        if (Physics.Raycast(this.transform.position, forward, out hit, 300))
        {
            Debug.DrawLine(transform.position, hit.point);
            // goalDir keeps its last value when the 300-unit ray hits nothing.
            goalDir = hit.collider.gameObject.name;
        }
    }

}
