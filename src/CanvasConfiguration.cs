using System.Windows.Controls;

namespace Jalmenex.GeneralData
{
    /// <summary>
    /// Холст конфигурации, на котором стоят маркеры.
    /// </summary>
    public sealed class CanvasConfiguration : Canvas
    {
        public CanvasConfiguration()
        {
            EditingModeBehavior = EditingModeBehavior.CreateBehavior(this, false);
        }

        /// <summary>
        /// Поведение маркеров в текущем режиме.
        /// </summary>
        public EditingModeBehavior EditingModeBehavior { get; private set; }

        /// <summary>
        /// Режим только для чтения: маркеры открываются, но не перемещаются.
        /// </summary>
        public bool IsReadOnlyMode
        {
            get { return EditingModeBehavior is ReadOnlyModeBehavior; }
            set { EditingModeBehavior = EditingModeBehavior.CreateBehavior(this, value); }
        }
    }
}
