// Stand-in for a minimap asset's item component, which LevelsManager only declares: it does
// nothing.
using UnityEngine;

public class bl_MiniMapItem : MonoBehaviour
{
}
