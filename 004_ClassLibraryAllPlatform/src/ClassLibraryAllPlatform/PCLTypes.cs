/*
 * Declares shared enumerations for action state, authentication method, transport protocol and
 * video encoding; only ActionState sets explicit values, 0 to 3.
 */
namespace ClassLibraryAllPlatform
{
    #region Public Enumerations
    public enum ActionState
    {
        Pending = 0,
        Completed = 1,
        Declined = 2,
        Later = 3
    }

    public enum AuthenticationMethod
    {
        None,
        Basic,
        Digest
    }

    public enum TransportProtocol
    {
        HTTP,
        TCP,
        UDP
    }

    public enum VideoEncoding
    {
        JPEG,
        MPEG4,
        H264,
        H265
    }
    #endregion
}
