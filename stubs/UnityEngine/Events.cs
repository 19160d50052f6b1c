// Stand-in for the Unity engine's UnityEngine.Events namespace, which KenkyuControll imports and does not use.
namespace UnityEngine.Events
{
    public delegate void UnityAction();
}
