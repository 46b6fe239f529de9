namespace Dalsavik.Presentation.Enums
{
    /// <summary>
    /// Connection states of the core; RegistrationViewModel sends Disconnected after a successful
    /// sign-up.
    /// </summary>
    public enum CoreState
    {
        Disconnecting,
        Disconnected,

        Login,
        OnLine,

        NetworkDisconnected,
        NetworkReconnected,

        GlobalError,        // network error, core failed to instanciate, could not connect to module, ..

        InConference,

        WaitForSystemWakeUp,
    }
}
