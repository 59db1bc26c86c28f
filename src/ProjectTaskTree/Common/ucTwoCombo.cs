/*
 * Declares an internal, empty subclass of the int-keyed two-combo control.
 */
namespace ProjectTaskTree.Common
{
    class ucTwoCombo : ucTwoComboBase
    {
    }
}
