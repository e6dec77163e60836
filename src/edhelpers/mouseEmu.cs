namespace edhelpers
{
    /// <summary>
    /// Mouse emulation helper. The form only constructs it; nothing calls a member of it.
    /// </summary>
    class mouseEmu
    {
    }
}
