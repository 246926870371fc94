/*
 * Places objects where the mouse points. Each frame a ray from the main camera moves moveThis to
 * the hit point, and holding the left button spawns the selected prefab there at most every 0.1 s.
 * Space and the arrow keys cycle selected through createThis and show the index in writeThis.
 */
using UnityEngine;


[System.Serializable]
public class Raycast : MonoBehaviour
{
    public GameObject moveThis                                                   ;
    public RaycastHit hit                                                         ;
    public GameObject[] createThis                                                ;
    public float cooldown                                                         ;
    public float changeCooldown                                                   ;
    public int selected                                                           ;
    public GUIText writeThis                                                      ;
    private float rndNr                                                           ;
    public virtual void Start()                                                   {
        writeThis.text = selected.ToString();
    }
    public virtual void Update()                                                  {
        // Both timers count down and stop once they reach zero or below. Setting one to 0.1 blocks
        // its action for about a tenth of a second.
        if (cooldown > 0)                                                         cooldown -= Time.deltaTime;
        if (changeCooldown > 0)                                                   changeCooldown -= Time.deltaTime;
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // With no collider under the cursor, moveThis stays where it was and nothing is spawned.
        if (Physics.Raycast(ray, out  hit))                                       {
            moveThis.transform.position = hit.point;
            if (Input.GetMouseButton(0) && cooldown <= 0)                         {
                Instantiate(createThis[selected], moveThis.transform.position, moveThis.transform.rotation);
                cooldown = 0.1f;
            }
        }
        if (Input.GetKeyDown("space") && changeCooldown <= 0)                     {
            selected++;
            // Wraps past the last prefab back to 0. With three prefabs, selected 2 becomes 3 and
            // then 0.
            if (selected > createThis.Length - 1)                                 selected = 0;
            writeThis.text = selected.ToString();
            // Setting the cooldown here also blocks the Up and Down checks below in the same
            // frame, so the selection changes at most once per frame.
            changeCooldown = 0.1f;
        }
        if (Input.GetKeyDown(KeyCode.UpArrow) && changeCooldown <= 0)             {
            selected++;
            if (selected > createThis.Length - 1)                                 selected = 0;
            writeThis.text = selected.ToString();
            changeCooldown = 0.1f;
        }
        if (Input.GetKeyDown(KeyCode.DownArrow) && changeCooldown <= 0)           {
            selected--;
            // Wraps below 0 to the last index. With three prefabs, 0 becomes 2.
            if (selected < 0)                                                     selected = createThis.Length - 1;
            writeThis.text = selected.ToString();
            changeCooldown = 0.1f;
        }
    }
    public virtual void Main()
    {
    }
}
