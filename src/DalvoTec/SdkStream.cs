namespace DalvoTec
{
    /// <summary>
    /// Stream of the SDK support. The form only declares a field of this type; nothing creates or
    /// calls it.
    /// </summary>
    class SdkStream
    {
    }
}
