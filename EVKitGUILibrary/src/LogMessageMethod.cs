
namespace EVKitGUILibrary
{
    /// <summary>
    /// Delegate event called when some other class wants to add a string to EVKitSW's log. 
    /// message is the string which should be logged
    /// logAction is the type of logging action which should occur
    /// </summary>
    public delegate void LogMessageMethod(string message, Logger.logAction logAction = Logger.logAction.bufMsg);
}
