/*
 * Starts the app behind a one-time licence gate. Until acceptance is stored in settings, the
 * licence file beside the executable must exist, the hash of its text must match a stored Guid,
 * and the user must accept the licence in a dialog. Any failure or refusal ends Main before the
 * main window opens.
 */
using System;
using System.Windows.Forms;
using AK.WinForms.Messages;
using ProjectTaskTree.Model;
using ProjectTaskTree.Properties;
using AK.Utility;
using Microsoft.Win32;
using AK.WinForms.Utility;
using ControlUtils = AK.WinForms.Utility.ControlUtils;
using System.IO;

namespace ProjectTaskTree
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault( false );

            // Лицензия ------------------
            if ( !Settings.Default.IsLicenceAccepted )
            {
                String licenceFile = Path.Combine( SettingsHelper.GetExePath(), @"Licence-ru.rtf" );

                if ( !File.Exists( licenceFile ) )
                {
                    MsgBoxHelper.MsgExclam( "Ошибка чтения лицензии! Приложение будет закрыто." );
                    return;
                }

                String lictxt = ControlUtils.RtfToTextConvertor.Convert( licenceFile );

                // The MD5 hash of the converted text, read as a Guid, must equal the stored
                // LicenceGuid, so any change to the licence text stops start-up.
                if ( !Settings.Default.LicenceGuid.Equals( new Guid( CryptographyHelper.GetMD5HashFromString( lictxt ) ) ) )
                {
                    MsgBoxHelper.MsgExclam( "Ошибка проверки лицензии! Приложение будет закрыто." );
                    return;
                }

                frmLicence fl = new frmLicence( licenceFile );
                var dr = fl.ShowDialog();

                if ( dr == DialogResult.OK )
                {
                    // Saving the flag skips the whole check on later starts.
                    Settings.Default.IsLicenceAccepted = true;
                    Settings.Default.Save();
                }

                else
                    return;
            }

            Application.Run( new frmMain() 
            { Text = AssemblyHelper.AssemblyProduct } );
        }
    }
}
