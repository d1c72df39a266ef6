using System;

namespace Jalmenex.GeneralData
{
    /// <summary>
    /// Пользовательский тип параметра: значение хранится как введенный текст.
    /// </summary>
    [Serializable]
    public class UserType : TypeBase
    {
        public UserType()
        {
            Name = "User";
            Description = "Пользовательский";
        }

        public override void Parse(string newValue, Parameter parameter)
        {
            parameter.Value = newValue;
        }
    }
}
