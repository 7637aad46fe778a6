namespace UnityEngine
{
}
