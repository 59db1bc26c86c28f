/*
 * Fixes both combo value types of the generic two-combo control to int.
 */
using System.Windows.Forms;
using AK.WinForms.Utility.Extensions;

namespace ProjectTaskTree.Common
{
    public class ucTwoComboBase : ucTwoComboGeneric<int,int>
    {
        
    }
}
