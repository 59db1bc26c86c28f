using System;

namespace AK.Utility
{
    /// <summary>
    /// Объект, который можно отметить в таблице
    /// </summary>
    public interface ISelectable
    {
        Boolean Checked { get; set; }
    }
}
