using System;

namespace Vigil.Patterns.Command
{
    /// <summary>A request held until it is run.</summary>
    public interface ICommand
    {
        void Run();
    }

    /// <summary>A command that runs the action it was made with.</summary>
    public class ActionCommand : ICommand
    {
        private readonly Action _action;

        public ActionCommand(Action action)
        {
            _action = action;
        }

        public void Run()
        {
            _action();
        }
    }
}
