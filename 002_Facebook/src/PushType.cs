/// <summary>
/// The kind of a push notification or sale, as the number the server sends.
/// </summary>
public enum PushType
{
}
