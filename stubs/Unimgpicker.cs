// Stand-in for the image picker plugin (Kakera): the type of an Elements field, with no members.
using UnityEngine;

namespace Kakera
{
    public class Unimgpicker : MonoBehaviour
    {
    }
}
