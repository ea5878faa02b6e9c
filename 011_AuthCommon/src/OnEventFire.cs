namespace AuthCommon
{
    /// <summary>
    /// Called by EventTriggerV2 with the ID of the event whose time has come.
    /// </summary>
    public delegate void OnEventFire(int eventID);
}
