using UnityEngine;

public class BoxMain : MonoBehaviour
{
    Vector3 startPos;
    Vector3 desiredPos;

    void Start()
    {
        // Record the position before any offset, so startPos stays the upper resting point that
        // both targets use.
        startPos = this.transform.position;

        // If any piece flag is already set when the object starts, jump straight to the lowered
        // spot, 450 units down, without sliding there.
        if (KeyPeice.peice0 || KeyPeice.peice1 || KeyPeice.peice2 || KeyPeice.peice3 || KeyPeice.peice4 || KeyPeice.peice5 || KeyPeice.peice6)
        {
            this.transform.position = new Vector3(startPos.x, startPos.y - 450f, startPos.z);
        }
    }

    void Update()
    {

        if (KeyPeice.peice0 || KeyPeice.peice1 || KeyPeice.peice2 || KeyPeice.peice3 || KeyPeice.peice4 || KeyPeice.peice5 || KeyPeice.peice6)
        {
            desiredPos = new Vector3(startPos.x, startPos.y - 450f, startPos.z);
        }
        else
        {
            desiredPos = startPos;
        }
        // Each frame the box covers deltaTime/0.2 of the remaining gap. At 60 fps that is about 8%
        // per frame, so it eases in and slows as it nears the target.
        this.transform.position += ((desiredPos - this.transform.position) / 0.2f) * Time.deltaTime;
    }
}
