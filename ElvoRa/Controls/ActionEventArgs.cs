using System;

namespace ElvoRa.Controls
{
    /// <summary>
    /// A user action a control hands on to its page: the action's (method) name and the arguments it was given.
    /// </summary>
    public class ActionEventArgs : EventArgs
    {
        public ActionEventArgs(string action, params object[] args)
        {
            Action = action;
            Args = args;
        }

        public string Action { get; }

        public object[] Args { get; }
    }
}
