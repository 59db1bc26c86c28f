/*
 * Shows the program's standard message boxes with fixed Russian captions and icons: warning,
 * error, information, and a Yes/No question.
 */
using System;
using System.Windows.Forms;

namespace AK.WinForms.Messages
{
    /// <summary>
    /// Стандартные окна сообщений программы
    /// </summary>
    public static class MsgBoxHelper
    {
        public static void MsgExclam( String text )
        {
            MessageBox.Show( text, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
        }

        public static void MsgErr( String text )
        {
            MessageBox.Show( text, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error );
        }

        public static void MsgErr( Exception ex )
        {
            // Only the exception's Message is shown; its type and stack trace are not.
            MsgErr( ex.Message );
        }

        public static void MsgInform( String text )
        {
            MessageBox.Show( text, "Информация", MessageBoxButtons.OK, MessageBoxIcon.Information );
        }

        /// <summary>
        /// "Вы действительно хотите {action}?" с пояснением note
        /// </summary>
        public static DialogResult QuestionAreYouReallyYesNo( String action, String note )
        {
            // E.g. action "delete the task" and note "It cannot be undone" give the question on
            // the first line and the note on the next; an empty note leaves only a trailing line
            // break.
            return QuestionSimpleYesNo( String.Format( "Вы действительно хотите {0}?{1}{2}", action, Environment.NewLine, note ) );
        }

        public static DialogResult QuestionSimpleYesNo( String text )
        {
            return MessageBox.Show( text, "Вопрос", MessageBoxButtons.YesNo, MessageBoxIcon.Question );
        }
    }
}
