using System;
using System.ComponentModel;
using System.Windows;

namespace Jalmenex.GeneralData
{
    /// <summary>
    /// Направление изменения размеров окна
    /// </summary>
    public enum ResizeDirection
    {
        /// <summary>
        /// В лево
        /// </summary>
        Left = 1,

        /// <summary>
        /// В право
        /// </summary>
        Right = 2,

        /// <summary>
        /// В верх
        /// </summary>
        Top = 3,

        /// <summary>
        /// В верх и в лево
        /// </summary>
        TopLeft = 4,

        /// <summary>
        /// В верх и в право
        /// </summary>
        TopRight = 5,
        
        /// <summary>
        /// В низ
        /// </summary>
        Bottom = 6,

        /// <summary>
        /// В низ и в лево
        /// </summary>
        BottomLeft = 7,

        /// <summary>
        /// В низ и в право
        /// </summary>
        BottomRight = 8
    }

    /// <summary>
    /// None is 0, so it is the value of an unset field. Browsable(false) keeps it out of selectable
    /// lists.
    /// </summary>
    public enum TypeEnum
    {
        /// <summary>
        /// Не известен
        /// </summary>
        [Description("Не известен")]
        [Browsable(false)]
        None,

        /// <summary>
        /// Булевский
        /// </summary>
        [Description("Булевский")]
        Boolean,

        /// <summary>
        /// Целочисленный
        /// </summary>
        [Description("Целочисленный")]
        Int,

        /// <summary>
        /// С плавающей запятой
        /// </summary>
        [Description("С плавающей запятой")]
        Float,

        /// <summary>
        /// Строковый
        /// </summary>
        [Description("Строковый")]
        String,

        /// <summary>
        /// Пользовательский
        /// </summary>
        [Description("Пользовательский")]
        User
    }

    /// <summary>
    /// Скорость обмена в бодах.
    /// </summary>
    public enum BaudRate
    {
        /// <summary>
        /// 0 is the default of an unset BaudRate. It is hidden from lists and shows an empty
        /// description.
        /// </summary>
        [Description("")]
        [Browsable(false)]
        None = 0,
        /// <summary>
        /// Each value equals its rate in baud, so (int)BaudRate.baud_9600 is 9600. Other code can
        /// use the cast directly as the rate.
        /// </summary>
        [Description("2400")]
        baud_2400          =     2400,
        [Description("4800")]
        baud_4800          =     4800,
        [Description("9600")]
        baud_9600          =     9600,
        [Description("14400")]
        baud_14400         =    14400,
        [Description("19200")]
        baud_19200         =    19200,
        [Description("28800")]
        baud_28800         =    28800,
        [Description("38400")]
        baud_38400         =    38400,
        [Description("57600")]
        baud_57600         =    57600,
        [Description("115200")]
        baud_115200        =   115200,
    }

    /// <summary>
    /// The values are implicit (0, 1, 2), so reordering the members changes the number of every
    /// stored or compared value.
    /// </summary>
    public enum CommandType
    {
        NewDocument,
        OpenDocument,
        SaveDocument
    }

    /// <summary>
    /// Размер данных для обмена.
    /// </summary>
    public enum DataBits
    {
        /// <summary>
        /// Values equal the bit count, so (int)DataBits.data_8 is 8. No member is 0, so a default
        /// DataBits holds an unnamed value.
        /// </summary>
        [Description("7")]
        data_7             = 7,
        [Description("8")]
        data_8             = 8
    }

    /// <summary>
    /// Контроль четности при обмене.
    /// </summary>
    public enum Parity
    {
        /// <summary>
        /// Контроль чет 
        /// </summary>
        [Description("Чет")]
        even                 = 2,
        /// <summary>
        /// Контроль нечет
        /// </summary>
        [Description("Нечет")]
        odd                  = 1,
        /// <summary>
        /// Контроль отсутствует
        /// </summary>
        [Description("Отсутствует")]
        no                   = 0,
    };

    /// <summary>
    /// The implicit values are Write = 0 and Read = 1, so an unset field means Write. Reordering
    /// swaps them.
    /// </summary>
    internal enum ReadWriteMode
    {
        Write,
        Read
    }

    /// <summary>
    /// Стоп бит
    /// </summary>
    public enum StopBits
    {
        /// <summary>
        /// 1 стоп бита
        /// </summary>
        [Description("1")]
        stop_1               = 1,
        /// <summary>
        /// 2 стоп бита
        /// </summary>
        [Description("2")]
        stop_2               = 2,
        /// <summary>
        /// 1.5 стоп бита
        /// </summary>
        [Description("1.5")]
        [Browsable(false)]
        stop_15              = 3,
        /// <summary>
        /// Отсутствует
        /// </summary>
        [Description("Отсутствует")]
        [Browsable(false)]
        None                  = 0
    };
}
