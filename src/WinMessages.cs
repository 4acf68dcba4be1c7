namespace Selsanix
{
    /// <summary>
    /// Window message identifiers compared with Message.Msg.
    /// </summary>
    public enum WinMessages
    {
        WM_LBUTTONDBLCLK = 0x0203
    }
}
