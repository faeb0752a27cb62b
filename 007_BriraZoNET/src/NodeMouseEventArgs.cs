/*
 * Event arguments that carry a single Node to handlers.
 */
using System;

namespace BriraZo.NET
{
    public class NodeMouseEventArgs : EventArgs
    {
        public Node Node { get; set; }
    }
}
