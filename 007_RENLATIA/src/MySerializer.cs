/// <summary>
/// Public static class, visible outside this assembly, and it cannot be instantiated.
/// </summary>
public static class MySerializer
{
}
