/*
 * Shows a fixed error message box with OK and Cancel buttons and a stop icon.
 */
using System.Windows.Forms;

namespace PelvoRia
{
    public static class hatalar
    {
        public static void Genelhata()
        {
            MessageBox.Show("İşlem yapılırken hata oluştu! Tekrar deneyin...", "Hata oluştu", MessageBoxButtons.OKCancel, MessageBoxIcon.Stop);
        }
    }
}
