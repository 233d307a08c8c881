// Stand-in for Unity's UnityEngine.UI namespace (the Unity engine cannot run here): the scripts
// import it and use none of its types.
namespace UnityEngine.UI
{
}
