/*
 * Shows a modal ErrorForm owned by the given window and fills in its header, main text, detail
 * text and icon; the form is disposed when the dialog closes. The four-argument overload uses the
 * system error icon.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Extensions
{
    public static class ErrorFormExtensions
    {
        public static void ShowError(this IWin32Window owner, String Header, String Text, String Details, Icon icon)
        {
            using (var ErrorDialog = new ErrorForm())
            {
                ErrorDialog.HeaderText = Header;
                ErrorDialog.MainText = Text;
                ErrorDialog.DetailedText = Details;
                // The Details button is shown only when the detail text is non-blank.
                if (string.IsNullOrWhiteSpace(ErrorDialog.DetailedText))
                    ErrorDialog.buttonDetails.Visible = false;

                var bmp = icon.ToBitmap();
                ErrorDialog.pictureBoxIcon.Image = bmp;
                // The picture box takes the bitmap's own size, so the icon is shown at its native
                // dimensions.
                ErrorDialog.pictureBoxIcon.Size = bmp.Size;
                ErrorDialog.ShowDialog(owner);
            }
        }

        public static void ShowError(this IWin32Window owner, String Header, String Text, String Details)
        {
            ShowError(owner, Header, Text, Details, SystemIcons.Error);
        }
    }
}
