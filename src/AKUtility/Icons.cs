using System;
using System.Drawing;

namespace AK.Utility
{
    public static class Icons
    {
        /// <summary>
        /// Значок окна из картинки
        /// </summary>
        public static Icon GetIconFromBitmap( Bitmap bitmap )
        {
            return Icon.FromHandle( bitmap.GetHicon() );
        }
    }
}
