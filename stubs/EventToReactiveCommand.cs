// Stand-in for ReactiveProperty.WPF's EventToReactiveCommand: hands the event's args to a command.
using System.Windows;
using System.Windows.Input;

namespace Reactive.Bindings.Interactivity
{
    public class EventToReactiveCommand : Microsoft.Xaml.Behaviors.TriggerAction
    {
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register(nameof(Command), typeof(ICommand), typeof(EventToReactiveCommand));

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        /// <summary>
        /// Passes the raw event args straight to the command, without the library's converter step.
        /// </summary>
        public override void Invoke(object parameter)
        {
            if (Command != null && Command.CanExecute(parameter))
            {
                Command.Execute(parameter);
            }
        }

        protected override Freezable CreateInstanceCore()
        {
            return new EventToReactiveCommand();
        }
    }
}
