using System;
using System.Collections.Generic;

namespace Managers
{
    /// <summary>
    /// Keyed registry of delegates. Each key maps to one combined multicast delegate, and a key has
    /// no entry once its last handler is removed.
    /// </summary>
    public class EventManager: IDisposable
    {
        #region Members

        /// <summary>
        /// Таблица обработчиков событий
        /// </summary>
        protected Dictionary<Object, Delegate> mapEvents = new Dictionary<object, Delegate>();

        /// <summary>
        /// Объект блокировки коллекции обработчиков событий
        /// </summary>
        private readonly object eventLock = new object();

        #endregion Members

        #region Properties

        /// <summary>
        /// Возвращает обработчик события
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public Delegate this[object key]
        {
            get
            {
                return GetHandler(key);
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Задает обработчик для указанного события
        /// </summary>
        /// <param name="key">Ключ события</param>
        /// <param name="value">Обработчик</param>
        public void AddHandler(object key, Delegate value)
        {
            lock (eventLock)
            {
                Delegate d;

                if (mapEvents.TryGetValue(key, out d))
                {
                    // A handler already in the key's invocation list is not added again, so
                    // repeated AddHandler calls with an equal delegate still fire it once.
                    // Delegate equality compares target and method, so a new delegate for the same
                    // method on the same object counts as a duplicate.
                    if (Array.Exists(d.GetInvocationList(), delegate (Delegate item)
                    {
                        return object.Equals(item, value);
                    })) return;
                }

                // For a new key d is null, and Delegate.Combine(null, value) returns value itself.
                mapEvents[key] = Delegate.Combine(d, value);
            }
        }

        /// <summary>
        /// Удаляет обработчик события
        /// </summary>
        /// <param name="key">Ключ события</param>
        /// <param name="value">Обработчик</param>
        public void RemoveHandler(object key, Delegate value)
        {
            lock (eventLock)
            {
                Delegate d;
                if (mapEvents.TryGetValue(key, out d))
                {
                    if (d != null)
                    {
                        Delegate result = Delegate.Remove(d, value);
                        // Delegate.Remove returns null once the last handler is gone. The key is
                        // then dropped so the indexer returns null. Removing a handler that is not
                        // present leaves the entry unchanged.
                        if (result == null)
                        {
                            mapEvents.Remove(key);
                        }
                        else mapEvents[key] = result;
                    }
                }
            }
        }

        /// <summary>
        /// Возвращает обработчик события по имени
        /// </summary>
        /// <param name="key">Имя события</param>
        /// <returns></returns>
        private Delegate GetHandler(object key)
        {
            Delegate d;
            lock (eventLock)
            {
                mapEvents.TryGetValue(key, out d);
            }
            return d;
        }


        /// <summary>
        /// Вызвать событие
        /// </summary>
        /// <param name="key">Ключ события</param>
        /// <param name="sender">Отправитель</param>
        /// <param name="args">Аргументы события</param>
        public void Fire(object key, object sender, EventArgs args)
        {
            Delegate d = GetHandler(key);
            if (d != null)
            {
                // DynamicInvoke passes exactly two arguments, so every handler stored under this
                // key must accept (sender, args) with compatible types. An exception from a
                // handler arrives wrapped in TargetInvocationException.
                d.DynamicInvoke(sender, args);
            }
        }

        /// <summary>
        /// Удалить все обработчики
        /// </summary>
        private void Clear()
        {
            lock (eventLock)
            {
                mapEvents.Clear();
            }
        }

        #endregion Methods

        #region IDisposable Members

        /// <summary>
        /// Защищенный метод IDisposable, который выполняется при
        /// вызове собственного метода Dispose или деструктора.
        /// </summary>
        /// <param name="disposing">true, если метод был вызван из
        /// Dispose; false - если метод был вызван из деструктора</param>
        protected void Dispose(Boolean disposing)
        {
            if (!disposed)
            {
                Clear();
                disposed = true;
            }
        }


        /// <summary>
        /// Деструктор
        /// </summary>
        ~EventManager()
        {
            Dispose(false);
        }

        /// <summary>
        /// Признак, указывающий, вызван ли Dispose для этого экземпляра
        /// </summary>
        private Boolean disposed;


        /// <summary>
        /// Открытый метод IDisposable
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // The table is already cleared, so the finalizer has nothing left to do.
            GC.SuppressFinalize(this);
        }

        #endregion IDisposable Members
    }
}
