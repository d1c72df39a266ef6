/*
 * Wraps one ClockValue for WPF binding and exposes its mask bits, on/off dates and mask switch as
 * properties that read and write the wrapped object directly. Each setter changes the ClockValue
 * and then raises change notifications for itself and for Value, the string form. Assigning a new
 * object through ValueObject calls Update, which renews every binding at once. All getters
 * dereference clockValue, so they need a non-null ClockValue.
 */
using System;
using System.Linq.Expressions;
using Jalmenex.General;

namespace Jalmenex.GeneralData.ViewModels
{
    public class ClockValueViewModel: BaseViewModel, IValueViewModel
    {
        private ClockValue clockValue = null;
        public object ValueObject 
        {
            get { return clockValue; }
            set
            {
                // object.Equals compares references and then calls the value's Equals, so
                // assigning the same or an equal object raises no notifications.
                if (object.Equals(clockValue, value))
                    return;

                // A value that is not a ClockValue is stored as null.
                clockValue = value as ClockValue;
                Update();
            }
        }

        public bool IsNotUsingSecond
        {
            get 
            {
                // The sense is inverted: true when the Second bit is clear, so a mask holding only
                // Minute gives true.
                return (clockValue.Mask & UseMask.Second) == 0;
            }
            set
            {
                // Both branches go through Mask, which also notifies Mask and Value. Clearing ANDs
                // with the complement and keeps other bits: Second|Minute with true becomes
                // Minute.
                if (value == false)
                    Mask |= UseMask.Second;
                else
                    Mask &= (~UseMask.Second);

                OnPropertyChanged(() => IsNotUsingSecond);
            }
        }
        public bool IsNotUsingMinute
        {
            get
            {
                return (clockValue.Mask & UseMask.Minute) == 0;
            }
            set
            {
                if (value == false)
                    Mask |= UseMask.Minute;
                else
                    Mask &= (~UseMask.Minute);

                OnPropertyChanged(() => IsNotUsingMinute);
            }
        }
        public bool IsNotUsingHour
        {
            get
            {
                return (clockValue.Mask & UseMask.Hour) == 0;
            }
            set
            {
                if (value == false)
                    Mask |= UseMask.Hour;
                else
                    Mask &= (~UseMask.Hour);

                OnPropertyChanged(() => IsNotUsingHour);
            }
        }
        public bool IsNotUsingDay
        {
            get
            {
                return (clockValue.Mask & UseMask.Day) == 0;
            }
            set
            {
                if (value == false)
                    Mask |= UseMask.Day;
                else
                    Mask &= (~UseMask.Day);

                OnPropertyChanged(() => IsNotUsingDay);
            }
        }
        public bool IsNotUsingMonth
        {
            get
            {
                return (clockValue.Mask & UseMask.Month) == 0;
            }
            set
            {
                if (value == false)
                    Mask |= UseMask.Month;
                else
                    Mask &= (~UseMask.Month);

                OnPropertyChanged(() => IsNotUsingMonth);
            }
        }
        /// <summary>
        /// Value is notified too because it is recomputed from clockValue on every read.
        /// </summary>
        public bool UsingMask
        {
            get
            {
                return clockValue.UsingMask;
            }
            set
            {
                clockValue.UsingMask = value;
                OnPropertyChanged(() => UsingMask);
                OnPropertyChanged(() => Value);
            }
        }
        /// <summary>
        /// Setting Mask directly raises no IsNotUsing notifications; only Update renews them.
        /// </summary>
        public UseMask Mask
        {
            get
            {
                return clockValue.Mask;
            }
            set
            {
                clockValue.Mask = value;
                OnPropertyChanged(() => Mask);
                OnPropertyChanged(() => Value);
            }
        }
        public DateTime DateOn
        {
            get
            {
                return clockValue.DateOn;
            }
            set
            {
                clockValue.DateOn = value;
                OnPropertyChanged(() => DateOn);
                OnPropertyChanged(() => Value);
            }
        }
        public DateTime DateOff
        {
            get
            {
                return clockValue.DateOff;
            }
            set
            {
                clockValue.DateOff = value;
                OnPropertyChanged(() => DateOff);
                OnPropertyChanged(() => Value);
            }
        }
        /// <summary>
        /// No backing field: each read calls ClockValue.ToString, so every setter that changes
        /// clockValue must notify Value.
        /// </summary>
        public string Value
        {
            get { return clockValue.ToString(); }
        }

        /// <summary>
        /// Stores the instance as given and raises no notifications, unlike the ValueObject setter.
        /// </summary>
        public ClockValueViewModel(ClockValue value)
        {
            clockValue = value;
        }

        /// <summary>
        /// The IsNotUsing flags are included because they derive from Mask and no other path
        /// notifies them after a replacement.
        /// </summary>
        private void Update()
        {
            OnPropertyChanged(() => IsNotUsingMonth);
            OnPropertyChanged(() => IsNotUsingDay);
            OnPropertyChanged(() => IsNotUsingHour);
            OnPropertyChanged(() => IsNotUsingMinute);
            OnPropertyChanged(() => IsNotUsingSecond);

            OnPropertyChanged(() => DateOn);
            OnPropertyChanged(() => DateOff);

            OnPropertyChanged(() => UsingMask);
            OnPropertyChanged(() => Mask);

            OnPropertyChanged(() => Value);
        }
    }
}
