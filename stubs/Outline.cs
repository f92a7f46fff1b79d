// Stand-in for the third-party outline effect component, of which the scripts only switch
// `enabled`. Drawing the outline is the renderer's work, so it has nothing of its own.
using UnityEngine;

public class Outline : MonoBehaviour
{
}
