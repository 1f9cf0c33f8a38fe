/// <summary>
/// Static class that declares no members, so it holds no state or behavior.
/// </summary>
internal static class CopyObject
{
}
