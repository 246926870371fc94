// Stand-in for the CurvedWorld shader plug-in's controller: it only holds the bend values and the
// pivot that CurvedWorld writes; nothing is drawn.
using UnityEngine;

namespace VacuumShaders.CurvedWorld
{
    public class CurvedWorld_Controller : MonoBehaviour
    {
        public Transform pivotPoint;
        public float _V_CW_Bend_X;
        public float _V_CW_Bend_Y;
    }
}
