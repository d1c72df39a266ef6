using System;
using System.Windows.Input;

namespace Jalmenex.GeneralData
{
    /// <summary>
    /// Базовый класс для команд
    /// </summary>
    public class BaseCommand : ICommand
    {
        /// <summary>
        /// CanExecuteChanged is tied to CommandManager.RequerySuggested, so WPF re-evaluates
        /// CanExecute on its own requery cycles. This class never raises the event itself.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="command">Метод, отработающий при нажатии кнопки</param>
        public BaseCommand(Action<Object> command, Func<Object, Boolean> canExecute = null)
        {
            if (command == null)
                throw new ArgumentNullException("command");
            this._canExecute = canExecute;
            this._command = command;
        }

        /// <summary>
        /// This overload wraps both delegates so that Execute and CanExecute ignore the command
        /// parameter.
        /// </summary>
        public BaseCommand(Action command, Func<Boolean> canExecute = null)
        {
            if (command == null)
                throw new ArgumentNullException("command");
            if (canExecute != null)
                this._canExecute = (p) => canExecute();
            this._command = (p) => command();
        }

        /// <summary>
        /// Метод для выполения команды
        /// </summary>
        public void Execute(Object parameter)
        {
            this._command(parameter);
        }

        /// <summary>
        /// Проверка, может ли команда быть сейчас выполнена
        /// </summary>
        /// <param name="parameter">Параметры команды</param>
        public Boolean CanExecute(Object parameter)
        {
            // Without a predicate the command is always executable.
            return this._canExecute == null ? true : this._canExecute(parameter);
        }
        /// <summary>
        /// Метод, вызываемый при нажатии кнопки
        /// </summary>
        private readonly Action<Object> _command;

        /// <summary>
        /// Метод определяющий, можно ли сейчас выполнить команду 
        /// </summary> 
        private readonly Func<Object, Boolean> _canExecute;
    }
}    
