/*
 * Turns enum values into value and display text pairs, taking the text from each member's
 * [Description] attribute and falling back to the member name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace AK.Utility
{
    public static class EnumHelper
    {
        /// <summary>
        /// Пары значение - описание ([Description]) всех значений перечисления
        /// </summary>
        public static List<Tuple<T, String>> GetEnumDescriptionsSource<T>() where T : struct
        {
            // Enum.GetValues returns the values sorted by their underlying number, so the pairs
            // keep that order.
            return Enum.GetValues( typeof( T ) ).Cast<T>().Select( v => new Tuple<T, String>( v, GetEnumDescriptionByValue( v ) ) ).ToList();
        }

        public static String GetEnumDescriptionByValue<T>( T value ) where T : struct
        {
            var attr = (DescriptionAttribute)typeof( T ).GetField( value.ToString() )
                .GetCustomAttributes( typeof( DescriptionAttribute ), false ).FirstOrDefault();
            // A member without [Description] shows its own name, e.g. a plain member Foo gives
            // "Foo", while TimesType.DayAndHour gives "Дни и часы".
            return attr == null ? value.ToString() : attr.Description;
        }
    }
}
